using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.FieldWorks.FDO.Infrastructure.Impl;
using SOLTATRO.FieldWorks.FDO;
using SOLTATRO.Utils;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region PhSimpleContextBdry
	/// <summary />
	[ModelClass(5085, "IPhSimpleContextBdry")]
	internal class PhSimpleContextBdry : PhSimpleContext, IPhSimpleContextBdry
	{
		/// <summary>
		/// Holds either an ICmObjectId (right after loading from XML) or the resolved
		/// IPhBdryMarker. Code that reads the field directly must allow for both forms.
		/// </summary>
		object m_FeatureStructureRA /*reference*/;
		#region CLI
		/// <summary />
		internal PhSimpleContextBdry()
			: base()
		{
		}
		/// <summary />
		internal PhSimpleContextBdry(FdoCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}
		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus {
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}
		/// <summary />
		public override string ClassName {
			get { return "PhSimpleContextBdry"; }
		}
		#endregion CLI

		#region Other methods
		/// <summary />
		public override int ClassID {
			  get {
					return 5085;
			  }
		}
		#endregion

		#region Properties
		#region Atomic object properties
		/// <summary>
		/// FeatureStructure: reference property
		///
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5085001, "PhBdryMarker")]
		public IPhBdryMarker FeatureStructureRA
		{
			get
			{
				lock (SyncRoot)
				{
					// After loading, the field may still hold an ICmObjectId rather than an
					// object. The first read turns it into the object and stores that back, under
					// SyncRoot, so later reads skip the conversion.
					if (m_FeatureStructureRA is ICmObjectId)
						m_FeatureStructureRA = (IPhBdryMarker)ConvertIdToAtomicRef((ICmObjectId)m_FeatureStructureRA);
				}
				return (IPhBdryMarker)m_FeatureStructureRA;
			}
			set
			{
				SetFeatureStructureRA(value, false);
			}
		}
		/// <summary>
		/// Sets the reference and keeps both ends consistent. When forDeleteObj is true, no
		/// modification is recorded with the unit of work, because the owning object is being
		/// deleted. The incoming references of the old and new targets are updated in both cases.
		/// </summary>
		private void SetFeatureStructureRA(IPhBdryMarker newRef, bool forDeleteObj)
		{
			IPhBdryMarker oldRef = FeatureStructureRA;
			// Setting the same value again does nothing. Nothing is registered and the incoming
			// references are left alone.
			if (newRef == oldRef)
				return;
			// Find old and new guids.
			Guid oldGuid = oldRef == null ? Guid.Empty : oldRef.Guid;
			Guid newGuid; // value changes below
			if (newRef == null)
			{
				m_FeatureStructureRA = null;
				newGuid = Guid.Empty;
			}
			else
			{
				// An Hvo of -2 marks a deleted object and -1 marks an object that is not yet
				// owned. Both are rejected before the field changes, so a throw leaves the old
				// reference in place.
				if (newRef.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", newRef.Guid));
				if (newRef.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					throw new FDOObjectUninitializedException(String.Format("Using unowned object in reference property: {0}.", newRef.Guid));
				newGuid = newRef.Guid;
				m_FeatureStructureRA = newRef;
			}
			// The change is registered only after the field holds its new value. The old and new
			// guids are recorded so the change can be undone, with Guid.Empty standing for null.
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5085001, oldGuid, newGuid);
			// Finish updating old ref.
			if (oldRef != null)
				((ICmObjectInternal)oldRef).RemoveIncomingRef(this);
			// Finish updating new ref.
			if (newRef != null)
				((ICmObjectInternal)newRef).AddIncomingRef(this);
		}
		#endregion // Atomic object properties
		#endregion
		#region Other methods
		/// <summary>
		/// Writes this class's properties to a backup file.
		/// </summary>
		/// <param name="writer">Output stream.</param>
		/// <remarks>
		/// Be sure to call the superclass's version, so it can write out its info, too.
		/// </remarks>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			// The base class writes its properties first, so this class's elements follow them in
			// the output.
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "FeatureStructure", ObjectPropertyType.Reference,
				FeatureStructureRA);
			// No vector properties to write.
		}

		/// <summary>
		/// Loads this class's properties from an input file.
		/// </summary>
		/// <param name="root">The root element.</param>
		/// <param name="loadingServices">Object that represents the service locator to use.</param>
		/// <remarks>
		/// Be sure to call the super class's version, so it can load its properties, too.
		/// </remarks>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices
			loadingServices)
		{
			var objIdFactory = loadingServices.m_objIdFactory;

			XElement tempProp;
			// Each property element is removed once it is read. The base loader called last then
			// sees only the elements it handles itself.
			tempProp = root.Element("FeatureStructure");
			if (tempProp != null)
			{
				// Only an id is stored here. The getter resolves it later, so the target does not
				// have to be loaded yet.
				m_FeatureStructureRA = ReadWriteServices.LoadAtomicObjectProperty(tempProp.Element("objsur"),
					objIdFactory);
				tempProp.Remove();
			}
			// No vector properties to load.
			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		/// <summary>
		/// This is called when a reference property is gotten (from outside),
		/// and the internal value is ICmObjectId; subclasses can use it to convert the value of the
		/// internal variable to the proper type of ICmObject
		/// (handles object prop, atomic prop, sequence prop, & collection prop).
		/// </summary>
		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5085001:
					lock (SyncRoot)
					{
						// The getter is used rather than the field so that a stored id is resolved
						// before Hvo is read. A null field gives kNullHvo.
						return m_FeatureStructureRA == null ? FdoCache.kNullHvo : FeatureStructureRA.Hvo;
					}
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}
		/// <summary>
		/// This is called from SetProperty when useAccessor == true, to set owner/reference info for that case.
		/// </summary>
		protected override void SetPropertyInternal(int flid,
			ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5085001: // reference property
					// With useAccessor false, the field is written directly. That skips the
					// deleted or unowned checks, the unit-of-work registration and the
					// incoming-reference bookkeeping.
					if (useAccessor)
						FeatureStructureRA = newValue == null ? null : (IPhBdryMarker)newValue;
					else
						m_FeatureStructureRA = newValue == null ? null : (IPhBdryMarker)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		/// <summary>
		/// Handles the goriness of deleting the object.
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			if (m_FeatureStructureRA != null)
			{
				// Passing true clears the incoming reference on the target without recording an
				// undoable change. The field is then cleared again as a direct assignment.
				SetFeatureStructureRA(null, true);
				m_FeatureStructureRA = null;
			}
			// Outgoing references are cleared before the base deletion runs.
			base.DeleteObjectBasics();
		}
		/// <summary>
		/// Clear incoming refs on any outgoing refs, for undo.
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// The type test skips an unresolved ICmObjectId, since only a loaded object carries
			// incoming references.
			if (m_FeatureStructureRA is ICmObjectInternal)
				((ICmObjectInternal)m_FeatureStructureRA).RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}
		/// <summary>
		/// Restore incoming refs on any outgoing refs, for undo.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_FeatureStructureRA != null)
			{
				// An id is resolved first so that AddIncomingRef can be called on a real object.
				if (m_FeatureStructureRA is ICmObjectId)
					m_FeatureStructureRA = (IPhBdryMarker)ConvertIdToObject((ICmObjectId)m_FeatureStructureRA);
				((ICmObjectInternal)m_FeatureStructureRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Remove a reference to the target object.
		/// </summary>
		internal override void RemoveAReferenceCore(ICmObject target)
		{
			// We can directly refer.
			if (m_FeatureStructureRA == target)
				FeatureStructureRA = null;
			else
			{
				// Pass the call up the stack.
				base.RemoveAReferenceCore(target);
			}
		}

		/// <summary>
		/// Replace a reference to the target object.
		/// </summary>
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			// We can directly refer.
			if (m_FeatureStructureRA == target)
				FeatureStructureRA = (PhBdryMarker)replacement;
			else
			{
				// Pass the call up the stack.
				base.ReplaceAReferenceCore(target, replacement);
			}
		}

		/// <summary>
		/// Add to 'collector'.
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// The getter is used so that an unresolved id is turned into an object before it is
			// collected.
			if (FeatureStructureRA != null)
				collector.Add(FeatureStructureRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
		#endregion // Other methods
	}
	#endregion PhSimpleContextBdry
	#region PhSimpleContextNC
	/// <summary />
	[ModelClass(5086, "IPhSimpleContextNC")]
	internal class PhSimpleContextNC : PhSimpleContext, IPhSimpleContextNC
	{
		/// <summary>
		/// Like the other contexts, this holds either an ICmObjectId or the resolved
		/// IPhNaturalClass.
		/// </summary>
		object m_FeatureStructureRA /*reference*/;
		/// <summary>
		/// PlusConstr and MinusConstr list the required and excluded feature constraints. Each
		/// stays null until it is first read or loaded.
		/// </summary>
		IFdoReferenceSequence<IPhFeatureConstraint> m_PlusConstrRS;
		IFdoReferenceSequence<IPhFeatureConstraint> m_MinusConstrRS;
		#region CLI
		/// <summary />
		internal PhSimpleContextNC()
			: base()
		{
		}
		/// <summary />
		internal PhSimpleContextNC(FdoCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}
		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus {
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}
		/// <summary />
		public override string ClassName {
			get { return "PhSimpleContextNC"; }
		}
		#endregion CLI

		#region Other methods
		/// <summary />
		public override int ClassID {
			  get {
					return 5086;
			  }
		}
		#endregion

		#region Properties
		#region Atomic object properties
		/// <summary>
		/// FeatureStructure: reference property
		///
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5086001, "PhNaturalClass")]
		public IPhNaturalClass FeatureStructureRA
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_FeatureStructureRA is ICmObjectId)
						m_FeatureStructureRA = (IPhNaturalClass)ConvertIdToAtomicRef((ICmObjectId)m_FeatureStructureRA);
				}
				return (IPhNaturalClass)m_FeatureStructureRA;
			}
			set
			{
				SetFeatureStructureRA(value, false);
			}
		}
		private void SetFeatureStructureRA(IPhNaturalClass newRef, bool forDeleteObj)
		{
			IPhNaturalClass oldRef = FeatureStructureRA;
			if (newRef == oldRef)
				return;
			// Find old and new guids.
			Guid oldGuid = oldRef == null ? Guid.Empty : oldRef.Guid;
			Guid newGuid; // value changes below
			if (newRef == null)
			{
				m_FeatureStructureRA = null;
				newGuid = Guid.Empty;
			}
			else
			{
				if (newRef.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", newRef.Guid));
				if (newRef.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					throw new FDOObjectUninitializedException(String.Format("Using unowned object in reference property: {0}.", newRef.Guid));
				newGuid = newRef.Guid;
				m_FeatureStructureRA = newRef;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5086001, oldGuid, newGuid);
			// Finish updating old ref.
			if (oldRef != null)
				((ICmObjectInternal)oldRef).RemoveIncomingRef(this);
			// Finish updating new ref.
			if (newRef != null)
				((ICmObjectInternal)newRef).AddIncomingRef(this);
		}
		#endregion // Atomic object properties
		#region Sequence object properties
		/// <summary>
		/// PlusConstr: reference sequence
		///
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceSequence, 5086002, "PhFeatureConstraint")]
		public IFdoReferenceSequence<IPhFeatureConstraint> PlusConstrRS
		{
			get
			{
				lock (SyncRoot)
				{
					// The sequence is created on first access, so reading the property never
					// returns null.
					if (m_PlusConstrRS == null)
					{
						m_PlusConstrRS = new FdoReferenceSequence<IPhFeatureConstraint>(
							((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService, Cache.ServiceLocator.GetInstance<IPhFeatureConstraintRepository>(), this, 5086002);
					}
				}
				return m_PlusConstrRS;
			}
		}
		/// <summary>
		/// MinusConstr: reference sequence
		///
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceSequence, 5086003, "PhFeatureConstraint")]
		public IFdoReferenceSequence<IPhFeatureConstraint> MinusConstrRS
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_MinusConstrRS == null)
					{
						m_MinusConstrRS = new FdoReferenceSequence<IPhFeatureConstraint>(
							((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService, Cache.ServiceLocator.GetInstance<IPhFeatureConstraintRepository>(), this, 5086003);
					}
				}
				return m_MinusConstrRS;
			}
		}
		#endregion // Sequence object properties
		#endregion
		#region Other methods
		/// <summary>
		/// Writes this class's properties to a backup file.
		/// </summary>
		/// <param name="writer">Output stream.</param>
		/// <remarks>
		/// Be sure to call the superclass's version, so it can write out its info, too.
		/// </remarks>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "FeatureStructure", ObjectPropertyType.Reference,
				FeatureStructureRA);
			// The fields are passed rather than the properties, so writing does not create an
			// empty sequence for one that was never used.
			ReadWriteServices.WriteVectorProperty(writer, "PlusConstr", m_PlusConstrRS);
			ReadWriteServices.WriteVectorProperty(writer, "MinusConstr", m_MinusConstrRS);
		}

		/// <summary>
		/// Loads this class's properties from an input file.
		/// </summary>
		/// <param name="root">The root element.</param>
		/// <param name="loadingServices">Object that represents the service locator to use.</param>
		/// <remarks>
		/// Be sure to call the super class's version, so it can load its properties, too.
		/// </remarks>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices
			loadingServices)
		{
			var objIdFactory = loadingServices.m_objIdFactory;
			// This unit-of-work service is handed to sequences built during loading. It is
			// the cache's own, the one the property getters use.
			var uowService = loadingServices.m_uowService;

			XElement tempProp;
			tempProp = root.Element("FeatureStructure");
			if (tempProp != null)
			{
				m_FeatureStructureRA = ReadWriteServices.LoadAtomicObjectProperty(tempProp.Element("objsur"),
					objIdFactory);
				tempProp.Remove();
			}
			tempProp = root.Element("PlusConstr");
			if (tempProp != null)
			{
				// The sequence is built only when the XML has a PlusConstr element. Otherwise the
				// field stays null until it is first accessed.
				m_PlusConstrRS = new FdoReferenceSequence<IPhFeatureConstraint>(uowService,
					Cache.ServiceLocator.GetInstance<IPhFeatureConstraintRepository>(), this, 5086002);
				((IFdoVectorInternal)m_PlusConstrRS).LoadFromDataStoreInternal(tempProp, objIdFactory);
				tempProp.Remove();
			}
			tempProp = root.Element("MinusConstr");
			if (tempProp != null)
			{
				m_MinusConstrRS = new FdoReferenceSequence<IPhFeatureConstraint>(uowService,
					Cache.ServiceLocator.GetInstance<IPhFeatureConstraintRepository>(), this, 5086003);
				((IFdoVectorInternal)m_MinusConstrRS).LoadFromDataStoreInternal(tempProp, objIdFactory);
				tempProp.Remove();
			}
			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		/// <summary>
		/// This is called when a reference property is gotten (from outside),
		/// and the internal value is ICmObjectId; subclasses can use it to convert the value of the
		/// internal variable to the proper type of ICmObject
		/// (handles object prop, atomic prop, sequence prop, & collection prop).
		/// </summary>
		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5086001:
					lock (SyncRoot)
					{
						return m_FeatureStructureRA == null ? FdoCache.kNullHvo : FeatureStructureRA.Hvo;
					}
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}
		/// <summary>
		/// This is called from SetProperty when useAccessor == true, to set owner/reference info for that case.
		/// </summary>
		protected override void SetPropertyInternal(int flid,
			ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5086001: // reference property
					if (useAccessor)
						FeatureStructureRA = newValue == null ? null : (IPhNaturalClass)newValue;
					else
						m_FeatureStructureRA = newValue == null ? null : (IPhNaturalClass)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		/// <summary>
		/// This is called when a subclass needs to implement a virtual or abstract method to get
		/// the desired results.
		///
		/// Subclasses should handle any properties appropriate to them, and call their
		/// superclass version of this method in the default handler.
		/// </summary>
		protected override int GetVectorSizeInternal(int flid)
		{
			switch (flid)
			{
				case 5086002:
					lock (SyncRoot)
					{
						// A sequence that was never created counts as empty and is not created
						// here.
						return m_PlusConstrRS == null ? 0 : m_PlusConstrRS.Count;
					}
				case 5086003:
					lock (SyncRoot)
					{
						return m_MinusConstrRS == null ? 0 : m_MinusConstrRS.Count;
					}
				default:
					return base.GetVectorSizeInternal(flid);
			}
		}

		/// <summary>
		/// This is called when a subclass needs to implement a virtual or abstract method to get
		/// the desired results.
		///
		/// Subclasses should handle any properties appropriate to them, and call their
		/// superclass version of this method in the default handler.
		/// </summary>
		protected override int GetVectorItemInternal(int flid, int index)
		{
			switch (flid)
			{
				case 5086002:
					lock (SyncRoot)
					{
						// When the sequence does not exist, kNullHvo is returned for any index.
						// Otherwise the index goes straight to the sequence indexer.
						return m_PlusConstrRS == null ? FdoCache.kNullHvo : m_PlusConstrRS[index].Hvo;
					}
				case 5086003:
					lock (SyncRoot)
					{
						return m_MinusConstrRS == null ? FdoCache.kNullHvo : m_MinusConstrRS[index].Hvo;
					}
				default:
					return base.GetVectorItemInternal(flid, index);
			}
		}

		/// <summary>
		/// This is called when a subclass needs to implement a virtual or abstract method to get
		/// the desired results.
		///
		/// Subclasses should handle any properties appropriate to them, and call their
		/// superclass version of this method in the default handler.
		/// </summary>
		protected override int GetObjIndexInternal(int flid, int hvo)
		{
			switch (flid)
			{
				case 5086002:
					lock (SyncRoot)
					{
						// Returns -1 when the sequence does not exist. Otherwise the sequence's
						// IndexOf gives the result.
						return m_PlusConstrRS == null ? -1 : m_PlusConstrRS.IndexOf((IPhFeatureConstraint)GetObjectFromHvo(hvo));
					}
				case 5086003:
					lock (SyncRoot)
					{
						return m_MinusConstrRS == null ? -1 : m_MinusConstrRS.IndexOf((IPhFeatureConstraint)GetObjectFromHvo(hvo));
					}
				default:
					return base.GetObjIndexInternal(flid, hvo);
			}
		}

		/// <summary>
		/// This is called when a collection property is gotten (from outside).
		/// Subclasses should handle any properties appropriate to them, and call their
		/// superclass version of this method in the default handler.
		/// </summary>
		protected override IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5086002:
					lock (SyncRoot)
					{
						// A fresh empty array is returned when the sequence was never created.
						return m_PlusConstrRS == null ? new ICmObject[0] : m_PlusConstrRS.Objects;
					}
				case 5086003:
					lock (SyncRoot)
					{
						return m_MinusConstrRS == null ? new ICmObject[0] : m_MinusConstrRS.Objects;
					}
				default:
					return base.GetVectorPropertyInternal(flid);
			}
		}

		/// <summary>
		/// This is called from SetProperty when useAccessor == true, to set owner/reference info for that case.
		/// </summary>
		protected override void SetPropertyInternal(int flid,
			Guid[] newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5086002: // reference sequence
					((IFdoVectorInternal)PlusConstrRS).ReplaceAll(newValue, useAccessor);
					break;
				case 5086003: // reference sequence
					((IFdoVectorInternal)MinusConstrRS).ReplaceAll(newValue, useAccessor);
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// This is called when replacing sequence objects
		/// Subclasses should handle any properties appropriate to them, and call their
		/// superclass version of this method in the default handler.
		/// </summary>
		protected override void ReplaceInternal(int flid, int start, int numberToDelete,
			IEnumerable<ICmObject> thingsToAdd)
		{
			switch (flid)
			{
				case 5086002: // reference sequence
					// For example, start 1, numberToDelete 2 and three things to add replace items
					// 1 and 2 with the three new items. The sequence is created if needed.
					PlusConstrRS.Replace(start, numberToDelete, thingsToAdd);
					break;
				case 5086003: // reference sequence
					MinusConstrRS.Replace(start, numberToDelete, thingsToAdd);
					break;
				default:
					base.ReplaceInternal(flid, start, numberToDelete, thingsToAdd);
					break;
			}
		}
		/// <summary>
		/// Handles the goriness of deleting the object.
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			if (m_FeatureStructureRA != null)
			{
				SetFeatureStructureRA(null, true);
				m_FeatureStructureRA = null;
			}
			if (m_PlusConstrRS != null)
			{
				((IFdoClearForDelete)m_PlusConstrRS).Clear(true);
				m_PlusConstrRS = null;
			}
			if (m_MinusConstrRS != null)
			{
				((IFdoClearForDelete)m_MinusConstrRS).Clear(true);
				m_MinusConstrRS = null;
			}
			base.DeleteObjectBasics();
		}
		/// <summary>
		/// Clear incoming refs on any outgoing refs, for undo.
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_FeatureStructureRA is ICmObjectInternal)
				((ICmObjectInternal)m_FeatureStructureRA).RemoveIncomingRef(this);
			// Both sequences are cleared and restored for undo along with the atomic reference. A
			// sequence that was never created has nothing to clear.
			if (m_PlusConstrRS != null)
				((IVector)m_PlusConstrRS).ClearForUndo();
			if (m_MinusConstrRS != null)
				((IVector)m_MinusConstrRS).ClearForUndo();
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}
		/// <summary>
		/// Restore incoming refs on any outgoing refs, for undo.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_FeatureStructureRA != null)
			{
				if (m_FeatureStructureRA is ICmObjectId)
					m_FeatureStructureRA = (IPhNaturalClass)ConvertIdToObject((ICmObjectId)m_FeatureStructureRA);
				((ICmObjectInternal)m_FeatureStructureRA).AddIncomingRef(this);
			}
			if (m_PlusConstrRS != null)
				((IVector)m_PlusConstrRS).RestoreAfterUndo();
			if (m_MinusConstrRS != null)
				((IVector)m_MinusConstrRS).RestoreAfterUndo();
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Remove a reference to the target object.
		/// </summary>
		internal override void RemoveAReferenceCore(ICmObject target)
		{
			// We can directly refer.
			if (m_FeatureStructureRA == target)
				FeatureStructureRA = null;
			else
			{
				// Pass the call up the stack.
				base.RemoveAReferenceCore(target);
			}
		}

		/// <summary>
		/// Replace a reference to the target object.
		/// </summary>
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			// We can directly refer.
			if (m_FeatureStructureRA == target)
				FeatureStructureRA = (PhNaturalClass)replacement;
			else
			{
				// Pass the call up the stack.
				base.ReplaceAReferenceCore(target, replacement);
			}
		}

		/// <summary>
		/// Add to 'collector'.
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			if (FeatureStructureRA != null)
				collector.Add(FeatureStructureRA);
			// The properties are used rather than the fields, so these calls create any sequence
			// that does not exist yet.
			collector.AddRange(PlusConstrRS.Cast<ICmObject>());
			collector.AddRange(MinusConstrRS.Cast<ICmObject>());
			base.AddAllReferencedObjectsInternal(collector);
		}
		#endregion // Other methods
	}
	#endregion PhSimpleContextNC
	#region PhSimpleContextSeg
	/// <summary />
	[ModelClass(5087, "IPhSimpleContextSeg")]
	internal class PhSimpleContextSeg : PhSimpleContext, IPhSimpleContextSeg
	{
		/// <summary>
		/// Holds either an ICmObjectId or the resolved IPhPhoneme.
		/// </summary>
		object m_FeatureStructureRA /*reference*/;
		#region CLI
		/// <summary />
		internal PhSimpleContextSeg()
			: base()
		{
		}
		/// <summary />
		internal PhSimpleContextSeg(FdoCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}
		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus {
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}
		/// <summary />
		public override string ClassName {
			get { return "PhSimpleContextSeg"; }
		}
		#endregion CLI

		#region Other methods
		/// <summary />
		public override int ClassID {
			  get {
					return 5087;
			  }
		}
		#endregion

		#region Properties
		#region Atomic object properties
		/// <summary>
		/// FeatureStructure: reference property
		///
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5087001, "PhPhoneme")]
		public IPhPhoneme FeatureStructureRA
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_FeatureStructureRA is ICmObjectId)
						m_FeatureStructureRA = (IPhPhoneme)ConvertIdToAtomicRef((ICmObjectId)m_FeatureStructureRA);
				}
				return (IPhPhoneme)m_FeatureStructureRA;
			}
			set
			{
				SetFeatureStructureRA(value, false);
			}
		}
		/// <summary>
		/// Has the same rules as the boundary context's setter: no-op on the same value, rejection
		/// of deleted or unowned targets, and no undo record when forDeleteObj is true.
		/// </summary>
		private void SetFeatureStructureRA(IPhPhoneme newRef, bool forDeleteObj)
		{
			IPhPhoneme oldRef = FeatureStructureRA;
			if (newRef == oldRef)
				return;
			// Find old and new guids.
			Guid oldGuid = oldRef == null ? Guid.Empty : oldRef.Guid;
			Guid newGuid; // value changes below
			if (newRef == null)
			{
				m_FeatureStructureRA = null;
				newGuid = Guid.Empty;
			}
			else
			{
				if (newRef.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", newRef.Guid));
				if (newRef.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					throw new FDOObjectUninitializedException(String.Format("Using unowned object in reference property: {0}.", newRef.Guid));
				newGuid = newRef.Guid;
				m_FeatureStructureRA = newRef;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5087001, oldGuid, newGuid);
			// Finish updating old ref.
			if (oldRef != null)
				((ICmObjectInternal)oldRef).RemoveIncomingRef(this);
			// Finish updating new ref.
			if (newRef != null)
				((ICmObjectInternal)newRef).AddIncomingRef(this);
		}
		#endregion // Atomic object properties
		#endregion
		#region Other methods
		/// <summary>
		/// Writes this class's properties to a backup file.
		/// </summary>
		/// <param name="writer">Output stream.</param>
		/// <remarks>
		/// Be sure to call the superclass's version, so it can write out its info, too.
		/// </remarks>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "FeatureStructure", ObjectPropertyType.Reference,
				FeatureStructureRA);
			// No vector properties to write.
		}

		/// <summary>
		/// Loads this class's properties from an input file.
		/// </summary>
		/// <param name="root">The root element.</param>
		/// <param name="loadingServices">Object that represents the service locator to use.</param>
		/// <remarks>
		/// Be sure to call the super class's version, so it can load its properties, too.
		/// </remarks>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices
			loadingServices)
		{
			var objIdFactory = loadingServices.m_objIdFactory;

			XElement tempProp;
			tempProp = root.Element("FeatureStructure");
			if (tempProp != null)
			{
				m_FeatureStructureRA = ReadWriteServices.LoadAtomicObjectProperty(tempProp.Element("objsur"),
					objIdFactory);
				tempProp.Remove();
			}
			// No vector properties to load.
			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		/// <summary>
		/// This is called when a reference property is gotten (from outside),
		/// and the internal value is ICmObjectId; subclasses can use it to convert the value of the
		/// internal variable to the proper type of ICmObject
		/// (handles object prop, atomic prop, sequence prop, & collection prop).
		/// </summary>
		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5087001:
					lock (SyncRoot)
					{
						return m_FeatureStructureRA == null ? FdoCache.kNullHvo : FeatureStructureRA.Hvo;
					}
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}
		/// <summary>
		/// This is called from SetProperty when useAccessor == true, to set owner/reference info for that case.
		/// </summary>
		protected override void SetPropertyInternal(int flid,
			ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5087001: // reference property
					if (useAccessor)
						FeatureStructureRA = newValue == null ? null : (IPhPhoneme)newValue;
					else
						m_FeatureStructureRA = newValue == null ? null : (IPhPhoneme)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		/// <summary>
		/// Handles the goriness of deleting the object.
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			if (m_FeatureStructureRA != null)
			{
				// The atomic reference is released without an undo record before the base class
				// deletes the object.
				SetFeatureStructureRA(null, true);
				m_FeatureStructureRA = null;
			}
			base.DeleteObjectBasics();
		}
		/// <summary>
		/// Clear incoming refs on any outgoing refs, for undo.
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// Only a resolved object has its incoming reference removed. An id left from loading
			// is skipped.
			if (m_FeatureStructureRA is ICmObjectInternal)
				((ICmObjectInternal)m_FeatureStructureRA).RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}
		/// <summary>
		/// Restore incoming refs on any outgoing refs, for undo.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_FeatureStructureRA != null)
			{
				// A stored id is resolved before the incoming reference is restored.
				if (m_FeatureStructureRA is ICmObjectId)
					m_FeatureStructureRA = (IPhPhoneme)ConvertIdToObject((ICmObjectId)m_FeatureStructureRA);
				((ICmObjectInternal)m_FeatureStructureRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Remove a reference to the target object.
		/// </summary>
		internal override void RemoveAReferenceCore(ICmObject target)
		{
			// We can directly refer.
			if (m_FeatureStructureRA == target)
				FeatureStructureRA = null;
			else
			{
				// Pass the call up the stack.
				base.RemoveAReferenceCore(target);
			}
		}

		/// <summary>
		/// Replace a reference to the target object.
		/// </summary>
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			// We can directly refer.
			if (m_FeatureStructureRA == target)
				FeatureStructureRA = (PhPhoneme)replacement;
			else
			{
				// Pass the call up the stack.
				base.ReplaceAReferenceCore(target, replacement);
			}
		}

		/// <summary>
		/// Add to 'collector'.
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// The getter resolves a stored id so that the collector receives an object.
			if (FeatureStructureRA != null)
				collector.Add(FeatureStructureRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
		#endregion // Other methods
	}
	#endregion PhSimpleContextSeg
	#region PhVariable
	/// <summary />
	[ModelClass(5088, "IPhVariable")]
	internal class PhVariable : PhContextOrVar, IPhVariable
	{
		#region CLI
		/// <summary />
		internal PhVariable()
			: base()
		{
		}
		/// <summary />
		internal PhVariable(FdoCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}
		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus {
			// Like the context classes, a variable cannot exist without an owner.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}
		/// <summary />
		public override string ClassName {
			get { return "PhVariable"; }
		}
		#endregion CLI

		#region Other methods
		/// <summary />
		public override int ClassID {
			  get {
					return 5088;
			  }
		}
		#endregion
	}
	#endregion PhVariable
}
