using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.Utils;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	/// <summary>
	/// Records the application of an inflectional affix slot.
	/// </summary>
	[ModelClass(5075, "IMoInflAffixSlotApp")]
	internal class MoInflAffixSlotApp : MoDerivTrace, IMoInflAffixSlotApp
	{
		/// <summary>
		/// Holds either an unresolved object id, as loaded from XML, or the resolved slot object;
		/// the getter swaps the id for the object on first read.
		/// </summary>
		object m_SlotRA;
		object m_AffixFormRA;
		object m_AffixMsaRA;

		internal MoInflAffixSlotApp()
		{
		}
		internal MoInflAffixSlotApp(FdoCache cache, int hvo, System.Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary>
		/// Objects of this class must have an owner.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus { get { return ClassOwnershipStatus.kOwnerRequired; } }

		/// <summary>
		/// Gets class name
		/// </summary>
		public override string ClassName
		{
			get { return "MoInflAffixSlotApp"; }
		}

		/// <summary>
		/// Gets the ID of the class
		/// </summary>
		public override int ClassID
		{
			get { return 5075; }
		}



		/// <summary>
		/// Optional. The head of the affix template in which the application
		/// occurred.
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5075001, "MoInflAffixSlot")]
		public IMoInflAffixSlot SlotRA
		{
			get
			{
				lock (SyncRoot)
				{
					// The check and the swap run under the lock so that two threads cannot both
					// convert the same id and store different results.
					if (m_SlotRA is ICmObjectId)
						m_SlotRA = (IMoInflAffixSlot)ConvertIdToAtomicRef((ICmObjectId)m_SlotRA);
				}
				return (IMoInflAffixSlot)m_SlotRA;
			}
			set
			{
				SetSlotRA(value, false);
			}
		}

		/// <summary>
		/// Theis method updates the DB to the new reference, PLUS updates owning and reference
		/// vectors on both the old and the new one. Passing true for forDeleteObj allows a
		/// quick exit when just deleting something without concern about updating connections.
		/// </summary>
		void SetSlotRA(IMoInflAffixSlot newObj, bool forDeleteObj)
		{
			// Reading through the getter resolves a stored id first, so the equality test below
			// compares real objects and never an id with an object.
			IMoInflAffixSlot oldObj = SlotRA;
			// Assigning the current value again is a no-op, so nothing is registered for undo and
			// the incoming reference counts are not touched twice.
			if (newObj == oldObj)
				return;
			var oldGuid = oldObj == null ? System.Guid.Empty : oldObj.Guid;
			var newGuid = System.Guid.Empty;
			if (newObj == null)
			{
				m_SlotRA = null;
			}
			else
			{
				// An Hvo of -2 marks a deleted object, and storing a reference to it would leave a
				// dangling link.
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(string.Format("Using deleted object: {0}.", newObj.Guid));
				// An Hvo of -1 marks an object that has no owner yet; reference properties accept
				// only owned objects.
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					throw new FDOObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newObj.Guid));
				newGuid = newObj.Guid;
				m_SlotRA = newObj;
			}
			// During delete the change is not registered, because the whole object is going away
			// and its removal is recorded separately.
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5075001, oldGuid, newGuid);
			// The old target drops this object from its incoming references and the new target
			// gains it, so back-references stay in step with the field.
			if (oldObj != null)
				((ICmObjectInternal)oldObj).RemoveIncomingRef(this);
			if (newObj != null)
				((ICmObjectInternal)newObj).AddIncomingRef(this);
		}


		/// <summary>
		/// Optional. A form of the affixes used
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5075002, "MoAffixForm")]
		public IMoAffixForm AffixFormRA
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_AffixFormRA is ICmObjectId)
						m_AffixFormRA = (IMoAffixForm)ConvertIdToAtomicRef((ICmObjectId)m_AffixFormRA);
				}
				return (IMoAffixForm)m_AffixFormRA;
			}
			set
			{
				SetAffixFormRA(value, false);
			}
		}

		/// <summary>
		/// Theis method updates the DB to the new reference, PLUS updates owning and reference
		/// vectors on both the old and the new one. Passing true for forDeleteObj allows a
		/// quick exit when just deleting something without concern about updating connections.
		/// </summary>
		void SetAffixFormRA(IMoAffixForm newObj, bool forDeleteObj)
		{
			IMoAffixForm oldObj = AffixFormRA;
			if (newObj == oldObj)
				return;
			var oldGuid = oldObj == null ? System.Guid.Empty : oldObj.Guid;
			var newGuid = System.Guid.Empty;
			if (newObj == null)
			{
				m_AffixFormRA = null;
			}
			else
			{
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(string.Format("Using deleted object: {0}.", newObj.Guid));
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					throw new FDOObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newObj.Guid));
				newGuid = newObj.Guid;
				m_AffixFormRA = newObj;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5075002, oldGuid, newGuid);
			if (oldObj != null)
				((ICmObjectInternal)oldObj).RemoveIncomingRef(this);
			if (newObj != null)
				((ICmObjectInternal)newObj).AddIncomingRef(this);
		}


		/// <summary>
		/// Optional. The affix (part-of-speech category), the MSA, this form belongs to
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5075003, "MoInflAffMsa")]
		public IMoInflAffMsa AffixMsaRA
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_AffixMsaRA is ICmObjectId)
						m_AffixMsaRA = (IMoInflAffMsa)ConvertIdToAtomicRef((ICmObjectId)m_AffixMsaRA);
				}
				return (IMoInflAffMsa)m_AffixMsaRA;
			}
			set
			{
				SetAffixMsaRA(value, false);
			}
		}

		/// <summary>
		/// Theis method updates the DB to the new reference, PLUS updates owning and reference
		/// vectors on both the old and the new one. Passing true for forDeleteObj allows a
		/// quick exit when just deleting something without concern about updating connections.
		/// </summary>
		void SetAffixMsaRA(IMoInflAffMsa newObj, bool forDeleteObj)
		{
			IMoInflAffMsa oldObj = AffixMsaRA;
			if (newObj == oldObj)
				return;
			var oldGuid = oldObj == null ? System.Guid.Empty : oldObj.Guid;
			var newGuid = System.Guid.Empty;
			if (newObj == null)
			{
				m_AffixMsaRA = null;
			}
			else
			{
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(string.Format("Using deleted object: {0}.", newObj.Guid));
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					throw new FDOObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newObj.Guid));
				newGuid = newObj.Guid;
				m_AffixMsaRA = newObj;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5075003, oldGuid, newGuid);
			if (oldObj != null)
				((ICmObjectInternal)oldObj).RemoveIncomingRef(this);
			if (newObj != null)
				((ICmObjectInternal)newObj).AddIncomingRef(this);
		}


		/// <summary>
		/// Write the XML output for a single object
		/// </summary>
		/// <param name="writer"></param>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			// Writing through the getters resolves any pending ids, so each reference is written
			// as an object and never as a raw id.
			ReadWriteServices.WriteAtomicObjectProperty(writer, "Slot", ObjectPropertyType.Reference, SlotRA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "AffixForm", ObjectPropertyType.Reference, AffixFormRA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "AffixMsa", ObjectPropertyType.Reference, AffixMsaRA);
		}

		/// <summary>
		/// load from XML
		/// </summary>
		/// <param name="root"></param>
		/// <param name="loadingServices"></param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			var objIdFactory = loadingServices.m_objIdFactory;

			XElement rtElement;
			// A missing element leaves the field null. Each element that is read is removed so the
			// base class does not see it again.
			rtElement = root.Element("Slot");
			if (null != rtElement)
			{
				m_SlotRA = ReadWriteServices.LoadAtomicObjectProperty(rtElement.Element("objsur"), objIdFactory);
				rtElement.Remove();
			}
			rtElement = root.Element("AffixForm");
			if (null != rtElement)
			{
				m_AffixFormRA = ReadWriteServices.LoadAtomicObjectProperty(rtElement.Element("objsur"), objIdFactory);
				rtElement.Remove();
			}
			rtElement = root.Element("AffixMsa");
			if (null != rtElement)
			{
				m_AffixMsaRA = ReadWriteServices.LoadAtomicObjectProperty(rtElement.Element("objsur"), objIdFactory);
				rtElement.Remove();
			}
			// The base loader runs last, after this class has taken its own elements out of the
			// root.
			base.LoadFromDataStoreInternal(root, loadingServices);
		}

		/// <summary>
		/// Get object reference property internal
		/// </summary>
		/// <param name="flid"></param>
		/// <returns></returns>
		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5075001:
					lock (SyncRoot)
					{
						// The null test uses the field, so an unset reference returns kNullHvo
						// without resolving; otherwise the getter resolves the id to get the Hvo.
						return m_SlotRA == null ? FdoCache.kNullHvo : SlotRA.Hvo;
					}
				case 5075002:
					lock (SyncRoot)
					{
						return m_AffixFormRA == null ? FdoCache.kNullHvo : AffixFormRA.Hvo;
					}
				case 5075003:
					lock (SyncRoot)
					{
						return m_AffixMsaRA == null ? FdoCache.kNullHvo : AffixMsaRA.Hvo;
					}
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}

		/// <summary>
		/// Set object reference property internal
		/// </summary>
		/// <param name="flid"></param>
		/// <param name="newValue"></param>
		/// <param name="useAccessor"></param>
		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5075001:
					// The accessor path validates the target, records undo and updates incoming
					// references; the direct path only stores the value, for callers that handle
					// those steps themselves.
					if (useAccessor)
						SlotRA = newValue == null ? null : (IMoInflAffixSlot)newValue;
					else
						m_SlotRA = newValue == null ? null : (IMoInflAffixSlot)newValue;
					break;
				case 5075002:
					if (useAccessor)
						AffixFormRA = newValue == null ? null : (IMoAffixForm)newValue;
					else
						m_AffixFormRA = newValue == null ? null : (IMoAffixForm)newValue;
					break;
				case 5075003:
					if (useAccessor)
						AffixMsaRA = newValue == null ? null : (IMoInflAffMsa)newValue;
					else
						m_AffixMsaRA = newValue == null ? null : (IMoInflAffMsa)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Delete the object basics (by detaching all owning, pointers and the pointers to incoming references held by this object).
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			// Each link is cleared with forDeleteObj true, so the target loses its incoming
			// reference but no modification is registered for this dying object.
			if (m_SlotRA != null)
			{
				//zap references only, cannot have owned atomics (or sequences)
				SetSlotRA(null, true);
				m_SlotRA = null;
			}
			if (m_AffixFormRA != null)
			{
				//zap references only, cannot have owned atomics (or sequences)
				SetAffixFormRA(null, true);
				m_AffixFormRA = null;
			}
			if (m_AffixMsaRA != null)
			{
				//zap references only, cannot have owned atomics (or sequences)
				SetAffixMsaRA(null, true);
				m_AffixMsaRA = null;
			}
			base.DeleteObjectBasics();
		}

		/// <summary>
		/// Clear references to me from any objects I refer to.
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// The type test skips fields that still hold an unresolved id, since no incoming
			// reference was ever added for those.
			if (m_SlotRA is ICmObjectInternal)
				((ICmObjectInternal)m_SlotRA).RemoveIncomingRef(this);
			if (m_AffixFormRA is ICmObjectInternal)
				((ICmObjectInternal)m_AffixFormRA).RemoveIncomingRef(this);
			if (m_AffixMsaRA is ICmObjectInternal)
				((ICmObjectInternal)m_AffixMsaRA).RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Put this object back into any objects I refer to, in case an abort trashed my ref counts on them.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			// An id is resolved here so that the target object can record this object as an
			// incoming reference again.
			if (m_SlotRA != null)
			{
				if (m_SlotRA is ICmObjectId)
					m_SlotRA = (IMoInflAffixSlot)ConvertIdToObject((ICmObjectId)m_SlotRA);
				((ICmObjectInternal)m_SlotRA).AddIncomingRef(this);
			}
			if (m_AffixFormRA != null)
			{
				if (m_AffixFormRA is ICmObjectId)
					m_AffixFormRA = (IMoAffixForm)ConvertIdToObject((ICmObjectId)m_AffixFormRA);
				((ICmObjectInternal)m_AffixFormRA).AddIncomingRef(this);
			}
			if (m_AffixMsaRA != null)
			{
				if (m_AffixMsaRA is ICmObjectId)
					m_AffixMsaRA = (IMoInflAffMsa)ConvertIdToObject((ICmObjectId)m_AffixMsaRA);
				((ICmObjectInternal)m_AffixMsaRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Remove one object from the list of references to other objects.
		/// </summary>
		internal override void RemoveAReferenceCore(ICmObject target)
		{
			Debug.Assert(target != null, "Can't remove a reference to a null target object.");
			// Only the first matching property is cleared. This relies on the target sitting in at
			// most one of these fields; a target held in two fields keeps the second.
			if (m_SlotRA == target)
			{
				SlotRA = null;
				return;
			}
			if (m_AffixFormRA == target)
			{
				AffixFormRA = null;
				return;
			}
			if (m_AffixMsaRA == target)
			{
				AffixMsaRA = null;
				return;
			}
			base.RemoveAReferenceCore(target);
		}

		/// <summary>
		/// Replace one reference to an object of this class with another.
		/// </summary>
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			Debug.Assert(target != null, "Can't replace a reference to a null target object.");
			Debug.Assert(replacement != null, "Can't replace with a reference to a null replacement object, use RemoveAReference.");
			if (m_SlotRA == target)
			{
				// The cast throws if the replacement is not of the concrete class, so a target can
				// only be replaced by an object of the same kind.
				SlotRA = (MoInflAffixSlot)replacement;
				return;
			}
			if (m_AffixFormRA == target)
			{
				AffixFormRA = (MoAffixForm)replacement;
				return;
			}
			if (m_AffixMsaRA == target)
			{
				AffixMsaRA = (MoInflAffMsa)replacement;
				return;
			}
			base.ReplaceAReferenceCore(target, replacement);
		}

		/// <summary>
		/// Add all the CmObjects 'pointed at' by this one to the argument collector.
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// The getters resolve any pending ids, so the collector receives real objects.
			if (SlotRA != null)
				collector.Add(SlotRA);
			if (AffixFormRA != null)
				collector.Add(AffixFormRA);
			if (AffixMsaRA != null)
				collector.Add(AffixMsaRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
	}
}
