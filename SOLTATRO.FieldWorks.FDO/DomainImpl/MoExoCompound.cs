using System;

using System.Xml;
using System.Xml.Linq;

using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.Utils;

using CommonServiceLocator;



namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region MoExoCompound

	/// <summary>
	/// Binary compound rule that owns a required target stem MSA, created with every new compound.
	/// </summary>
	[ModelClass(MoExoCompoundTags.kClassId, "IMoExoCompound")]
	internal class MoExoCompound : MoBinaryCompoundRule, IMoExoCompound
	{
		#region Constructors

		internal MoExoCompound()
			: base()
		{
		}

		internal MoExoCompound(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		#endregion // Constructors

		#region ICmObject related items

		public override ClassOwnershipStatus OwnershipStatus { get { return ClassOwnershipStatus.kOwnerRequired; } }

		public override string ClassName
		{
			get { return "MoExoCompound"; }
		}

		public override int ClassID { get { return MoExoCompoundTags.kClassId; } }

		#endregion

		#region Data members

		// Objects this one owns;
		private System.Object m_ToMsaOA = null;

		#endregion
		#region Construction, Initialization, and Disposal

		#endregion // Construction, Initialization, and Disposal
		#region Properties
		#region Other properties

		#endregion // Other properties

		#region OA properties

		/// <summary>
		///  Get the ToMsaOA
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningAtomic, MoExoCompoundTags.kflidToMsa, "MoStemMsa")]
		public IMoStemMsa ToMsaOA
		{
			get
			{
				lock (SyncRoot)
				{
					// A loaded id is converted to the object on first read, under the lock.
					if (m_ToMsaOA is ICmObjectId)
						m_ToMsaOA = (IMoStemMsa)ConvertIdToObject((ICmObjectId)m_ToMsaOA);
					return (IMoStemMsa)m_ToMsaOA;
				}
			}
			set
			{
				SetToMsaOA(value, false);
			}
		}

		/// <summary>
		///  Set the ToMsaOA
		/// </summary>
		/// <param name="forDeleteObj">true when atomic owning object is being delete</param>
		private void SetToMsaOA(IMoStemMsa newObj, bool forDeleteObj)
		{
			var originalObj = ToMsaOA;
			// Reassigning the same MSA is ignored so it isn't deleted as the replaced object.
			if (newObj == originalObj)
				return;	// no changes

			// record for undo/redo system.
			Guid oldGuid = originalObj == null ? Guid.Empty : originalObj.Guid;
			Guid newGuid = Guid.Empty;

			if (newObj == null)
			{
				m_ToMsaOA = null;
			}
			else
			{
				// Hvo -2 marks a deleted object that can't be owned; -1 marks a new one
				// initialized here with this owner.
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					throw new FDOObjectDeletedException(String.Format("Using deleted object: {0}.", newObj.Guid));
				if (newObj.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
					((ICmObjectInternal)newObj).InitializeNewCmObject(Cache, this, MoExoCompoundTags.kflidToMsa, 0);
				else
					((ICmObjectInternal)newObj).SetOwner(this, MoExoCompoundTags.kflidToMsa, 0);
				newGuid = newObj.Guid;
				m_ToMsaOA = newObj;
			}
			if (!forDeleteObj)	// record for undo/redo system.
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
					RegisterObjectAsModified(this, MoExoCompoundTags.kflidToMsa, oldGuid, newGuid);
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
			ReadWriteServices.WriteAtomicObjectProperty(writer, "ToMsa", ObjectPropertyType.Owning, ToMsaOA);
		}

		/// <summary>
		/// Load this object from XML.
		/// </summary>
		/// <param name="root">The XML element that defines this object.</param>
		/// <param name="loadingServices">Helper class that holds needed servics for the loading process.</param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			ICmObjectIdFactory objFactory = loadingServices.m_objIdFactory;

			// load the atomic owned element: ToMsa
			XElement element = root.Element("ToMsa");
			if (element != null)
			{
				// The MSA is kept as an id until the getter first reads it; the element is then
				// removed so the base loader skips it.
				m_ToMsaOA = ReadWriteServices.LoadAtomicObjectProperty(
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
				case MoExoCompoundTags.kflidToMsa:
					lock (SyncRoot)
					{
						return m_ToMsaOA == null ? FdoCache.kNullHvo : ToMsaOA.Hvo;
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
				case MoExoCompoundTags.kflidToMsa:
					if (useAccessor)
						ToMsaOA = newValue == null ? null : (IMoStemMsa)newValue;
					else
						m_ToMsaOA = newValue == null ? null : (IMoStemMsa)newValue;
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
				case MoExoCompoundTags.kflidToMsa:
					// The slot is cleared without deleting the removee, and the change to empty is
					// recorded for undo.
					m_ToMsaOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee,
						MoExoCompoundTags.kflidToMsa, -2,
						true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.
						RegisterObjectAsModified(this, MoExoCompoundTags.kflidToMsa, removee.Guid, Guid.Empty);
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
			if (m_ToMsaOA != null)
			{
				// forDeleteObj true deletes the target MSA without a separate undo record.
				SetToMsaOA(null, true);
				m_ToMsaOA = null;
			}

			base.DeleteObjectBasics();
		}

		#endregion // Other methods

		#region Virtual methods

		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			var toMsaOA = m_ToMsaOA as ICmObjectInternal;
			if (toMsaOA != null)
				toMsaOA.RemoveIncomingRef(this);

			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_ToMsaOA != null)
			{
				if (m_ToMsaOA is ICmObjectId)
					m_ToMsaOA = (IMoStemMsa)ConvertIdToObject((ICmObjectId)m_ToMsaOA);
			}

			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// This virtual method is used when checking for missing objects.
		/// </summary>
		public override bool IsFieldRequired(int flid)
		{
			// ToMsa is required here in addition to the left and right MSAs the base requires.
			return flid == MoExoCompoundTags.kflidToMsa
				? true : base.IsFieldRequired(flid);
		}

		/// <summary>
		/// Create the required target stem MSA of a new compound.
		/// </summary>
		protected override void SetDefaultValuesAfterInit()
		{
			// The base call creates the left and right MSAs first, so a new compound owns three
			// MSAs.
			base.SetDefaultValuesAfterInit();

			var factory = m_cache.ServiceLocator.GetInstance<IMoStemMsaFactory>();
			ToMsaOA = factory.Create();
		}

		#endregion // Virtual methods
	}

	#endregion // MoExoCompound
}
