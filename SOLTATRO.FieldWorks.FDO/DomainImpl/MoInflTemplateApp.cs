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
	/// Records the application of an inflectional affix template.
	/// </summary>
	[ModelClass(5076, "IMoInflTemplateApp")]
	internal class MoInflTemplateApp : MoDerivTrace, IMoInflTemplateApp
	{
		/// <summary>
		/// Holds either an unresolved object id, as loaded from XML, or the resolved template
		/// object; the getter converts it on first read.
		/// </summary>
		object m_TemplateRA;
		/// <summary>
		/// Created lazily by the getter, or by the loader when a SlotApps element is present. It
		/// stays null until then, and the size and item lookups below treat null as an empty
		/// sequence.
		/// </summary>
		private IFdoOwningSequence<IMoInflAffixSlotApp> m_SlotAppsOS;

		internal MoInflTemplateApp()
		{
		}
		internal MoInflTemplateApp(FdoCache cache, int hvo, System.Guid guid)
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
			get { return "MoInflTemplateApp"; }
		}

		/// <summary>
		/// Gets the ID of the class
		/// </summary>
		public override int ClassID
		{
			get { return 5076; }
		}



		/// <summary>
		/// Optional. Template where we applied MSAs
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5076001, "MoInflAffixTemplate")]
		public IMoInflAffixTemplate TemplateRA
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_TemplateRA is ICmObjectId)
						m_TemplateRA = (IMoInflAffixTemplate)ConvertIdToAtomicRef((ICmObjectId)m_TemplateRA);
				}
				return (IMoInflAffixTemplate)m_TemplateRA;
			}
			set
			{
				SetTemplateRA(value, false);
			}
		}

		/// <summary>
		/// Theis method updates the DB to the new reference, PLUS updates owning and reference
		/// vectors on both the old and the new one. Passing true for forDeleteObj allows a
		/// quick exit when just deleting something without concern about updating connections.
		/// </summary>
		void SetTemplateRA(IMoInflAffixTemplate newObj, bool forDeleteObj)
		{
			// Reading through the getter resolves a stored id before the equality test, so an id
			// is never compared with an object.
			IMoInflAffixTemplate oldObj = TemplateRA;
			// Assigning the current value again is a no-op, so nothing is registered and the
			// reference counts stay unchanged.
			if (newObj == oldObj)
				return;
			var oldGuid = oldObj == null ? System.Guid.Empty : oldObj.Guid;
			var newGuid = System.Guid.Empty;
			if (newObj == null)
			{
				m_TemplateRA = null;
			}
			else
			{
				// An Hvo of -2 marks a deleted object and -1 marks an unowned one; neither may be
				// stored in a reference property.
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(string.Format("Using deleted object: {0}.", newObj.Guid));
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					throw new FDOObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newObj.Guid));
				newGuid = newObj.Guid;
				m_TemplateRA = newObj;
			}
			// During delete the change is not registered, because the removal of the whole object
			// is recorded separately.
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5076001, oldGuid, newGuid);
			if (oldObj != null)
				((ICmObjectInternal)oldObj).RemoveIncomingRef(this);
			if (newObj != null)
				((ICmObjectInternal)newObj).AddIncomingRef(this);
		}


		/// <summary>
		/// Required. Instances of morphemes relationship with template slot
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningSequence, 5076002, "MoInflAffixSlotApp")]
		public IFdoOwningSequence<IMoInflAffixSlotApp> SlotAppsOS
		{
			get
			{
				lock (SyncRoot)
				{
					// The lock keeps two threads from each creating a different sequence object
					// for the same property.
					if (m_SlotAppsOS == null)
					{
						m_SlotAppsOS = new FdoOwningSequence<IMoInflAffixSlotApp>(
							((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService,
							Cache.ServiceLocator.GetInstance<IMoInflAffixSlotAppRepository>(),
							this,
							5076002);
					}
				}
				return m_SlotAppsOS;
			}
		}


		/// <summary>
		/// Write the XML output for a single object
		/// </summary>
		/// <param name="writer"></param>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "Template", ObjectPropertyType.Reference, TemplateRA);
			// This uses the field, not the getter, so writing a record that never had slot apps
			// does not create an empty sequence.
			ReadWriteServices.WriteVectorProperty(writer, "SlotApps", m_SlotAppsOS);
		}

		/// <summary>
		/// load from XML
		/// </summary>
		/// <param name="root"></param>
		/// <param name="loadingServices"></param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			var objIdFactory = loadingServices.m_objIdFactory;
			var uowService = loadingServices.m_uowService;

			XElement rtElement;
			rtElement = root.Element("Template");
			if (null != rtElement)
			{
				m_TemplateRA = ReadWriteServices.LoadAtomicObjectProperty(rtElement.Element("objsur"), objIdFactory);
				rtElement.Remove();
			}
			rtElement = root.Element("SlotApps");
			if (null != rtElement)
			{
				// The sequence is built from the loading service's unit of work, then filled from
				// the XML, so the saved slot-app order is kept.
				m_SlotAppsOS = new FdoOwningSequence<IMoInflAffixSlotApp>(
					uowService,
					Cache.ServiceLocator.GetInstance<IMoInflAffixSlotAppRepository>(),
					this,
					5076002);
				((IFdoVectorInternal)m_SlotAppsOS).LoadFromDataStoreInternal(rtElement, objIdFactory);
				rtElement.Remove();
			}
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
				case 5076001:
					lock (SyncRoot)
					{
						// The null test uses the field, so an unset template returns kNullHvo
						// without resolving.
						return m_TemplateRA == null ? FdoCache.kNullHvo : TemplateRA.Hvo;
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
				case 5076001:
					if (useAccessor)
						TemplateRA = newValue == null ? null : (IMoInflAffixTemplate)newValue;
					else
						m_TemplateRA = newValue == null ? null : (IMoInflAffixTemplate)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Get number of objects in the property for this object.
		/// (Yeah, the name is a little strange, but 'number of objects' is the size of a vector.)
		/// </summary>
		/// <param name="flid"></param>
		/// <returns></returns>
		protected override int GetVectorSizeInternal(int flid)
		{
			switch (flid)
			{
				case 5076002:
					lock (SyncRoot)
					{
						// A sequence that was never created counts as zero items, so reading the
						// size does not force it into being.
						return m_SlotAppsOS == null ? 0 : m_SlotAppsOS.Count;
					}
				default:
					return base.GetVectorSizeInternal(flid);
			}
		}

		/// <summary>
		/// Get the value of a specific object in a list/sequence property for this object.
		/// </summary>
		/// <param name="flid"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		protected override int GetVectorItemInternal(int flid, int index)
		{
			switch (flid)
			{
				case 5076002:
					lock (SyncRoot)
					{
						// The index is not checked here; an index out of range is left to the
						// sequence's own indexer.
						return m_SlotAppsOS == null ? FdoCache.kNullHvo : m_SlotAppsOS[index].Hvo;
					}
				default:
					return base.GetVectorItemInternal(flid, index);
			}
		}

		/// <summary>
		/// Get the index of a specific object (as identified by Hvo) in a property for this object.
		/// </summary>
		/// <param name="flid"></param>
		/// <param name="hvo"></param>
		/// <returns></returns>
		protected override int GetObjIndexInternal(int flid, int hvo)
		{
			switch (flid)
			{
				case 5076002:
					lock (SyncRoot)
					{
						// Returns -1 both when the sequence does not exist and when the object is
						// not in it.
						return m_SlotAppsOS == null ? -1 : m_SlotAppsOS.IndexOf((IMoInflAffixSlotApp)GetObjectFromHvo(hvo));
					}
				default:
					return base.GetObjIndexInternal(flid, hvo);
			}
		}

		/// <summary>
		/// Get the objects in a vector property for this object.
		/// </summary>
		/// <param name="flid"></param>
		/// <returns></returns>
		protected override IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5076002:
					lock (SyncRoot)
					{
						return m_SlotAppsOS == null ? new ICmObject[0] : m_SlotAppsOS.Objects; // make sure this returns a copy of the list of items so that it is ok to delete an item from the list
					}
				default:
					return base.GetVectorPropertyInternal(flid);
			}
		}

		/// <summary>
		/// Set object sequence property (replacing any that might already exist).
		/// </summary>
		/// <param name="flid"></param>
		/// <param name="newValue"></param>
		/// <param name="useAccessor">true to use the accessor, false to set the ivs directly.</param>
		protected override void SetPropertyInternal(int flid, System.Guid[] newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5076002:
					((IFdoVectorInternal)SlotAppsOS).ReplaceAll(newValue, useAccessor);
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Internal replace method.
		/// Start at 'start' (inclusive) and remove 'numberToDelete' object from the property represented by 'flid'.
		/// Insert in their place the objects in 'thingsToAdd'.
		/// </summary>
		/// <param name="flid"></param>
		/// <param name="start"></param>
		/// <param name="numberToDelete"></param>
		/// <param name="thingsToAdd"></param>
		protected override void ReplaceInternal(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			switch (flid)
			{
				case 5076002:
					SlotAppsOS.Replace(start, numberToDelete, thingsToAdd);
					break;
				default:
					base.ReplaceInternal(flid, start, numberToDelete, thingsToAdd);
					break;
			}
		}

		/// <summary>
		/// Remove the specified object from the specified owning sequence or collection.
		/// </summary>
		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			switch (owningFlid)
			{
				case 5076002:
					{
						// The Guid lists before and after are captured around the removal, so the
						// unit of work can record the change and undo it.
						var oldGuids = m_SlotAppsOS.ToGuidArray();
						((IFdoOwningSequenceInternal<IMoInflAffixSlotApp>)m_SlotAppsOS).RemoveOwnee((IMoInflAffixSlotApp)removee);
						((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5076002, oldGuids, m_SlotAppsOS.ToGuidArray());
					}
					break;
				default:
					base.RemoveOwnee(owningFlid, removee);
					break;
			}
		}

		/// <summary>
		/// Delete the object basics (by detaching all owning, pointers and the pointers to incoming references held by this object).
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			if (m_TemplateRA != null)
			{
				//zap references only, cannot have owned atomics (or sequences)
				SetTemplateRA(null, true);
				m_TemplateRA = null;
			}
			if (m_SlotAppsOS != null)
			{
				((IFdoClearForDelete)m_SlotAppsOS).Clear(true);
				m_SlotAppsOS = null;
			}
			base.DeleteObjectBasics();
		}

		/// <summary>
		/// Clear references to me from any objects I refer to.
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// Only the template reference has an incoming reference to clear. The slot apps are
			// owned, not referenced, so they are not handled here.
			if (m_TemplateRA is ICmObjectInternal)
				((ICmObjectInternal)m_TemplateRA).RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Put this object back into any objects I refer to, in case an abort trashed my ref counts on them.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_TemplateRA != null)
			{
				if (m_TemplateRA is ICmObjectId)
					m_TemplateRA = (IMoInflAffixTemplate)ConvertIdToObject((ICmObjectId)m_TemplateRA);
				((ICmObjectInternal)m_TemplateRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Remove one object from the list of references to other objects.
		/// </summary>
		internal override void RemoveAReferenceCore(ICmObject target)
		{
			Debug.Assert(target != null, "Can't remove a reference to a null target object.");
			// Only the template is checked, because it is the one reference property. The owned
			// slot apps are removed through RemoveOwnee instead.
			if (m_TemplateRA == target)
			{
				TemplateRA = null;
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
			if (m_TemplateRA == target)
			{
				// The cast throws if the replacement is not a MoInflAffixTemplate.
				TemplateRA = (MoInflAffixTemplate)replacement;
				return;
			}
			base.ReplaceAReferenceCore(target, replacement);
		}

		/// <summary>
		/// Add all the CmObjects 'pointed at' by this one to the argument collector.
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// Only the referenced template is collected here; the owned slot apps are not
			// referenced objects and are not added.
			if (TemplateRA != null)
				collector.Add(TemplateRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
	}
}
