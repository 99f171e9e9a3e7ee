using System;

using System.Xml;
using System.Xml.Linq;

using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.Utils;

using CommonServiceLocator;



namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region MoEndoCompound

	/// <summary>
	/// Binary compound rule that adds a HeadLast flag and owns an overriding stem MSA, created with
	/// every new compound.
	/// </summary>
	[ModelClass(MoEndoCompoundTags.kClassId, "IMoEndoCompound")]
	internal class MoEndoCompound : MoBinaryCompoundRule, IMoEndoCompound
	{
		#region Constructors

		internal MoEndoCompound()
			: base()
		{
		}

		internal MoEndoCompound(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		#endregion // Constructors

		#region ICmObject related items

		public override ClassOwnershipStatus OwnershipStatus { get { return ClassOwnershipStatus.kOwnerRequired; } }

		public override string ClassName
		{
			get { return "MoEndoCompound"; }
		}

		public override int ClassID { get { return MoEndoCompoundTags.kClassId; } }

		#endregion

		#region Data members

		// Objects this one owns;
		private System.Object m_OverridingMsaOA = null;

		// properties
		private bool m_HeadLast;

		#endregion
		#region Construction, Initialization, and Disposal

		#endregion // Construction, Initialization, and Disposal
		#region Properties
		#region Other properties

		/// <summary>
		///  Get the HeadLast
		/// </summary>
		[ModelProperty(CellarPropertyType.Boolean, MoEndoCompoundTags.kflidHeadLast, "bool")]
		public bool HeadLast
		{
			get
			{
				return m_HeadLast;
			}
			set
			{
				bool oldPropValue = m_HeadLast;
				// Only a real change is stored and recorded for undo; setting the same value
				// leaves no undo step.
				if (value != oldPropValue)
				{
					m_HeadLast = value;
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
						RegisterObjectAsModified(this, MoEndoCompoundTags.kflidHeadLast, oldPropValue, value);
				}
			}
		}
		#endregion // Other properties

		#region OA properties

		/// <summary>
		///  Get the OverridingMsaOA
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningAtomic, MoEndoCompoundTags.kflidOverridingMsa, "MoStemMsa")]
		public IMoStemMsa OverridingMsaOA
		{
			get
			{
				lock (SyncRoot)
				{
					// The field may still hold the id from loading; it is converted on first read
					// under the lock.
					if (m_OverridingMsaOA is ICmObjectId)
						m_OverridingMsaOA = (IMoStemMsa)ConvertIdToObject((ICmObjectId)m_OverridingMsaOA);
					return (IMoStemMsa)m_OverridingMsaOA;
				}
			}
			set
			{
				SetOverridingMsaOA(value, false);
			}
		}

		/// <summary>
		///  Set the OverridingMsaOA
		/// </summary>
		/// <param name="forDeleteObj">true when atomic owning object is being delete</param>
		private void SetOverridingMsaOA(IMoStemMsa newObj, bool forDeleteObj)
		{
			var originalObj = OverridingMsaOA;
			// Reassigning the same MSA is ignored so it isn't deleted as the replaced object.
			if (newObj == originalObj)
				return;	// no changes

			// record for undo/redo system.
			Guid oldGuid = originalObj == null ? Guid.Empty : originalObj.Guid;
			Guid newGuid = Guid.Empty;

			if (newObj == null)
			{
				m_OverridingMsaOA = null;
			}
			else
			{
				// Hvo -2 marks a deleted object, which can't be owned again; -1 marks a new one
				// that must be initialized with this owner.
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", newObj.Guid));
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					((ICmObjectInternal)newObj).InitializeNewCmObject(Cache, this, MoEndoCompoundTags.kflidOverridingMsa, 0);
				else
					((ICmObjectInternal)newObj).SetOwner(this, MoEndoCompoundTags.kflidOverridingMsa, 0);
				newGuid = newObj.Guid;
				m_OverridingMsaOA = newObj;
			}
			if (!forDeleteObj)	// record for undo/redo system.
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
					RegisterObjectAsModified(this, MoEndoCompoundTags.kflidOverridingMsa, oldGuid, newGuid);
			// After all that
			if (originalObj != null)
				((ICmObjectInternal)originalObj).DeleteObject();
		}

		#endregion // OA properties

		#endregion // Properties

		#region Other methods

		protected override void ToXMLStringInternal(System.Xml.XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			// Basic properties.
			ReadWriteServices.WriteOtherValueTypeData(writer, "HeadLast",
				(m_HeadLast ? "True" : "False"));
			ReadWriteServices.WriteAtomicObjectProperty(writer, "OverridingMsa", ObjectPropertyType.Owning, OverridingMsaOA);
		}

		/// <summary>
		/// Load this object from XML.
		/// </summary>
		/// <param name="root">The XML element that defines this object.</param>
		/// <param name="loadingServices">Helper class that holds needed servics for the loading process.</param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			ICmObjectIdFactory objFactory = loadingServices.m_objIdFactory;

			// load a basic data member: HeadLast
			XElement element = root.Element("HeadLast");
			if (element != null)
			{
				// The element is removed once read so the base loader won't meet it.
				m_HeadLast = ReadWriteServices.LoadBoolean(element);
				// Remove reference to element in original doc since we already used it.
				element.Remove();
			}
			// load the atomic owned element: OverridingMsa
			element = root.Element("OverridingMsa");
			if (element != null)
			{
				m_OverridingMsaOA = ReadWriteServices.LoadAtomicObjectProperty(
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
				case MoEndoCompoundTags.kflidOverridingMsa:
					lock (SyncRoot)
					{
						return m_OverridingMsaOA == null ? FdoCache.kNullHvo : OverridingMsaOA.Hvo;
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
				case MoEndoCompoundTags.kflidOverridingMsa:
					if (useAccessor)
						OverridingMsaOA = newValue == null ? null : (IMoStemMsa)newValue;
					else
						m_OverridingMsaOA = newValue == null ? null : (IMoStemMsa)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Get the value of a property that is boolean.
		/// </summary>
		protected override bool GetBoolPropertyInternal(int flid)
		{
			switch (flid)
			{
				case MoEndoCompoundTags.kflidHeadLast:
					return m_HeadLast;
				default:
					return base.GetBoolPropertyInternal(flid);
			}
		}

		/// <summary>
		/// Set a boolean property, either through its accessor or directly.
		/// </summary>
		protected override void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			switch (flid)
			{
				case MoEndoCompoundTags.kflidHeadLast:
					// The direct path skips the undo record that the HeadLast setter makes.
					if (useAccessor)
						HeadLast = newValue;
					else
						m_HeadLast = newValue;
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
				case MoEndoCompoundTags.kflidOverridingMsa:
					// The removee is not deleted here; the change to empty is recorded so undo can
					// restore it.
					m_OverridingMsaOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee,
						MoEndoCompoundTags.kflidOverridingMsa, -2,
						true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
						RegisterObjectAsModified(this, MoEndoCompoundTags.kflidOverridingMsa, removee.Guid, Guid.Empty);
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
			// forDeleteObj true deletes the MSA without a separate undo record while the compound
			// itself is deleted.
			if (m_OverridingMsaOA != null)
			{
				SetOverridingMsaOA(null, true);
				m_OverridingMsaOA = null;
			}

			base.DeleteObjectBasics();
		}

		#endregion // Other methods

		#region Virtual methods

		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// An unconverted id is skipped because it holds no incoming references.
			var overridingMsaOA = m_OverridingMsaOA as ICmObjectInternal;
			if (overridingMsaOA != null)
				overridingMsaOA.RemoveIncomingRef(this);

			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_OverridingMsaOA != null)
			{
				if (m_OverridingMsaOA is ICmObjectId)
					m_OverridingMsaOA = (IMoStemMsa)ConvertIdToObject((ICmObjectId)m_OverridingMsaOA);
			}

			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Create the overriding stem MSA of a new compound.
		/// </summary>
		protected override void SetDefaultValuesAfterInit()
		{
			// The base call first creates the left and right MSAs; this then adds the overriding
			// one, so a new compound owns three MSAs.
			base.SetDefaultValuesAfterInit();

			var factory = m_cache.ServiceLocator.GetInstance<IMoStemMsaFactory>();
			OverridingMsaOA = factory.Create();
		}

		#endregion // Virtual methods
	}

	#endregion // MoEndoCompound
}
