/*
 * Stores one derivational affix application: references to an affix allomorph and to a
 * derivational affix MSA, plus one owned output MSA. All three fields hold null, an ICmObjectId
 * from loading, or the resolved object, and each getter resolves an id on first read. The two
 * reference setters record the change and move incoming-reference back-pointers. The owning setter
 * instead makes this object the new value's owner, and it deletes the value it replaces. Removal,
 * replacement and collection of references check only the two reference properties; RemoveOwnee
 * handles the owned object when it is taken out through ownership.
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
	#region MoDerivAffApp
	[ModelClass(5074, "IMoDerivAffApp")]
	internal class MoDerivAffApp : MoDerivTrace, IMoDerivAffApp
	{
		/// <summary>
		/// This holds null, an ICmObjectId after loading, or the resolved affix allomorph.
		/// </summary>
		private object m_AffixFormRA;
		private object m_AffixMsaRA;
		/// <summary>
		/// This holds the owned output MSA or its id. Its getter resolves with ConvertIdToObject
		/// rather than ConvertIdToAtomicRef.
		/// </summary>
		private object m_OutputMsaOA;

		#region Constructors

		/// <summary>
		/// Needed for reflection during CreateFromPrototype process.
		/// </summary>
		internal MoDerivAffApp()
			: base()
		{
		}

		internal MoDerivAffApp(FdoCache cache, int hvo, Guid guid)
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
			get { return "MoDerivAffApp"; }
		}

		/// <summary>
		/// Gets the class ID from the model.
		/// </summary>
		public override int ClassID
		{
			get { return 5074; }
		}
		#endregion // Other methods
		#endregion // ICmObject required properties

		#region Properties

		#region AffixFormRA
		// Generated.

		/// <summary>
		/// retrieve the corresponding reference attribute object
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5074001, "MoAffixAllomorph")]
		public IMoAffixAllomorph AffixFormRA
		{
			get
			{
				lock (SyncRoot)
				{
					ICmObjectId id = m_AffixFormRA as ICmObjectId;
					if (id != null)
						m_AffixFormRA = ConvertIdToAtomicRef(id);
				}
				return m_AffixFormRA as IMoAffixAllomorph;
			}
			set
			{
				SetAffixFormRA(value, false);
			}
		}

		/// <summary>
		/// Actual "really do it" method of setter for AffixFormRA
		/// </summary>
		private void SetAffixFormRA(IMoAffixAllomorph val, bool forDeleteObj)
		{
			// Reading through the getter resolves a pending id, so an equal target returns before
			// anything is registered or changed.
			var oldVal = AffixFormRA;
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
					// A target whose Hvo marks it deleted or uninitialized is rejected before the
					// field changes, so a failed set leaves the old reference and its back-pointer
					// intact.
					if (val.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
						throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", val.Guid));
					if (val.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
						throw new FDOObjectUninitializedException(
						String.Format("Using unowned object in reference property: {0}.", val.Guid));
					newGuid = val.Guid;
				}
				m_AffixFormRA = val;
				// During deletion, with forDeleteObj true, no change is registered; otherwise the
				// old and new guids are recorded under flid 5074001.
				if (!forDeleteObj)
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5074001,
						oldGuid, newGuid);
				// Moving the back-pointer from the old target to the new one keeps each target's
				// incoming-reference set equal to the objects that point at it.
				if (oldVal != null)
				{
					((ICmObjectInternal)oldVal).RemoveIncomingRef(this);
				}
				if (val != null)
				{
					((ICmObjectInternal)val).AddIncomingRef(this);
				}
		}
		#endregion AffixFormRA
		#region AffixMsaRA
		// Generated.

		/// <summary>
		/// retrieve the corresponding reference attribute object
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5074002, "MoDerivAffMsa")]
		public IMoDerivAffMsa AffixMsaRA
		{
			get
			{
				lock (SyncRoot)
				{
					ICmObjectId id = m_AffixMsaRA as ICmObjectId;
					if (id != null)
						m_AffixMsaRA = ConvertIdToAtomicRef(id);
				}
				return m_AffixMsaRA as IMoDerivAffMsa;
			}
			set
			{
				SetAffixMsaRA(value, false);
			}
		}

		/// <summary>
		/// Actual "really do it" method of setter for AffixMsaRA
		/// </summary>
		private void SetAffixMsaRA(IMoDerivAffMsa val, bool forDeleteObj)
		{
			// Same steps as SetAffixFormRA for a derivational affix MSA, recorded under flid
			// 5074002.
			var oldVal = AffixMsaRA;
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
				m_AffixMsaRA = val;
				if (!forDeleteObj)
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5074002,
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
		#endregion AffixMsaRA
		#region OutputMsaOA
		// Generated.

		/// <summary>
		/// retrieve the corresponding reference attribute object
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningAtomic, 5074003, "MoDerivStepMsa")]
		public IMoDerivStepMsa OutputMsaOA
		{
			get
			{
				lock (SyncRoot)
				{
					ICmObjectId id = m_OutputMsaOA as ICmObjectId;
					if (id != null)
						m_OutputMsaOA = ConvertIdToObject(id);
				}
				return m_OutputMsaOA as IMoDerivStepMsa;
			}
			set
			{
				SetOutputMsaOA(value, false);
			}
		}

		/// <summary>
		/// Actual "really do it" method of setter for OutputMsaOA
		/// </summary>
		private void SetOutputMsaOA(IMoDerivStepMsa val, bool forDeleteObj)
		{
			// Because the getter is called here, a pending id is resolved, so the object being
			// replaced is a real object that can be deleted below.
			var oldVal = OutputMsaOA;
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
					// Unlike the reference setters, an uninitialized object is accepted here. It
					// is initialized as owned by this object under flid 5074003 at index 0, and an
					// existing object is instead re-owned by SetOwner.
					if (val.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
						((ICmObjectInternal)val).InitializeNewCmObject(Cache, this, 5074003, 0);
					else
						((ICmObjectInternal)val).SetOwner(this, 5074003, 0);
					newGuid = val.Guid;
				}
				m_OutputMsaOA = val;
				// The owning property registers with RegisterObjectAsModified, not the Ref variant
				// that the two reference setters use.
				if (!forDeleteObj)
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5074003,
						oldGuid, newGuid);
				// The replaced owned object is deleted, so assigning null or a new value destroys
				// the current output MSA. No incoming-reference bookkeeping happens for this
				// property.
				if (oldVal != null)
				{
					((ICmObjectInternal)oldVal).DeleteObject();
				}
		}
		#endregion OutputMsaOA

		#endregion Properties

		#region Other methods

		#region XML Data Persistence
		/// <summary>
		/// Override to add own m_ properties to output.
		/// </summary>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);

			ReadWriteServices.WriteAtomicObjectProperty(writer, "AffixForm", ObjectPropertyType.Reference, AffixFormRA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "AffixMsa", ObjectPropertyType.Reference, AffixMsaRA);
			// OutputMsa is written as Owning, and the other two properties are written as
			// Reference.
			ReadWriteServices.WriteAtomicObjectProperty(writer, "OutputMsa", ObjectPropertyType.Owning, OutputMsaOA);
		}

		/// <summary>
		/// Loads own m_ properties from root XElement.
		/// </summary>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			ICmObjectIdFactory objIdFactory = loadingServices.m_objIdFactory;

			var element = root.Element("AffixForm");
			if (element != null)
			{
				m_AffixFormRA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
				element.Remove();
			}
			element = root.Element("AffixMsa");
			if (element != null)
			{
				m_AffixMsaRA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
				element.Remove();
			}
			element = root.Element("OutputMsa");
			if (element != null)
			{
				// The owned object is loaded as an id through the same call as the references and
				// is resolved by its getter later.
				m_OutputMsaOA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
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
				case 5074001:
					lock (SyncRoot)
					{
						return (m_AffixFormRA == null) ? FdoCache.kNullHvo : AffixFormRA.Hvo;
					}
				case 5074002:
					lock (SyncRoot)
					{
						return (m_AffixMsaRA == null) ? FdoCache.kNullHvo : AffixMsaRA.Hvo;
					}

				case 5074003:
					lock (SyncRoot)
					{
						return (m_OutputMsaOA == null) ? FdoCache.kNullHvo : OutputMsaOA.Hvo;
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
				case 5074001:  // MoDerivAffApp.AffixFormRA
					if (useAccessor)
						AffixFormRA = (newValue == null) ? null : (IMoAffixAllomorph)newValue;
					else
						m_AffixFormRA = (newValue == null) ? null : (IMoAffixAllomorph)newValue;
					break;

				case 5074002:  // MoDerivAffApp.AffixMsaRA
					if (useAccessor)
						AffixMsaRA = (newValue == null) ? null : (IMoDerivAffMsa)newValue;
					else
						m_AffixMsaRA = (newValue == null) ? null : (IMoDerivAffMsa)newValue;
					break;

				case 5074003:  // MoDerivAffApp.OutputMsaOA
					if (useAccessor)
						OutputMsaOA = (newValue == null) ? null : (IMoDerivStepMsa)newValue;
					else
						m_OutputMsaOA = (newValue == null) ? null : (IMoDerivStepMsa)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <param name="owningFlid">The owning flid of the removee.</param>
		/// <param name="removee">The atomic object to be removed.</param>
		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			switch (owningFlid)
			{
				// The field is cleared directly, not through SetOutputMsaOA, so the removee is not
				// deleted here. Its removal side effects run, and the change is registered as the
				// removee's guid followed by Guid.Empty.
				case 5074003:
					{
						m_OutputMsaOA = null;
					}
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee, 5074003, -2,
						true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5074003,
						removee.Guid, Guid.Empty);
					break;
				default:
					base.RemoveOwnee(owningFlid, removee);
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
			// Clearing through the setters with forDeleteObj true drops the two back-pointers
			// without registering edits.
			if (m_AffixFormRA != null)
			{

				SetAffixFormRA(null, true);
				m_AffixFormRA = null;
			}
			if (m_AffixMsaRA != null)
			{

				SetAffixMsaRA(null, true);
				m_AffixMsaRA = null;
			}
			if (m_OutputMsaOA != null)
			{

				// Clearing the owned output MSA through its setter deletes it, so deleting this
				// object also deletes what it owns.
				SetOutputMsaOA(null, true);
				m_OutputMsaOA = null;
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
			if (m_AffixFormRA is ICmObjectInternal)
			{
				((ICmObjectInternal)m_AffixFormRA).RemoveIncomingRef(this);
			}
			if (m_AffixMsaRA is ICmObjectInternal)
			{
				((ICmObjectInternal)m_AffixMsaRA).RemoveIncomingRef(this);
			}
			// The owned object is also told to drop this object as an incoming reference when it
			// has been resolved.
			if (m_OutputMsaOA is ICmObjectInternal)
			{
				((ICmObjectInternal)m_OutputMsaOA).RemoveIncomingRef(this);
			}
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Restore the incoming ref pointers for the 'outgoing' references.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_AffixFormRA != null)
			{
				if (m_AffixFormRA is ICmObjectId)
					m_AffixFormRA = (IMoAffixAllomorph)ConvertIdToObject((ICmObjectId)m_AffixFormRA);
				((ICmObjectInternal)m_AffixFormRA).AddIncomingRef(this);
			}
			if (m_AffixMsaRA != null)
			{
				if (m_AffixMsaRA is ICmObjectId)
					m_AffixMsaRA = (IMoDerivAffMsa)ConvertIdToObject((ICmObjectId)m_AffixMsaRA);
				((ICmObjectInternal)m_AffixMsaRA).AddIncomingRef(this);
			}
			// The owned object is resolved and kept, but unlike the two references it gets no
			// AddIncomingRef call.
			if (m_OutputMsaOA != null)
			{
				if (m_OutputMsaOA is ICmObjectId)
					m_OutputMsaOA = (IMoDerivStepMsa)ConvertIdToObject((ICmObjectId)m_OutputMsaOA);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}
		#endregion Update incoming refs methods

		#region Other virtual methods

		/// <summary>
		/// Only the two reference properties are checked; any other target, including the owned
		/// output MSA, falls through to the base class.
		/// </summary>
		internal override void RemoveAReferenceCore(ICmObject target)
		{
			if (m_AffixFormRA == target)
			{
				AffixFormRA = null;
				return;
			}
			// The first matching property is cleared through its setter and the method returns, so
			// a target held in both fields needs two calls.
			if (m_AffixMsaRA == target)
			{
				AffixMsaRA = null;
				return;
			}
			base.RemoveAReferenceCore(target);
		}

		/// <summary>
		/// Replace a reference of this object with another object.
		/// </summary>
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			if (m_AffixFormRA == target)
			{
				AffixFormRA = (MoAffixAllomorph)replacement;
				return;
			}
			if (m_AffixMsaRA == target)
			{
				// The cast is to the concrete MoDerivAffMsa, so a replacement of another type
				// throws; null passes the cast and clears the reference.
				AffixMsaRA = (MoDerivAffMsa)replacement;
				return;
			}
			base.ReplaceAReferenceCore(target, replacement);
		}

		/// <summary>
		/// Collect all of the references from this object.
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// Only the two reference targets are collected, and the owned output MSA is left out.
			// Reading through the getters resolves pending ids.
			if (AffixFormRA != null)
				collector.Add(AffixFormRA);
			if (AffixMsaRA != null)
				collector.Add(AffixMsaRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
		#endregion Other virtual methods

		#endregion Other methods

	}
	#endregion // MoDerivAffApp

}
