/*
 * Stores one compound-rule application as three single-valued references: two to stem allomorphs
 * and one to an affix allomorph. Each field holds null, an ICmObjectId read from stored XML, or
 * the resolved object, and each getter swaps an id for its object on first read. Each setter
 * checks the new target, records the change with the unit-of-work service, and moves this object's
 * incoming-reference entry from the old target to the new one. Deleting, removing or replacing a
 * reference goes through those setters, so each target's back-pointers stay in step with the
 * fields. Saving writes the three properties after the base class's, and loading reads them before
 * passing what is left to the base class.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SOLTATRO.Utils;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.FDO;
using SOLTATRO.FieldWorks.FDO.DomainImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region MoCompoundRuleApp
	[ModelClass(5073, "IMoCompoundRuleApp")]
	internal class MoCompoundRuleApp : MoDerivTrace, IMoCompoundRuleApp
	{
		/// <summary>
		/// These fields are typed object because they hold either an ICmObjectId (after loading) or
		/// the resolved target, with null meaning no reference.
		/// </summary>
		private object m_LeftFormRA;
		private object m_RightFormRA;
		private object m_LinkerRA;

		#region Constructors

		/// <summary>
		/// Needed for reflection during CreateFromPrototype process.
		/// </summary>
		internal MoCompoundRuleApp()
			: base()
		{
		}

		internal MoCompoundRuleApp(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}
		#endregion // Constructors

		#region ICmObject required properties

		/// <summary>
		/// Get the ownership status of the class.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus
		{
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		#region Other methods
		/// <summary>
		/// Gets the class name from the model.
		/// </summary>
		public override string ClassName
		{
			get { return "MoCompoundRuleApp"; }
		}

		/// <summary>
		/// Gets the class ID from the model.
		/// </summary>
		public override int ClassID
		{
			get { return 5073; }
		}
		#endregion // Other methods
		#endregion // ICmObject required properties

		#region Properties

		#region LeftFormRA
		// Generated.

		/// <summary>
		/// retrieve the corresponding reference attribute object
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5073001, "MoStemAllomorph")]
		public IMoStemAllomorph LeftFormRA
		{
			get
			{
				// The lock ensures only one thread replaces the id with its object; the field
				// keeps the resolved object, so later reads skip the conversion.
				lock (SyncRoot)
				{
					ICmObjectId id = m_LeftFormRA as ICmObjectId;
					if (id != null)
						m_LeftFormRA = ConvertIdToAtomicRef(id);
				}
				return m_LeftFormRA as IMoStemAllomorph;
			}
			set
			{
				SetLeftFormRA(value, false);
			}
		}

		/// <summary>
		/// Actual "really do it" method of setter for LeftFormRA
		/// </summary>
		private void SetLeftFormRA(IMoStemAllomorph val, bool forDeleteObj)
		{
			// Reading through the getter resolves a pending id first. Otherwise an id would never
			// equal the incoming object, and a no-op assignment would register a change.
			var oldVal = LeftFormRA;
			// This is reference equality, so setting the same object again, or null over null,
			// registers nothing and leaves back-pointers alone.
			if (val == oldVal)
			{
				return; // no change
			}
				// Guid.Empty stands for "no object" in the change record, so clearing a reference
				// records the target's guid followed by Guid.Empty.
				Guid oldGuid = oldVal == null ? Guid.Empty : oldVal.Guid;
				Guid newGuid = Guid.Empty;
				if (val == null)
				{
				}
				else
				{
					// A reference property refuses a target whose Hvo marks it deleted or
					// uninitialized; it throws before any field or back-pointer changes.
					if (val.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
						throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", val.Guid));
					if (val.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
						throw new FDOObjectUninitializedException(
						String.Format("Using unowned object in reference property: {0}.", val.Guid));
					newGuid = val.Guid;
				}
				// The field is assigned only after both checks pass, so an exception leaves the
				// old value in place.
				m_LeftFormRA = val;
				// DeleteObjectBasics passes forDeleteObj true, so clearing during deletion is not
				// registered as an edit; 5073001 matches the flid in the ModelProperty attribute.
				if (!forDeleteObj)
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5073001,
						oldGuid, newGuid);
				// The old target drops this object from its incoming references and the new target
				// gains it, so each target's back-pointer set matches this field.
				if (oldVal != null)
				{
					((ICmObjectInternal)oldVal).RemoveIncomingRef(this);
				}
				if (val != null)
				{
					((ICmObjectInternal)val).AddIncomingRef(this);
				}
		}
		#endregion LeftFormRA
		#region RightFormRA
		// Generated.

		/// <summary>
		/// retrieve the corresponding reference attribute object
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5073002, "MoStemAllomorph")]
		public IMoStemAllomorph RightFormRA
		{
			get
			{
				lock (SyncRoot)
				{
					ICmObjectId id = m_RightFormRA as ICmObjectId;
					if (id != null)
						m_RightFormRA = ConvertIdToAtomicRef(id);
				}
				return m_RightFormRA as IMoStemAllomorph;
			}
			set
			{
				SetRightFormRA(value, false);
			}
		}

		/// <summary>
		/// Actual "really do it" method of setter for RightFormRA
		/// </summary>
		private void SetRightFormRA(IMoStemAllomorph val, bool forDeleteObj)
		{
			// Same steps as SetLeftFormRA, recorded under flid 5073002.
			var oldVal = RightFormRA;
			if (val == oldVal)
			{
				return; // no change
			}
				Guid oldGuid = oldVal == null ? Guid.Empty : oldVal.Guid;
				Guid newGuid = Guid.Empty;
				if (val == null)
				{
				}
				else
				{
					if (val.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
						throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", val.Guid));
					if (val.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
						throw new FDOObjectUninitializedException(
						String.Format("Using unowned object in reference property: {0}.", val.Guid));
					newGuid = val.Guid;
				}
				m_RightFormRA = val;
				if (!forDeleteObj)
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5073002,
						oldGuid, newGuid);
				if (oldVal != null)
				{
					((ICmObjectInternal)oldVal).RemoveIncomingRef(this);
				}
				if (val != null)
				{
					((ICmObjectInternal)val).AddIncomingRef(this);
				}
		}
		#endregion RightFormRA
		#region LinkerRA
		// Generated.

		/// <summary>
		/// retrieve the corresponding reference attribute object
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5073003, "MoAffixAllomorph")]
		public IMoAffixAllomorph LinkerRA
		{
			get
			{
				lock (SyncRoot)
				{
					ICmObjectId id = m_LinkerRA as ICmObjectId;
					if (id != null)
						m_LinkerRA = ConvertIdToAtomicRef(id);
				}
				return m_LinkerRA as IMoAffixAllomorph;
			}
			set
			{
				SetLinkerRA(value, false);
			}
		}

		/// <summary>
		/// Actual "really do it" method of setter for LinkerRA
		/// </summary>
		private void SetLinkerRA(IMoAffixAllomorph val, bool forDeleteObj)
		{
			// Same steps as SetLeftFormRA for an affix allomorph, recorded under flid 5073003.
			var oldVal = LinkerRA;
			if (val == oldVal)
			{
				return; // no change
			}
				Guid oldGuid = oldVal == null ? Guid.Empty : oldVal.Guid;
				Guid newGuid = Guid.Empty;
				if (val == null)
				{
				}
				else
				{
					if (val.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
						throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", val.Guid));
					if (val.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
						throw new FDOObjectUninitializedException(
						String.Format("Using unowned object in reference property: {0}.", val.Guid));
					newGuid = val.Guid;
				}
				m_LinkerRA = val;
				if (!forDeleteObj)
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5073003,
						oldGuid, newGuid);
				if (oldVal != null)
				{
					((ICmObjectInternal)oldVal).RemoveIncomingRef(this);
				}
				if (val != null)
				{
					((ICmObjectInternal)val).AddIncomingRef(this);
				}
		}
		#endregion LinkerRA

		#endregion Properties

		#region Other methods

		#region XML Data Persistence
		/// <summary>
		/// Override to add own m_ properties to output.
		/// </summary>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			// The base properties are written first. The element names written here must match the
			// names LoadFromDataStoreInternal looks for.
			base.ToXMLStringInternal(writer);

			ReadWriteServices.WriteAtomicObjectProperty(writer, "LeftForm", ObjectPropertyType.Reference, LeftFormRA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "RightForm", ObjectPropertyType.Reference, RightFormRA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "Linker", ObjectPropertyType.Reference, LinkerRA);
		}

		/// <summary>
		/// Loads own m_ properties from root XElement.
		/// </summary>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			ICmObjectIdFactory objIdFactory = loadingServices.m_objIdFactory;

			// Each element that is present is read from its objsur child as an id, not as an
			// object, and the getter resolves it later. An absent element leaves the field null.
			var element = root.Element("LeftForm");
			if (element != null)
			{
				m_LeftFormRA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
				// Removing each handled element leaves only unread elements in root for the base
				// class, which is called last.
				element.Remove();
			}
			element = root.Element("RightForm");
			if (element != null)
			{
				m_RightFormRA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
				element.Remove();
			}
			element = root.Element("Linker");
			if (element != null)
			{
				m_LinkerRA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
				element.Remove();
			}

			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		#endregion // XML Data Persistence

		#region Other methods

		/// <summary>
		/// Get the object property, given the flid
		/// </summary>
		/// <param name="flid">The flid.</param>
		/// <returns>The ID of the object.</returns>
		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5073001:
					lock (SyncRoot)
					{
						// Testing the raw field first returns kNullHvo for an empty property
						// without resolving anything. The getter's own lock on SyncRoot is
						// re-entrant here, so calling it inside this lock does not block.
						return (m_LeftFormRA == null) ? FdoCache.kNullHvo : LeftFormRA.Hvo;
					}
				case 5073002:
					lock (SyncRoot)
					{
						return (m_RightFormRA == null) ? FdoCache.kNullHvo : RightFormRA.Hvo;
					}

				case 5073003:
					lock (SyncRoot)
					{
						return (m_LinkerRA == null) ? FdoCache.kNullHvo : LinkerRA.Hvo;
					}

				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}

		/// <summary>
		/// Set the value of the given property.
		/// </summary>
		/// <param name="flid">The flid of the property</param>
		/// <param name="newValue">The new value of the property</param>
		/// <param name="useAccessor">Use the accessor</param>
		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5073001:  // MoCompoundRuleApp.LeftFormRA
					// When useAccessor is true, the setter runs with its checks, change
					// registration and back-pointer updates. When it is false, the field is
					// written directly and all of those are skipped. A newValue of the wrong type
					// throws InvalidCastException.
					if (useAccessor)
						LeftFormRA = (newValue == null) ? null : (IMoStemAllomorph)newValue;
					else
						m_LeftFormRA = (newValue == null) ? null : (IMoStemAllomorph)newValue;
					break;

				case 5073002:  // MoCompoundRuleApp.RightFormRA
					if (useAccessor)
						RightFormRA = (newValue == null) ? null : (IMoStemAllomorph)newValue;
					else
						m_RightFormRA = (newValue == null) ? null : (IMoStemAllomorph)newValue;
					break;

				case 5073003:  // MoCompoundRuleApp.LinkerRA
					if (useAccessor)
						LinkerRA = (newValue == null) ? null : (IMoAffixAllomorph)newValue;
					else
						m_LinkerRA = (newValue == null) ? null : (IMoAffixAllomorph)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		#endregion

		#region Delete object method.

		/// <summary>
		/// Delete the main object and all dependants.
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			// Each reference that is set is cleared through its setter with forDeleteObj true, so
			// the target loses its back-pointer without an edit being registered. The base cleanup
			// runs after all three.
			if (m_LeftFormRA != null)
			{

				SetLeftFormRA(null, true);
				m_LeftFormRA = null;
			}
			if (m_RightFormRA != null)
			{

				SetRightFormRA(null, true);
				m_RightFormRA = null;
			}
			if (m_LinkerRA != null)
			{

				SetLinkerRA(null, true);
				m_LinkerRA = null;
			}
			base.DeleteObjectBasics();
		}
		#endregion Delete object method.
		#region Update incoming refs methods

		/// <summary>
		/// Tell any objects that refer to this one to forget about it.
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// The is test skips null fields and fields still holding an ICmObjectId, so no id is
			// resolved here.
			if (m_LeftFormRA is ICmObjectInternal)
			{
				((ICmObjectInternal)m_LeftFormRA).RemoveIncomingRef(this);
			}
			if (m_RightFormRA is ICmObjectInternal)
			{
				((ICmObjectInternal)m_RightFormRA).RemoveIncomingRef(this);
			}
			if (m_LinkerRA is ICmObjectInternal)
			{
				((ICmObjectInternal)m_LinkerRA).RemoveIncomingRef(this);
			}
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Restore the incoming ref pointers for the 'outgoing' references.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			// Any pending id is resolved with ConvertIdToObject and the object is kept in the
			// field before this object is re-added as an incoming reference.
			if (m_LeftFormRA != null)
			{
				if (m_LeftFormRA is ICmObjectId)
					m_LeftFormRA = (IMoStemAllomorph)ConvertIdToObject((ICmObjectId)m_LeftFormRA);
				((ICmObjectInternal)m_LeftFormRA).AddIncomingRef(this);
			}
			if (m_RightFormRA != null)
			{
				if (m_RightFormRA is ICmObjectId)
					m_RightFormRA = (IMoStemAllomorph)ConvertIdToObject((ICmObjectId)m_RightFormRA);
				((ICmObjectInternal)m_RightFormRA).AddIncomingRef(this);
			}
			if (m_LinkerRA != null)
			{
				if (m_LinkerRA is ICmObjectId)
					m_LinkerRA = (IMoAffixAllomorph)ConvertIdToObject((ICmObjectId)m_LinkerRA);
				((ICmObjectInternal)m_LinkerRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}
		#endregion Update incoming refs methods

		#region Other virtual methods

		internal override void RemoveAReferenceCore(ICmObject target)
		{
			// The raw field is compared by reference, so a field still holding an id never
			// matches. Only the first matching property is cleared by each call, and it is cleared
			// through the setter so the change is registered.
			if (m_LeftFormRA == target)
			{
				LeftFormRA = null;
				return;
			}
			if (m_RightFormRA == target)
			{
				RightFormRA = null;
				return;
			}
			if (m_LinkerRA == target)
			{
				LinkerRA = null;
				return;
			}
			base.RemoveAReferenceCore(target);
		}

		/// <summary>
		/// Replace a reference of this object with another object.
		/// </summary>
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			if (m_LeftFormRA == target)
			{
				// The cast is to the concrete MoStemAllomorph, so a replacement of another type
				// throws; a null replacement passes the cast and clears the reference.
				LeftFormRA = (MoStemAllomorph)replacement;
				return;
			}
			if (m_RightFormRA == target)
			{
				RightFormRA = (MoStemAllomorph)replacement;
				return;
			}
			if (m_LinkerRA == target)
			{
				LinkerRA = (MoAffixAllomorph)replacement;
				return;
			}
			base.ReplaceAReferenceCore(target, replacement);
		}

		/// <summary>
		/// Collect all of the references from this object.
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// Reading through the getters resolves pending ids. Each non-null target is added once
			// per property, and duplicates across properties are not filtered.
			if (LeftFormRA != null)
				collector.Add(LeftFormRA);
			if (RightFormRA != null)
				collector.Add(RightFormRA);
			if (LinkerRA != null)
				collector.Add(LinkerRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
		#endregion Other virtual methods

		#endregion Other methods

	}
	#endregion // MoCompoundRuleApp

}
