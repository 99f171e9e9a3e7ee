using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.DomainImpl;
using SOLTATRO.Utils;

namespace SOLTATRO.FieldWorks.FDO.Infrastructure.Impl
{
	/// <summary>
	/// Groups the changes of a task and undoes and redoes the last task. Each change names its
	/// object by guid, because undoing a deletion rebuilds the object as a new instance.
	/// A property change is set back by flid without the accessor; the targets of the object's
	/// references are brought up to date by clearing and restoring its outgoing references around
	/// it. An object brought back in the same undo or redo (its references may still be ids)
	/// restores its outgoing references once, at the end.
	/// </summary>
	internal sealed class UnitOfWorkService : IUnitOfWorkService
	{
		#region Change

		/// <summary>The kinds of change.</summary>
		private enum ChangeKind
		{
			Created,
			Deleted,
			Boolean,
			Integer,
			Unicode,
			TsString,
			MultiString,
			OwningAtomic,
			ReferenceAtomic,
			OwningVector,
			ReferenceVector,
		}

		/// <summary>One recorded change.</summary>
		private sealed class Change
		{
			internal ChangeKind Kind;
			internal Guid Guid;
			internal int Hvo;
			internal int Flid;
			internal int Ws;
			internal object OldValue;
			internal object NewValue;
			/// <summary>The XML of a deleted object.</summary>
			internal string Xml;
			/// <summary>A created object while its creation is undone.</summary>
			internal CmObject Instance;
		}

		#endregion Change

		private readonly FdoCache m_cache;
		private List<Change> m_task;
		private readonly Stack<List<Change>> m_undoTasks = new Stack<List<Change>>();
		private readonly Stack<List<Change>> m_redoTasks = new Stack<List<Change>>();

		/// <summary />
		internal UnitOfWorkService(FdoCache cache)
		{
			m_cache = cache;
		}

		#region Tasks

		/// <summary />
		public void BeginTask()
		{
			m_task = new List<Change>();
		}

		/// <summary>
		/// A task that changed something becomes the one to undo, and nothing is left to redo.
		/// </summary>
		public void EndTask()
		{
			if (m_task != null && m_task.Count > 0)
			{
				m_undoTasks.Push(m_task);
				m_redoTasks.Clear();
			}
			m_task = null;
		}

		/// <summary />
		public bool CanUndo
		{
			get { return m_undoTasks.Count > 0; }
		}

		/// <summary />
		public bool CanRedo
		{
			get { return m_redoTasks.Count > 0; }
		}

		/// <summary />
		public void Undo()
		{
			var task = m_undoTasks.Pop();
			Apply(Enumerable.Reverse(task), false);
			m_redoTasks.Push(task);
		}

		/// <summary />
		public void Redo()
		{
			var task = m_redoTasks.Pop();
			Apply(task, true);
			m_undoTasks.Push(task);
		}

		#endregion Tasks

		#region Recording

		private void Record(Change change)
		{
			if (m_task != null)
				m_task.Add(change);
		}

		private void Record(ChangeKind kind, ICmObject obj, int flid, object oldValue, object newValue)
		{
			Record(new Change { Kind = kind, Guid = obj.Guid, Hvo = obj.Hvo, Flid = flid, OldValue = oldValue, NewValue = newValue });
		}

		/// <summary />
		public void RegisterObjectAsCreated(ICmObject newObject)
		{
			Record(ChangeKind.Created, newObject, 0, null, null);
		}

		/// <summary />
		public void RegisterObjectAsDeleted(ICmObject deletedObject, string xml)
		{
			Record(new Change { Kind = ChangeKind.Deleted, Guid = deletedObject.Guid, Hvo = deletedObject.Hvo, Xml = xml });
		}

		/// <summary />
		public void RegisterObjectAsModified(ICmObject dirtball, int flid, bool originalValue, bool newValue)
		{
			Record(ChangeKind.Boolean, dirtball, flid, originalValue, newValue);
		}

		/// <summary />
		public void RegisterObjectAsModified(ICmObject dirtball, int flid, int originalValue, int newValue)
		{
			Record(ChangeKind.Integer, dirtball, flid, originalValue, newValue);
		}

		/// <summary />
		public void RegisterObjectAsModified(ICmObject dirtball, int flid, string originalValue, string newValue)
		{
			Record(ChangeKind.Unicode, dirtball, flid, originalValue, newValue);
		}

		/// <summary />
		public void RegisterObjectAsModified(ICmObject dirtball, int flid, ITsString originalValue, ITsString newValue)
		{
			Record(ChangeKind.TsString, dirtball, flid, originalValue, newValue);
		}

		/// <summary />
		public void RegisterObjectAsModified(ICmObject dirtball, int flid, int ws, ITsString originalValue, ITsString newValue)
		{
			Record(new Change { Kind = ChangeKind.MultiString, Guid = dirtball.Guid, Flid = flid, Ws = ws, OldValue = originalValue, NewValue = newValue });
		}

