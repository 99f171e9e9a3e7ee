using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLTATRO.FieldWorks.FDO.Infrastructure.Impl
{
	#region ObjectStore
	/// <summary>
	/// The store of a cache: its live objects by guid and by hvo.
	/// </summary>
	internal sealed class ObjectStore : IDataReader
	{
		private readonly Dictionary<Guid, ICmObject> m_objectsByGuid = new Dictionary<Guid, ICmObject>();
		private readonly SortedDictionary<int, ICmObject> m_objectsByHvo = new SortedDictionary<int, ICmObject>();
		private int m_lastHvo;

		/// <summary />
		public ICmObject GetObject(Guid guid)
		{
			lock (m_objectsByGuid)
			{
				ICmObject obj;
				if (!m_objectsByGuid.TryGetValue(guid, out obj))
					throw new KeyNotFoundException(string.Format("No object has the guid {0}.", guid));
				return obj;
			}
		}

		/// <summary />
		public ICmObject GetObject(int hvo)
		{
			lock (m_objectsByGuid)
			{
				ICmObject obj;
				if (!m_objectsByHvo.TryGetValue(hvo, out obj))
					throw new KeyNotFoundException(string.Format("No object has the hvo {0}.", hvo));
				return obj;
			}
		}

		/// <summary />
		public int GetNextRealHvo()
		{
			lock (m_objectsByGuid)
				return ++m_lastHvo;
		}

		/// <summary>
		/// Each repository selects the objects whose class id equals its own exactly.
		/// </summary>
		public IEnumerable<ICmObject> AllInstances(int classId)
		{
			lock (m_objectsByGuid)
				return m_objectsByHvo.Values.Where(obj => obj.ClassID == classId).ToArray();
		}

		/// <summary>Every live object, in order of hvo.</summary>
		internal IEnumerable<ICmObject> AllObjects
		{
			get
			{
				lock (m_objectsByGuid)
					return m_objectsByHvo.Values.ToArray();
			}
		}

		/// <summary>Put a live object into the store.</summary>
		internal void Add(ICmObject obj)
		{
			lock (m_objectsByGuid)
			{
				m_objectsByGuid[obj.Guid] = obj;
				m_objectsByHvo[obj.Hvo] = obj;
				m_lastHvo = Math.Max(m_lastHvo, obj.Hvo);
			}
		}

		/// <summary>Take an object out of the store.</summary>
		internal void Remove(ICmObject obj)
		{
			lock (m_objectsByGuid)
			{
				m_objectsByGuid.Remove(obj.Guid);
				m_objectsByHvo.Remove(obj.Hvo);
			}
		}
	}
	#endregion ObjectStore

	#region CmObjectIdFactory
	/// <summary>
	/// Makes the ids that loaded references hold until they are turned into objects.
	/// </summary>
	internal sealed class CmObjectIdFactory : ICmObjectIdFactory
	{
		/// <summary />
		public ICmObjectId FromGuid(Guid guid)
		{
			return new CmObjectId(guid);
		}

		/// <summary />
		private sealed class CmObjectId : ICmObjectId
		{
			internal CmObjectId(Guid guid)
			{
				Guid = guid;
			}

			public Guid Guid { get; }
		}
	}
	#endregion CmObjectIdFactory

	#region FdoRepositoryBase
	/// <summary>
	/// The base of the repositories: the objects of the store whose stored type code equals the
	/// repository's ClassId.
	/// </summary>
	internal abstract class FdoRepositoryBase<T> : IRepository<T>
	{
		private readonly IDataReader m_dataReader;

		/// <summary />
		protected FdoRepositoryBase(FdoCache cache, IDataReader dataReader)
		{
			m_dataReader = dataReader;
		}

		/// <summary>The class id of the objects this repository selects.</summary>
		protected abstract int ClassId { get; }

		/// <summary />
		public IEnumerable<T> AllInstances()
		{
			return m_dataReader.AllInstances(ClassId).Cast<T>();
		}

		/// <summary />
		public T GetObject(Guid guid)
		{
			return (T)m_dataReader.GetObject(guid);
		}
	}
	#endregion FdoRepositoryBase
}
