using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.Utils;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region FdoVector
	/// <summary>
	/// A property that holds several objects. Every change works out the new list, checks the
	/// objects it brings in, takes them in, records the old and new guids with the unit of work,
	/// and last lets go of the objects it dropped.
	/// </summary>
	internal abstract class FdoVector<T> : IFdoVector<T>, IFdoVectorInternal, IFdoClearForDelete
		where T : class, ICmObject
	{
		/// <summary />
		protected readonly IUnitOfWorkService m_uowService;
		/// <summary>Turns the ids of a loaded vector into objects.</summary>
		private readonly IRepository<T> m_repository;
		/// <summary />
		protected readonly CmObject m_owner;
		/// <summary />
		protected readonly int m_flid;
		/// <summary>The objects, or their ids after loading until they are first needed.</summary>
		private readonly List<object> m_items = new List<object>();

		/// <summary />
		protected FdoVector(IUnitOfWorkService uowService, IRepository<T> repository, CmObject owner, int flid)
		{
			m_uowService = uowService;
			m_repository = repository;
			m_owner = owner;
			m_flid = flid;
		}

		#region Reading

		/// <summary />
		public int Count
		{
			get
			{
				lock (m_items)
					return m_items.Count;
			}
		}

		/// <summary />
		public IEnumerable<ICmObject> Objects
		{
			get { return Items.ToArray(); }
		}

		/// <summary />
		public Guid[] ToGuidArray()
		{
			lock (m_items)
				return m_items.Select(item => item is ICmObjectId ? ((ICmObjectId)item).Guid : ((T)item).Guid).ToArray();
		}

		/// <summary />
		public T this[int index]
		{
			get { return Items[index]; }
		}

		/// <summary />
		public int IndexOf(T item)
		{
			return Items.IndexOf(item);
		}

		/// <summary />
		public IEnumerator<T> GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// A copy of the objects, any ids turned into objects first.
		/// </summary>
		protected List<T> Items
		{
			get
			{
				lock (m_items)
				{
					for (int i = 0; i < m_items.Count; i++)
					{
						if (m_items[i] is ICmObjectId)
							m_items[i] = m_repository.GetObject(((ICmObjectId)m_items[i]).Guid);
					}
					return m_items.Cast<T>().ToList();
				}
			}
		}

		#endregion Reading

		#region Changing

		/// <summary />
		public void Add(T item)
		{
			var items = Items;
			items.Add(item);
			Update(items);
		}

		/// <summary />
		public void Insert(int index, T item)
		{
			var items = Items;
			items.Insert(index, item);
			Update(items);
		}

		/// <summary />
		public bool Remove(T item)
		{
			var items = Items;
			if (!items.Remove(item))
				return false;
			Update(items);
			return true;
		}

		/// <summary />
		public void Replace(int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			var items = Items;
			items.RemoveRange(start, numberToDelete);
			items.InsertRange(start, thingsToAdd.Cast<T>());
			Update(items);
		}

		/// <summary />
		public void Replace(IEnumerable<ICmObject> thingsToRemove, IEnumerable<ICmObject> thingsToAdd)
		{
			var items = Items;
			foreach (var item in thingsToRemove)
				items.Remove((T)item);
			items.AddRange(thingsToAdd.Cast<T>());
			Update(items);
		}

		/// <summary />
		public void ReplaceAll(Guid[] newValue, bool useAccessor)
		{
			var items = newValue.Select(guid => m_repository.GetObject(guid)).ToList();
			if (useAccessor)
			{
				Update(items);
				return;
			}
			lock (m_items)
			{
				m_items.Clear();
				m_items.AddRange(items);
			}
		}

		/// <summary>
		/// Empty the vector; while its owner is deleted no change is recorded.
		/// </summary>
		public void Clear(bool forDeleteObj)
		{
			var oldItems = Items;
			var oldGuids = ToGuidArray();
			lock (m_items)
				m_items.Clear();
			if (!forDeleteObj)
				Record(oldGuids, new Guid[0]);
			foreach (var item in oldItems)
				LetGo(item);
		}

		/// <summary />
		public void LoadFromDataStoreInternal(XElement element, ICmObjectIdFactory factory)
		{
			lock (m_items)
			{
				foreach (var objsur in element.Elements("objsur"))
					m_items.Add(ReadWriteServices.LoadAtomicObjectProperty(objsur, factory));
			}
		}

		/// <summary>
		/// Make the vector hold the new list.
		/// </summary>
		private void Update(List<T> newItems)
		{
			if (HoldsOnce)
				newItems = newItems.Distinct().ToList();
			var oldItems = Items;
			var taken = Subtract(newItems, oldItems);
			foreach (var item in taken)
				Check(item);
			var oldGuids = ToGuidArray();
			lock (m_items)
			{
				m_items.Clear();
				m_items.AddRange(newItems);
			}
			foreach (var item in taken)
				TakeIn(item);
			var newGuids = ToGuidArray();
			if (!oldGuids.SequenceEqual(newGuids))
				Record(oldGuids, newGuids);
			foreach (var item in Subtract(oldItems, newItems))
				LetGo(item);
		}

		/// <summary>
		/// The objects of the first list less one occurrence of each of the second.
		/// </summary>
		private static List<T> Subtract(List<T> items, List<T> others)
		{
			var result = new List<T>(items);
			foreach (var other in others)
				result.Remove(other);
			return result;
		}

		/// <summary>Take out one occurrence of the object.</summary>
		protected void RemoveItem(T item)
		{
			var items = Items;
			lock (m_items)
				m_items.RemoveAt(items.IndexOf(item));
		}

		#endregion Changing

		#region What the kinds of vector do

		/// <summary>Whether the vector holds an object at most once.</summary>
		protected abstract bool HoldsOnce { get; }

		/// <summary>Throw if the object may not come into the vector.</summary>
		protected abstract void Check(T item);

		/// <summary>An object came into the vector.</summary>
		protected abstract void TakeIn(T item);

		/// <summary>An object left the vector.</summary>
		protected abstract void LetGo(T item);

		/// <summary>Record a change with the unit of work.</summary>
		protected abstract void Record(Guid[] oldGuids, Guid[] newGuids);

		#endregion What the kinds of vector do
	}
	#endregion FdoVector

	#region FdoOwningVector
	/// <summary>
	/// A vector that owns its objects: a new object comes in initialized with the vector's owner,
	/// a live one is moved from its old owner, and one that leaves is deleted.
	/// </summary>
	internal abstract class FdoOwningVector<T> : FdoVector<T>, IFdoOwningCollectionInternal<T>, IFdoOwningSequenceInternal<T>
		where T : class, ICmObject
	{
		/// <summary />
		protected FdoOwningVector(IUnitOfWorkService uowService, IRepository<T> repository, CmObject owner, int flid)
			: base(uowService, repository, owner, flid)
		{
		}

		/// <summary>
		/// Take the object out without deleting it.
		/// </summary>
		public void RemoveOwnee(T item)
		{
			RemoveItem(item);
		}

		/// <summary />
		protected override bool HoldsOnce
		{
			get { return true; }
		}

		/// <summary />
		protected override void Check(T item)
		{
			if (item.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
				throw new FDOObjectDeletedException(string.Format("Using deleted object: {0}.", item.Guid));
		}

		/// <summary />
		protected override void TakeIn(T item)
		{
			if (item.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
				((ICmObjectInternal)item).InitializeNewCmObject(m_owner.Cache, m_owner, m_flid, 0);
			else
				((ICmObjectInternal)item).SetOwner(m_owner, m_flid, 0);
		}

		/// <summary />
		protected override void LetGo(T item)
		{
			((ICmObjectInternal)item).DeleteObject();
		}

		/// <summary />
		protected override void Record(Guid[] oldGuids, Guid[] newGuids)
		{
			m_uowService.RegisterObjectAsModified(m_owner, m_flid, oldGuids, newGuids);
		}
	}
	#endregion FdoOwningVector

	#region FdoReferenceVector
	/// <summary>
	/// A vector that refers to live objects: it counts as an incoming reference of each target,
	/// once per time it holds it.
	/// </summary>
	internal abstract class FdoReferenceVector<T> : FdoVector<T>, IVector, IReferenceSource
		where T : class, ICmObject
	{
		/// <summary />
		protected FdoReferenceVector(IUnitOfWorkService uowService, IRepository<T> repository, CmObject owner, int flid)
			: base(uowService, repository, owner, flid)
		{
		}

		/// <summary />
		protected override void Check(T item)
		{
			if (item.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
				throw new FDOObjectDeletedException(string.Format("Using deleted object: {0}.", item.Guid));
			if (item.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
				throw new FDOObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", item.Guid));
		}

		/// <summary />
		protected override void TakeIn(T item)
		{
			((ICmObjectInternal)item).AddIncomingRef(this);
		}

		/// <summary />
		protected override void LetGo(T item)
		{
			((ICmObjectInternal)item).RemoveIncomingRef(this);
		}

		/// <summary />
		protected override void Record(Guid[] oldGuids, Guid[] newGuids)
		{
			m_uowService.RegisterObjectAsModifiedRef(m_owner, m_flid, oldGuids, newGuids);
		}

		#region IVector

		/// <summary />
		public void ClearForUndo()
		{
			foreach (var item in Items)
				((ICmObjectInternal)item).RemoveIncomingRef(this);
		}

		/// <summary />
		public void RestoreAfterUndo()
		{
			foreach (var item in Items)
				((ICmObjectInternal)item).AddIncomingRef(this);
		}

		#endregion IVector

		#region IReferenceSource

		/// <summary />
		public ICmObject Referrer
		{
			get { return m_owner; }
		}

		/// <summary />
		public void RemoveAReference(ICmObject target)
		{
			Remove((T)target);
		}

		/// <summary />
		public void ReplaceAReference(ICmObject target, ICmObject replacement)
		{
			Replace(IndexOf((T)target), 1, new[] { replacement });
		}

		#endregion IReferenceSource
	}
	#endregion FdoReferenceVector

	#region The four vectors
	/// <summary>An unordered set of owned objects.</summary>
	internal sealed class FdoOwningCollection<T> : FdoOwningVector<T>, IFdoOwningCollection<T>, IReplaceInSet
		where T : class, ICmObject
	{
		/// <summary />
		internal FdoOwningCollection(IUnitOfWorkService uowService, IRepository<T> repository, CmObject owner, int flid)
			: base(uowService, repository, owner, flid)
		{
		}
	}

	/// <summary>An ordered list of owned objects.</summary>
	internal sealed class FdoOwningSequence<T> : FdoOwningVector<T>, IFdoOwningSequence<T>
		where T : class, ICmObject
	{
		/// <summary />
		internal FdoOwningSequence(IUnitOfWorkService uowService, IRepository<T> repository, CmObject owner, int flid)
			: base(uowService, repository, owner, flid)
		{
		}
	}

	/// <summary>An unordered set of referenced objects, each held once.</summary>
	internal sealed class FdoReferenceCollection<T> : FdoReferenceVector<T>, IFdoReferenceCollection<T>, IReplaceInSet
		where T : class, ICmObject
	{
		/// <summary />
		internal FdoReferenceCollection(IUnitOfWorkService uowService, IRepository<T> repository, CmObject owner, int flid)
			: base(uowService, repository, owner, flid)
		{
		}

		/// <summary />
		protected override bool HoldsOnce
		{
			get { return true; }
		}
	}

	/// <summary>An ordered list of referenced objects; one may be held more than once.</summary>
	internal sealed class FdoReferenceSequence<T> : FdoReferenceVector<T>, IFdoReferenceSequence<T>
		where T : class, ICmObject
	{
		/// <summary />
		internal FdoReferenceSequence(IUnitOfWorkService uowService, IRepository<T> repository, CmObject owner, int flid)
			: base(uowService, repository, owner, flid)
		{
		}

		/// <summary />
		protected override bool HoldsOnce
		{
			get { return false; }
		}
	}
	#endregion The four vectors
}
