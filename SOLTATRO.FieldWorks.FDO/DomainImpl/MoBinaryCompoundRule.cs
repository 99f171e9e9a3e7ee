using System;

using System.Xml;
using System.Xml.Linq;

using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.Utils;

using CommonServiceLocator;



namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region MoBinaryCompoundRule

	/// <summary>
	/// Binary compound rule that owns a left and a right stem MSA plus an optional linker affix
	/// form; the left and right parts are required and are created with every new rule.
	/// </summary>
	[ModelClass(MoBinaryCompoundRuleTags.kClassId, "IMoBinaryCompoundRule")]
	internal class MoBinaryCompoundRule : MoCompoundRule, IMoBinaryCompoundRule
	{
		#region Constructors

		internal MoBinaryCompoundRule()
			: base()
		{
		}

		internal MoBinaryCompoundRule(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		#endregion // Constructors

		#region ICmObject related items

		public override ClassOwnershipStatus OwnershipStatus { get { return ClassOwnershipStatus.kOwnerRequired; } }

		public override string ClassName
		{
			get { return "MoBinaryCompoundRule"; }
		}

		public override int ClassID { get { return MoBinaryCompoundRuleTags.kClassId; } }

		#endregion
		#region Data members

		// Objects this one owns;
		private System.Object m_LeftMsaOA = null;
		private System.Object m_RightMsaOA = null;
		private System.Object m_LinkerOA = null;

		#endregion
		#region Construction, Initialization, and Disposal

		#endregion // Construction, Initialization, and Disposal
		#region Properties
		#region Other properties

		#endregion // Other properties

		#region OA properties

		/// <summary>
		///  Get the LeftMsaOA
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningAtomic, MoBinaryCompoundRuleTags.kflidLeftMsa, "MoStemMsa")]
		public IMoStemMsa LeftMsaOA
		{
			get
			{
				lock (SyncRoot)
				{
					// The field holds either the loaded object or an ICmObjectId left by loading
					// from XML; the id is swapped for the object on first read, under the lock so
					// two readers don't both convert it.
					if (m_LeftMsaOA is ICmObjectId)
						m_LeftMsaOA = (IMoStemMsa)ConvertIdToObject((ICmObjectId)m_LeftMsaOA);
					return (IMoStemMsa)m_LeftMsaOA;
				}
			}
			set
			{
				SetLeftMsaOA(value, false);
			}
		}

		/// <summary>
		///  Set the LeftMsaOA
		/// </summary>
		/// <param name="forDeleteObj">true when atomic owning object is being delete</param>
		private void SetLeftMsaOA(IMoStemMsa newObj, bool forDeleteObj)
		{
			var originalObj = LeftMsaOA;
			// Assigning the current value again does nothing: no undo record and, above all, no
			// deletion of the object that is still owned.
			if (newObj == originalObj)
				return;	// no changes

			// record for undo/redo system.
			Guid oldGuid = originalObj == null ? Guid.Empty : originalObj.Guid;
			Guid newGuid = Guid.Empty;

			if (newObj == null)
			{
				m_LeftMsaOA = null;
			}
			else
			{
				// An Hvo of -2 marks an object that has already been deleted, so it can't be given
				// an owner here.
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", newObj.Guid));
				// An Hvo of -1 marks a new object not yet in the cache; it gets initialized with
				// this rule as its owner, while an existing object only has its owner moved.
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					((ICmObjectInternal)newObj).InitializeNewCmObject(Cache, this, MoBinaryCompoundRuleTags.kflidLeftMsa, 0);
				else
					((ICmObjectInternal)newObj).SetOwner(this, MoBinaryCompoundRuleTags.kflidLeftMsa, 0);
				newGuid = newObj.Guid;
				m_LeftMsaOA = newObj;
			}
			// During deletion of this rule no undo record is made for clearing the field, because
			// the deletion of the whole rule is recorded on its own.
			if (!forDeleteObj)	// record for undo/redo system.
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
					RegisterObjectAsModified(this, MoBinaryCompoundRuleTags.kflidLeftMsa, oldGuid, newGuid);
			// After all that
			if (originalObj != null)
				((ICmObjectInternal)originalObj).DeleteObject();
		}

		/// <summary>
		///  Get the RightMsaOA
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningAtomic, MoBinaryCompoundRuleTags.kflidRightMsa, "MoStemMsa")]
		public IMoStemMsa RightMsaOA
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_RightMsaOA is ICmObjectId)
						m_RightMsaOA = (IMoStemMsa)ConvertIdToObject((ICmObjectId)m_RightMsaOA);
					return (IMoStemMsa)m_RightMsaOA;
				}
			}
			set
			{
				SetRightMsaOA(value, false);
			}
		}

		/// <summary>
		///  Set the RightMsaOA
		/// </summary>
		/// <param name="forDeleteObj">true when atomic owning object is being delete</param>
		private void SetRightMsaOA(IMoStemMsa newObj, bool forDeleteObj)
		{
			var originalObj = RightMsaOA;
			if (newObj == originalObj)
				return;	// no changes

			// record for undo/redo system.
			Guid oldGuid = originalObj == null ? Guid.Empty : originalObj.Guid;
			Guid newGuid = Guid.Empty;

			if (newObj == null)
			{
				m_RightMsaOA = null;
			}
			else
			{
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", newObj.Guid));
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					((ICmObjectInternal)newObj).InitializeNewCmObject(Cache, this, MoBinaryCompoundRuleTags.kflidRightMsa, 0);
				else
					((ICmObjectInternal)newObj).SetOwner(this, MoBinaryCompoundRuleTags.kflidRightMsa, 0);
				newGuid = newObj.Guid;
				m_RightMsaOA = newObj;
			}
			if (!forDeleteObj)	// record for undo/redo system.
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
					RegisterObjectAsModified(this, MoBinaryCompoundRuleTags.kflidRightMsa, oldGuid, newGuid);
			// After all that
			if (originalObj != null)
				((ICmObjectInternal)originalObj).DeleteObject();
		}

		/// <summary>
		///  Get the LinkerOA
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningAtomic, MoBinaryCompoundRuleTags.kflidLinker, "MoAffixForm")]
		public IMoAffixForm LinkerOA
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_LinkerOA is ICmObjectId)
						m_LinkerOA = (IMoAffixForm)ConvertIdToObject((ICmObjectId)m_LinkerOA);
					return (IMoAffixForm)m_LinkerOA;
				}
			}
			set
			{
				SetLinkerOA(value, false);
			}
		}

		/// <summary>
		///  Set the LinkerOA
		/// </summary>
		/// <param name="forDeleteObj">true when atomic owning object is being delete</param>
		private void SetLinkerOA(IMoAffixForm newObj, bool forDeleteObj)
		{
			var originalObj = LinkerOA;
			if (newObj == originalObj)
				return;	// no changes

			// record for undo/redo system.
			Guid oldGuid = originalObj == null ? Guid.Empty : originalObj.Guid;
			Guid newGuid = Guid.Empty;

			if (newObj == null)
			{
				m_LinkerOA = null;
			}
			else
			{
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", newObj.Guid));
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					((ICmObjectInternal)newObj).InitializeNewCmObject(Cache, this, MoBinaryCompoundRuleTags.kflidLinker, 0);
				else
					((ICmObjectInternal)newObj).SetOwner(this, MoBinaryCompoundRuleTags.kflidLinker, 0);
				newGuid = newObj.Guid;
				m_LinkerOA = newObj;
			}
			if (!forDeleteObj)	// record for undo/redo system.
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
					RegisterObjectAsModified(this, MoBinaryCompoundRuleTags.kflidLinker, oldGuid, newGuid);
			// After all that
			if (originalObj != null)
				((ICmObjectInternal)originalObj).DeleteObject();
		}
		#endregion // OA properties

		#endregion // Properties

		#region Other methods

		/// <summary>
		/// The base properties are written first, then the three owned parts;
		/// LoadFromDataStoreInternal reads these element names back, so they must stay in step.
		/// </summary>
		protected override void ToXMLStringInternal(System.Xml.XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "LeftMsa", ObjectPropertyType.Owning, LeftMsaOA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "RightMsa", ObjectPropertyType.Owning, RightMsaOA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "Linker", ObjectPropertyType.Owning, LinkerOA);
		}

		/// <summary>
		/// Load this object from XML.
		/// </summary>
		/// <param name="root">The XML element that defines this object.</param>
		/// <param name="loadingServices">Helper class that holds needed servics for the loading process.</param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			// Owned parts are stored as ids here and turned into objects lazily by the getters; an
			// absent element leaves the field null.
			ICmObjectIdFactory objFactory = loadingServices.m_objIdFactory;

			// load the atomic owned element: LeftMsa
			XElement element = root.Element("LeftMsa");
			if (element != null)
			{
				m_LeftMsaOA = ReadWriteServices.LoadAtomicObjectProperty(
					element.Element("objsur"), objFactory);
				// Remove reference to atomic owned ICmObject element in owner.
				element.Remove();
			}
			// load the atomic owned element: RightMsa
			element = root.Element("RightMsa");
			if (element != null)
			{
				m_RightMsaOA = ReadWriteServices.LoadAtomicObjectProperty(
					element.Element("objsur"), objFactory);
				// Remove reference to atomic owned ICmObject element in owner.
				element.Remove();
			}
			// load the atomic owned element: Linker
			element = root.Element("Linker");
			if (element != null)
			{
				m_LinkerOA = ReadWriteServices.LoadAtomicObjectProperty(
					element.Element("objsur"), objFactory);
				// Remove reference to atomic owned ICmObject element in owner.
				element.Remove();
			}

			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		/// <summary>
		/// Get the HVO of a property that is an OA.
		/// </summary>
		/// <returns>The HVO of the object that is the value of this property.</returns>
		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case MoBinaryCompoundRuleTags.kflidLeftMsa:
					lock (SyncRoot)
					{
						// The raw field is checked first so an empty slot answers kNullHvo without
						// a lock-free conversion; a loaded id is converted by the getter.
						return m_LeftMsaOA == null ? FdoCache.kNullHvo : LeftMsaOA.Hvo;
					}
				case MoBinaryCompoundRuleTags.kflidRightMsa:
					lock (SyncRoot)
					{
						return m_RightMsaOA == null ? FdoCache.kNullHvo : RightMsaOA.Hvo;
					}
				case MoBinaryCompoundRuleTags.kflidLinker:
					lock (SyncRoot)
					{
						return m_LinkerOA == null ? FdoCache.kNullHvo : LinkerOA.Hvo;
					}
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}

		/// <summary>
		/// Set an object property, either through its accessor or directly.
		/// </summary>
		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case MoBinaryCompoundRuleTags.kflidLeftMsa:
					// With useAccessor false the field is set directly, skipping ownership
					// changes, undo recording and deletion of the old part.
					if (useAccessor)
						LeftMsaOA = newValue == null ? null : (IMoStemMsa)newValue;
					else
						m_LeftMsaOA = newValue == null ? null : (IMoStemMsa)newValue;
					break;
				case MoBinaryCompoundRuleTags.kflidRightMsa:
					if (useAccessor)
						RightMsaOA = newValue == null ? null : (IMoStemMsa)newValue;
					else
						m_RightMsaOA = newValue == null ? null : (IMoStemMsa)newValue;
					break;
				case MoBinaryCompoundRuleTags.kflidLinker:
					if (useAccessor)
						LinkerOA = newValue == null ? null : (IMoAffixForm)newValue;
					else
						m_LinkerOA = newValue == null ? null : (IMoAffixForm)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Remove an owned item without going through the command processing system.
		/// </summary>
		/// <param name="removee">The object to delete.</param>
		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			switch (owningFlid)
			{
				case MoBinaryCompoundRuleTags.kflidLeftMsa:
					// Clears the slot without deleting the removee, then records the change from
					// the removee's guid to empty so it can be undone.
					m_LeftMsaOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee,
						MoBinaryCompoundRuleTags.kflidLeftMsa, -2,
						true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
						RegisterObjectAsModified(this, MoBinaryCompoundRuleTags.kflidLeftMsa, removee.Guid, Guid.Empty);
					break;
				case MoBinaryCompoundRuleTags.kflidRightMsa:
					m_RightMsaOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee,
						MoBinaryCompoundRuleTags.kflidRightMsa, -2,
						true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
						RegisterObjectAsModified(this, MoBinaryCompoundRuleTags.kflidRightMsa, removee.Guid, Guid.Empty);
					break;
				case MoBinaryCompoundRuleTags.kflidLinker:
					m_LinkerOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee,
						MoBinaryCompoundRuleTags.kflidLinker, -2,
						true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
						RegisterObjectAsModified(this, MoBinaryCompoundRuleTags.kflidLinker, removee.Guid, Guid.Empty);
					break;
				default:
					base.RemoveOwnee(owningFlid, removee);
					break;
			}
		}

		/// <summary>
		/// Delete the object (internal model, but not C# object).
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			// Each owned part is cleared with forDeleteObj true, so the setter deletes the part
			// but records no undo step of its own.
			if (m_LeftMsaOA != null)
			{
				SetLeftMsaOA(null, true);
				m_LeftMsaOA = null;
			}
			if (m_RightMsaOA != null)
			{
				SetRightMsaOA(null, true);
				m_RightMsaOA = null;
			}
			if (m_LinkerOA != null)
			{
				SetLinkerOA(null, true);
				m_LinkerOA = null;
			}

			base.DeleteObjectBasics();
		}

		#endregion // Other methods

		#region Virtual methods

		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// A field still holding an ICmObjectId fails the cast and is skipped, since an
			// unloaded id keeps no incoming-reference list.
			var leftMsaOA = m_LeftMsaOA as ICmObjectInternal;
			if (leftMsaOA != null)
				leftMsaOA.RemoveIncomingRef(this);
			var rightMsaOA = m_RightMsaOA as ICmObjectInternal;
			if (rightMsaOA != null)
				rightMsaOA.RemoveIncomingRef(this);
			var linkerOA = m_LinkerOA as ICmObjectInternal;
			if (linkerOA != null)
				linkerOA.RemoveIncomingRef(this);

			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_LeftMsaOA != null)
			{
				// An owned object is only turned from its id into the live object; its owner adds no
				// incoming reference to it.
				if (m_LeftMsaOA is ICmObjectId)
					m_LeftMsaOA = (IMoStemMsa)ConvertIdToObject((ICmObjectId)m_LeftMsaOA);
			}
			if (m_RightMsaOA != null)
			{
				if (m_RightMsaOA is ICmObjectId)
					m_RightMsaOA = (IMoStemMsa)ConvertIdToObject((ICmObjectId)m_RightMsaOA);
			}
			if (m_LinkerOA != null)
			{
				if (m_LinkerOA is ICmObjectId)
					m_LinkerOA = (IMoAffixForm)ConvertIdToObject((ICmObjectId)m_LinkerOA);
			}

			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// This virtual method is used when checking for missing objects.
		/// </summary>
		public override bool IsFieldRequired(int flid)
		{
			// Only LeftMsa and RightMsa are required; Linker may stay empty.
			return flid == MoBinaryCompoundRuleTags.kflidLeftMsa
				? true : (flid == MoBinaryCompoundRuleTags.kflidRightMsa
				? true : base.IsFieldRequired(flid));
		}

		/// <summary>
		/// Create the required left and right stem MSAs of a new rule.
		/// </summary>
		protected override void SetDefaultValuesAfterInit()
		{
			// The base defaults are set before the parts are created, and each part comes from its
			// own Create call, so the left and right MSAs are always distinct objects.
			base.SetDefaultValuesAfterInit();

			var factory = m_cache.ServiceLocator.GetInstance<IMoStemMsaFactory>();
			LeftMsaOA = factory.Create();
			RightMsaOA = factory.Create();
		}

		#endregion // Virtual methods
	}

	#endregion // MoBinaryCompoundRule
}
