using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Runtime.InteropServices;

using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.CoreImpl;
using SOLTATRO.Utils;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region PhPhonRuleFeat
	[ModelClass(5132, "IPhPhonRuleFeat")]
	internal class PhPhonRuleFeat : CmPossibility, IPhPhonRuleFeat
	{
		private object m_ItemRA;

		#region Constructors
		/// <summary>
		/// Constructor to support Reflection object creation.
		/// </summary>
		internal PhPhonRuleFeat()
			: base()
		{
		}

		/// <summary>
		/// Constructor for FDO internal use only.
		/// </summary>
		internal PhPhonRuleFeat(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}
		#endregion // Constructors

		#region XmlWrite
		public override ClassOwnershipStatus OwnershipStatus
		{
			get
			{
				return ClassOwnershipStatus.kOwnerRequired;
			}
		}

		public override string ClassName
		{
			get
			{
				return "PhPhonRuleFeat";
			}
		}

		public override int ClassID
		{
			get { return 5132; }
		}

		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			// Written as a reference, so saving records only a link to the target, not the target
			// itself.
			ReadWriteServices.WriteAtomicObjectProperty(writer, "Item", ObjectPropertyType.Reference, ItemRA);
		}
		#endregion // XmlWrite

		#region XmlRead
		/// <summary>
		/// Initialize class from a chunk of XML stored in the data store.
		/// </summary>
		/// <param name="root">the xml element containing the base information</param>
		/// <param name="loadingServices">the loading services to use.</param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			ICmObjectIdFactory objFactory = loadingServices.m_objIdFactory;
			XElement propElement;
			propElement = root.Element("Item");
			if (propElement != null)
			{
				// The field may hold an id rather than an object until first read; ItemRA and
				// RestoreIncomingRefsOnOutgoingRefsInternal convert it on demand.
				this.m_ItemRA = ReadWriteServices.LoadAtomicObjectProperty(propElement.Element("objsur"), objFactory);
				// The Item element is removed before the base load runs, so the base class never
				// sees it.
				propElement.Remove();
			}
			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		#endregion //XmlRead

		#region Basic
		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5132001:
					// Reads the field under SyncRoot; 5132001 is the flid declared for ItemRA.
					lock (SyncRoot)
						return m_ItemRA == null ? FdoCache.kNullHvo : this.ItemRA.Hvo;
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5132001:
					// Without the accessor the field is set directly, so no state checks, undo
					// registration or reference-count updates happen.
					if (useAccessor)
						this.ItemRA = newValue;
					else
						m_ItemRA = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		#endregion // Basic

		#region Delete related methods (and things closely related to deleting)

		/// <summary>
		/// Delete any (allowed) relationships of this object, and then delete yourself.
		/// Note that object association attributes testing IsExternalProperty may not
		/// be deleted using this method.  To delete those references, one must explicitly
		/// remove the reference.
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			if (m_ItemRA != null)
			{
				// Passing true clears the target's incoming count without registering an undoable
				// modification for the deleted object.
				SetItemRA(null, true);
				m_ItemRA = null;
			}
			base.DeleteObjectBasics();
		}

		/// <summary>
		/// For all outgoing references of the object, remove the incoming reference refering to this object.
		/// Only needed for outgoing references contained in sets.  Those are not covered in the delete process  (DeleteObjectBasics).
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			ICmObjectInternal objInterTemp;
			// The field may still be an id rather than an object; the as-cast then yields null and
			// no count is removed.
			objInterTemp = m_ItemRA as ICmObjectInternal;
			if (objInterTemp != null)
				objInterTemp.RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// For restored objects, make reference counts work, etc.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_ItemRA != null)
			{
				// A restored object may still hold an unresolved id; it must become an object
				// before AddIncomingRef can be called on it.
				if (m_ItemRA is ICmObjectId)
					m_ItemRA = this.ConvertIdToObject((ICmObjectId)m_ItemRA); //Conversion of Id to object!
				((ICmObjectInternal)m_ItemRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}
		#endregion

		#region Reference removal/replacement related methods
		/// <summary>
		/// Remove an outgoing reference to a particular target. Note that the target may contain
		/// (or may be) a strong reference property relationship (external properties cannot, as per FDO rules).
		/// </summary>
		/// <param name="target">object whose reference is to be removed.</param>
		internal override void RemoveAReferenceCore(ICmObject target)
		{
			// Clearing through ItemRA goes via SetItemRA, so the removal is recorded for undo and
			// the target's count drops.
			if (m_ItemRA == target)
			{
				this.ItemRA = null;
			}
			else
			{
				base.RemoveAReferenceCore(target);
			}
		}

		/// <summary>
		/// Replace an outgoing reference to a particular target with a new one.
		/// Note that the target may contain
		/// (or may be) a strong reference property relationship (external properties cannot, as per FDO rules).
		/// </summary>
		/// <param name="target">object whose reference is to be removed.</param>
		/// <param name="replacement">The object that the target is to be replaced with.</param>
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			if (m_ItemRA == target)
			{
				// The cast throws if replacement is not null and not a CmObject.
				ItemRA = (CmObject)replacement;
			}
			else
			{
				base.ReplaceAReferenceCore(target, replacement);
			}
		}
		#endregion
		#region Misc internal methods
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// A stored id is resolved here before being added to the collector.
			if (this.ItemRA != null)
				collector.Add(this.ItemRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
		#endregion

		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5132001, "CmObject")]
		public ICmObject ItemRA
		{
			get
			{
				lock (SyncRoot)
				{
					// An id loaded from XML is resolved under the lock and cached, so later reads
					// return the object directly.
					if (this.m_ItemRA is ICmObjectId)
						this.m_ItemRA = ConvertIdToAtomicRef((ICmObjectId)this.m_ItemRA);
					return (ICmObject)this.m_ItemRA;
				}
			}
			set
			{
				SetItemRA(value, false);
			}
		}

		private void SetItemRA(ICmObject objNew, bool forDeleteObj)
		{
			ICmObject objOld = this.ItemRA;
			// Reading through ItemRA first turns a stored id into the real object, so the equality
			// test below compares objects, never an id with an object.
				// Skip out if new and old are the same (including if they're both null).
			if (objNew == objOld)
				return;

			// Old and new guids are what the unit of work records for undo; an empty guid stands
			// for "no target" on either side.
			Guid guidOld = (objOld != null) ? objOld.Guid : Guid.Empty;	// Just in case ;-)
			Guid guidNew = Guid.Empty;

			if (objNew == null)
			{
				this.m_ItemRA = null;
			}
			else
			{
				// Do some state checks, as per the cmObject.cs StateError() notes, in case the callers have issues.
				if (objNew.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException($"Using deleted object: {objNew.Guid}.");
				if (objNew.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					throw new FDOObjectUninitializedException($"Using unowned object in reference property: {objNew.Guid}.");
				guidNew = objNew.Guid;
				this.m_ItemRA = objNew;
			}

			// Tell UOW about the Set being used.  This will prepare to undo the action, too!
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5132001, guidOld, guidNew);
			// Tell objOld that it just lost an outgoing reference.
			if (objOld != null)
			((ICmObjectInternal)objOld).RemoveIncomingRef(this);
			// Tell objNew that it just got an outgoing reference, too!
			if (objNew != null)
			((ICmObjectInternal)objNew).AddIncomingRef(this);
		}
	}
	#endregion // PhPhonRuleFeat
}