		/// <summary />
		public void RegisterObjectAsModified(ICmObject dirtball, int flid, Guid originalValue, Guid newValue)
		{
			Record(ChangeKind.OwningAtomic, dirtball, flid, originalValue, newValue);
		}

		/// <summary />
		public void RegisterObjectAsModified(ICmObject dirtball, int flid, Guid[] originalValue, Guid[] newValue)
		{
			Record(ChangeKind.OwningVector, dirtball, flid, originalValue, newValue);
		}

		/// <summary />
		public void RegisterObjectAsModifiedRef(ICmObject dirtball, int flid, Guid originalValue, Guid newValue)
		{
			Record(ChangeKind.ReferenceAtomic, dirtball, flid, originalValue, newValue);
		}

		/// <summary />
		public void RegisterObjectAsModifiedRef(ICmObject dirtball, int flid, Guid[] originalValue, Guid[] newValue)
		{
			Record(ChangeKind.ReferenceVector, dirtball, flid, originalValue, newValue);
		}

		#endregion Recording

		#region Undo and redo

		/// <summary>
		/// Apply the changes (backward for undo), then let the objects brought back restore their
		/// outgoing references.
		/// </summary>
		private void Apply(IEnumerable<Change> changes, bool forward)
		{
			var broughtBack = new List<CmObject>();
			foreach (var change in changes)
			{
				switch (change.Kind)
				{
					case ChangeKind.Created:
						if (forward)
							BringBack(change.Instance, change.Hvo, broughtBack);
						else
							change.Instance = TakeOut(change.Guid, broughtBack);
						break;
					case ChangeKind.Deleted:
						if (forward)
							TakeOut(change.Guid, broughtBack);
						else
							BringBack(CmObject.CreateFromXml(m_cache, XElement.Parse(change.Xml), change.Hvo, new LoadingServices(m_cache)),
								change.Hvo, broughtBack);
						break;
					default:
						SetValue(change, forward ? change.NewValue : change.OldValue, broughtBack);
						break;
				}
			}
			foreach (var obj in broughtBack)
				obj.RestoreIncomingRefsOnOutgoingRefs();
		}

		private void BringBack(CmObject obj, int hvo, List<CmObject> broughtBack)
		{
			obj.SetHvo(hvo);
			m_cache.DataStore.Add(obj);
			broughtBack.Add(obj);
		}

		private CmObject TakeOut(Guid guid, List<CmObject> broughtBack)
		{
			var obj = (CmObject)m_cache.DataStore.GetObject(guid);
			broughtBack.Remove(obj);
			obj.ClearIncomingRefsOnOutgoingRefs();
			m_cache.DataStore.Remove(obj);
			obj.SetHvo((int)SpecialHVOValues.kHvoObjectDeleted);
			return obj;
		}

		private void SetValue(Change change, object value, List<CmObject> broughtBack)
		{
			var obj = (CmObject)m_cache.DataStore.GetObject(change.Guid);
			bool keepIncomingRefs = !broughtBack.Contains(obj);
			if (keepIncomingRefs)
				obj.ClearIncomingRefsOnOutgoingRefs();
			switch (change.Kind)
			{
				case ChangeKind.Boolean:
					obj.SetProperty(change.Flid, (bool)value, false);
					break;
				case ChangeKind.Integer:
					obj.SetProperty(change.Flid, (int)value, false);
					break;
				case ChangeKind.Unicode:
					obj.SetProperty(change.Flid, (string)value, false);
					break;
				case ChangeKind.TsString:
					obj.SetProperty(change.Flid, (ITsString)value, false);
					break;
				case ChangeKind.MultiString:
					((MultiAccessor)obj.GetITsMultiStringProperty(change.Flid)).SetAlternative(change.Ws, (ITsString)value);
					break;
				case ChangeKind.OwningAtomic:
				case ChangeKind.ReferenceAtomic:
					var target = (Guid)value == Guid.Empty ? null : (CmObject)m_cache.DataStore.GetObject((Guid)value);
					obj.SetProperty(change.Flid, target, false);
					if (change.Kind == ChangeKind.OwningAtomic && target != null)
						target.SetOwnerDirect(obj, change.Flid);
					break;
				case ChangeKind.OwningVector:
				case ChangeKind.ReferenceVector:
					obj.SetProperty(change.Flid, (Guid[])value, false);
					if (change.Kind == ChangeKind.OwningVector)
					{
						foreach (var guid in (Guid[])value)
							((CmObject)m_cache.DataStore.GetObject(guid)).SetOwnerDirect(obj, change.Flid);
					}
					break;
			}
			if (keepIncomingRefs)
				obj.RestoreIncomingRefsOnOutgoingRefs();
		}

		#endregion Undo and redo
	}
}
