/*
 * Holds one division's settings (two boolean flags, a start option and a column count) and owns at
 * most one IPubPageLayout and one IPubHFSet. Each public setter does nothing for an unchanged
 * value; otherwise it stores the value and reports the field id with the old and new values to the
 * unit-of-work service. The flid-keyed get and set overrides dispatch on the same ids, 43001 to
 * 43006, and pass any other id to the base class. After loading, the owned fields may hold object
 * ids, which are turned into live objects under SyncRoot when first needed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.Utils;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	[ModelClass(43, "IPubDivision")]
	internal class PubDivision : CmObject, IPubDivision
	{
		private bool m_DifferentFirstHF;
		private bool m_DifferentEvenHF;
		/// <summary>
		/// Stored as a plain int. The StartAt property casts it to and from DivisionStartOption,
		/// and the int-keyed accessors read and write it directly.
		/// </summary>
		private int m_StartAt;
		/// <summary>
		/// Holds null, an ICmObjectId read from the data store, or the live IPubPageLayout. Code
		/// that reads this field directly must allow for all three.
		/// </summary>
		private object m_PageLayoutOA;
		private object m_HFSetOA;
		private int m_NumColumns;

		internal PubDivision()
		{
		}

		internal PubDivision(FdoCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus
		{
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		public override string ClassName
		{
			get { return "PubDivision"; }
		}

		/// <summary>
		/// 43 matches the ModelClass attribute and is the prefix of every field id below, for
		/// example 43004 for PageLayout.
		/// </summary>
		public override int ClassID
		{
			get { return 43; }
		}

		[ModelProperty(CellarPropertyType.Boolean, 43001, "bool")]
		public bool DifferentFirstHF
		{
			get { return m_DifferentFirstHF; }
			set
			{
				var oldValue = m_DifferentFirstHF;
				if (value == oldValue)
					return;
				m_DifferentFirstHF = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 43001, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Boolean, 43002, "bool")]
		public bool DifferentEvenHF
		{
			get { return m_DifferentEvenHF; }
			set
			{
				var oldValue = m_DifferentEvenHF;
				if (value == oldValue)
					return;
				m_DifferentEvenHF = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 43002, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 43003, "DivisionStartOption")]
		public DivisionStartOption StartAt
		{
			get { return (DivisionStartOption)m_StartAt; }
			set
			{
				var oldValue = (DivisionStartOption)m_StartAt;
				if (value == oldValue)
					return;
				m_StartAt = (int)value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 43003, (int)oldValue, (int)value);
			}
		}

		[ModelProperty(CellarPropertyType.OwningAtomic, 43004, "PubPageLayout")]
		public IPubPageLayout PageLayoutOA
		{
			get
			{
				lock (SyncRoot)
				{
					// The converted object is written back into the field, so each id is converted
					// at most once. Later reads find a live object and skip the conversion.
					if (m_PageLayoutOA is ICmObjectId)
						m_PageLayoutOA = (IPubPageLayout)ConvertIdToObject((ICmObjectId)m_PageLayoutOA);
				}
				return (IPubPageLayout)m_PageLayoutOA;
			}
			set { SetPageLayoutOA(value, false); }
		}

		/// <summary>
		/// forDeleteObj is true only when called from DeleteObjectBasics. It suppresses the
		/// modification record, but the old owned object is still deleted.
		/// </summary>
		private void SetPageLayoutOA(IPubPageLayout val, bool forDeleteObj)
		{
			// Reading through the property rather than the field makes sure a stored id is
			// converted before it is compared with val.
			var oldValue = PageLayoutOA;
			if (val == oldValue)
				return;
			var oldGuid = oldValue != null ? oldValue.Guid : Guid.Empty;
			var newGuid = Guid.Empty;
			if (val == null)
			{
				m_PageLayoutOA = null;
			}
			else
			{
				// A deleted object cannot be attached; this throws before any field or ownership
				// changes.
				if (val.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(string.Format("Using deleted object: {0}.", val.Guid));
				// A new, uninitialized object is initialized with this as owner in field 43004 at
				// index 0. An existing object is only moved under this owner.
				if (val.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					((ICmObjectInternal)val).InitializeNewCmObject(Cache, this, 43004, 0);
				else
					((ICmObjectInternal)val).SetOwner(this, 43004, 0);
				newGuid = val.Guid;
				m_PageLayoutOA = val;
			}
			// The modification is recorded by GUID, with Guid.Empty standing for no object.
			// Replacing A with B records (A.Guid, B.Guid), and clearing records (A.Guid,
			// Guid.Empty).
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 43004, oldGuid, newGuid);
			// The property owns its value, so the replaced object is deleted. This happens after
			// the new value is stored and the change is recorded.
			if (oldValue != null)
				((ICmObjectInternal)oldValue).DeleteObject();
		}

		[ModelProperty(CellarPropertyType.OwningAtomic, 43005, "PubHFSet")]
		public IPubHFSet HFSetOA
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_HFSetOA is ICmObjectId)
						m_HFSetOA = (IPubHFSet)ConvertIdToObject((ICmObjectId)m_HFSetOA);
				}
				return (IPubHFSet)m_HFSetOA;
			}
			set { SetHFSetOA(value, false); }
		}

		private void SetHFSetOA(IPubHFSet val, bool forDeleteObj)
		{
			// Same steps as SetPageLayoutOA, for field 43005.
			var oldValue = HFSetOA;
			if (val == oldValue)
				return;
			var oldGuid = oldValue != null ? oldValue.Guid : Guid.Empty;
			var newGuid = Guid.Empty;
			if (val == null)
			{
				m_HFSetOA = null;
			}
			else
			{
				if (val.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(string.Format("Using deleted object: {0}.", val.Guid));
				if (val.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					((ICmObjectInternal)val).InitializeNewCmObject(Cache, this, 43005, 0);
				else
					((ICmObjectInternal)val).SetOwner(this, 43005, 0);
				newGuid = val.Guid;
				m_HFSetOA = val;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 43005, oldGuid, newGuid);
			if (oldValue != null)
				((ICmObjectInternal)oldValue).DeleteObject();
		}

		[ModelProperty(CellarPropertyType.Integer, 43006, "int")]
		public int NumColumns
		{
			get { return m_NumColumns; }
			set
			{
				var oldValue = m_NumColumns;
				if (value == oldValue)
					return;
				m_NumColumns = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 43006, oldValue, value);
			}
		}

		/// <summary>
		/// Base data is written first, then the four value fields, then the two owned objects.
		/// </summary>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteOtherValueTypeData(writer, "DifferentFirstHF", m_DifferentFirstHF.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "DifferentEvenHF", m_DifferentEvenHF.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "StartAt", m_StartAt.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "NumColumns", m_NumColumns.ToString());
			ReadWriteServices.WriteAtomicObjectProperty(writer, "PageLayout", ObjectPropertyType.Owning, PageLayoutOA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "HFSet", ObjectPropertyType.Owning, HFSetOA);
		}

		/// <summary>
		/// Each element is optional, so a missing one leaves the field at its default of false, 0
		/// or null. Each element that is read is removed, so only the remaining elements reach the
		/// base class, which runs last.
		/// </summary>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			var objIdFactory = loadingServices.m_objIdFactory;
			var element = root.Element("DifferentFirstHF");
			if (element != null)
			{
				m_DifferentFirstHF = ReadWriteServices.LoadBoolean(element);
				element.Remove();
			}
			element = root.Element("DifferentEvenHF");
			if (element != null)
			{
				m_DifferentEvenHF = ReadWriteServices.LoadBoolean(element);
				element.Remove();
			}
			element = root.Element("StartAt");
			if (element != null)
			{
				m_StartAt = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("NumColumns");
			if (element != null)
			{
				m_NumColumns = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("PageLayout");
			if (element != null)
			{
				// Only the id from the objsur child is stored here. The property getter turns it
				// into the object on first access.
				m_PageLayoutOA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
				element.Remove();
			}
			element = root.Element("HFSet");
			if (element != null)
			{
				m_HFSetOA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
				element.Remove();
			}
			base.LoadFromDataStoreInternal(root, loadingServices);
		}

		/// <summary>
		/// Returns the owned object's hvo, or kNullHvo when the field is empty. The property is
		/// used for a non-null field so that a stored id is converted first.
		/// </summary>
		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 43004:
					lock (SyncRoot)
					{
						return m_PageLayoutOA == null ? FdoCache.kNullHvo : PageLayoutOA.Hvo;
					}
				case 43005:
					lock (SyncRoot)
					{
						return m_HFSetOA == null ? FdoCache.kNullHvo : HFSetOA.Hvo;
					}
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}

		/// <summary>
		/// With useAccessor true the value goes through the setter, which handles ownership, the
		/// modification record and deletion of the old object. With false only the field is
		/// overwritten, with none of those steps.
		/// </summary>
		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 43004:
					if (useAccessor)
						PageLayoutOA = (IPubPageLayout)newValue;
					else
						m_PageLayoutOA = (IPubPageLayout)newValue;
					break;
				case 43005:
					if (useAccessor)
						HFSetOA = (IPubHFSet)newValue;
					else
						m_HFSetOA = (IPubHFSet)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		protected override int GetIntegerValueInternal(int flid)
		{
			switch (flid)
			{
				case 43003:
					return m_StartAt;
				case 43006:
					return m_NumColumns;
			}
			return base.GetIntegerValueInternal(flid);
		}

		/// <summary>
		/// Same split as the object overload. On the direct path, StartAt takes the int as given.
		/// </summary>
		protected override void SetPropertyInternal(int flid, int newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 43003:
					if (useAccessor)
						StartAt = (DivisionStartOption)newValue;
					else
						m_StartAt = newValue;
					return;
				case 43006:
					if (useAccessor)
						NumColumns = newValue;
					else
						m_NumColumns = newValue;
					return;
			}
			base.SetPropertyInternal(flid, newValue, useAccessor);
		}

		protected override bool GetBoolPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 43001:
					return m_DifferentFirstHF;
				case 43002:
					return m_DifferentEvenHF;
				default:
					return base.GetBoolPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 43001:
					if (useAccessor)
						DifferentFirstHF = newValue;
					else
						m_DifferentFirstHF = newValue;
					break;
				case 43002:
					if (useAccessor)
						DifferentEvenHF = newValue;
					else
						m_DifferentEvenHF = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Detaches the owned object without deleting it. The field is cleared, side effects are
		/// raised for the removal, and the change is recorded as the removee's GUID going to
		/// Guid.Empty.
		/// </summary>
		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			switch (owningFlid)
			{
				case 43004:
					m_PageLayoutOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee, 43004, -2, true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 43004, removee.Guid, Guid.Empty);
					break;
				case 43005:
					m_HFSetOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee, 43005, -2, true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 43005, removee.Guid, Guid.Empty);
					break;
				default:
					base.RemoveOwnee(owningFlid, removee);
					break;
			}
		}

		/// <summary>
		/// Owned objects are deleted before the base class deletes this object. Passing true skips
		/// the modification record, and the field is set to null again afterwards.
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			if (m_PageLayoutOA != null)
			{
				SetPageLayoutOA(null, true);
				m_PageLayoutOA = null;
			}
			if (m_HFSetOA != null)
			{
				SetHFSetOA(null, true);
				m_HFSetOA = null;
			}
			base.DeleteObjectBasics();
		}

		/// <summary>
		/// The as cast skips null and any value that is not an ICmObjectInternal. Only owned
		/// objects held as such objects have this object removed from their incoming references.
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			var pageLayout = m_PageLayoutOA as ICmObjectInternal;
			if (pageLayout != null)
				pageLayout.RemoveIncomingRef(this);
			var hfSet = m_HFSetOA as ICmObjectInternal;
			if (hfSet != null)
				hfSet.RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_PageLayoutOA != null)
			{
				// An owned object is only turned from its id into the live object; its owner adds no
				// incoming reference to it.
				if (m_PageLayoutOA is ICmObjectId)
					m_PageLayoutOA = (IPubPageLayout)ConvertIdToObject((ICmObjectId)m_PageLayoutOA);
			}
			if (m_HFSetOA != null)
			{
				if (m_HFSetOA is ICmObjectId)
					m_HFSetOA = (IPubHFSet)ConvertIdToObject((ICmObjectId)m_HFSetOA);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}
	}
}
