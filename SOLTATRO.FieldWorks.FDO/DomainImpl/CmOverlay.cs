using System;
using System.Collections.Generic;
using System.Linq;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.Utils;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
  #region CmOverlay
  /// <summary />
  [ModelClass(21, "ICmOverlay")]
  internal class CmOverlay : CmObject, ICmOverlay
  {
    private const int kflidName = 21001;
    private const int kflidPossList = 21002;
    private const int kflidPossItems = 21004;

    private string m_Name;
    private object m_PossListRA; // CmPossibilityList
    private IFdoReferenceCollection<ICmPossibility> m_PossItemsRC; // CmPossibility

    #region Construction and Initialization
    /// <summary>
    /// Initializes a new instance of the <see cref="CmOverlay"/> class.
    /// </summary>
    internal CmOverlay()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CmOverlay"/> class.
    /// </summary>
    /// <param name="guid">GUID for the object.
    /// Normally this is set up automatically on creation, and is essential for ensuring
    /// valid cross-references between objects.</param>
    internal CmOverlay(FdoCache cache, int hvo, Guid guid)
      : base(cache, hvo, guid)
    {
    }

    /// <summary>
    /// Some classes generally are not owned, some generally are owned
    /// (but CmObject cannot enforce this because owners are set via FLID not method),
    /// and some may be either.
    /// </summary>
    public override ClassOwnershipStatus OwnershipStatus
    {
      get { return ClassOwnershipStatus.kOwnerRequired; }
    }
    #endregion // Construction and Initialization

    #region Data Mgt / Loader virtual methods
    /// <summary>
    /// This is a helper used by DataSourceImpl and Cellar Importer (to convert
    /// real data from InterriReader records). Client classes should NOT use it.
    /// </summary>
    public override string ClassName
    {
      get { return "CmOverlay"; }
    }

    /// <summary>
    /// This is a helper used by DataSourceImpl and Cellar Importer (to convert
    /// real data from InterriReader records). Client classes should NOT use it.
    /// </summary>
    public override int ClassID
    {
      get { return 21; }
    }
    #endregion

    #region Model data
    /// <summary>
    /// Backing store for property 'Name'.
    /// </summary>
    [ModelProperty(CellarPropertyType.Unicode, kflidName, "string")]
    public string Name
    {
      get { return m_Name; }
      set
      {
        string newValue = value;
        // Names are kept in decomposed form (FormD), so precomposed and decomposed input compare
        // equal. Null and empty are stored as given.
        if (!string.IsNullOrEmpty(newValue))
          newValue = newValue.Normalize(System.Text.NormalizationForm.FormD);
        string originalValue = m_Name;
        // The comparison uses the normalized value. Setting the same text in another normalization
        // form records nothing for undo.
        if (newValue == originalValue)
          // Skipping save of value as it is the same as the old value.
          return;
        m_Name = newValue;
        ((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, kflidName, originalValue, newValue);
      }
    }

    /// <summary />
    [ModelProperty(CellarPropertyType.ReferenceAtomic, kflidPossList, "CmPossibilityList")]
    public ICmPossibilityList PossListRA
    {
      get
      {
        lock (SyncRoot)
        {
          // Until the PossList reference is first read after loading, the field holds only an
          // ICmObjectId. The first read swaps it for the live list, under SyncRoot so two threads
          // do not both convert it.
          if (m_PossListRA is ICmObjectId)
            m_PossListRA = (ICmPossibilityList)ConvertIdToAtomicRef((ICmObjectId)m_PossListRA);
        }
        return (ICmPossibilityList)m_PossListRA;
      }
      set
      {
        SetPossListRA(value, false);
      }
    }

    /// <summary />
    [ModelProperty(CellarPropertyType.ReferenceCollection, kflidPossItems, "CmPossibility")]
    public IFdoReferenceCollection<ICmPossibility> PossItemsRC
    {
      get
      {
        lock (SyncRoot)
        {
          // The collection is created lazily on first access, under the lock, so only one instance
          // is ever made.
          if (m_PossItemsRC == null)
            m_PossItemsRC = new FdoReferenceCollection<ICmPossibility>(((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService, m_cache.ServiceLocator.GetInstance<ICmPossibilityRepository>(), this, kflidPossItems);
        }
        return m_PossItemsRC;
      }
    }
    #endregion // Model data

    #region FDO
    /// <summary>
    /// Append to the given writer, the XML representation of this object.
    /// </summary>
    /// <param name="writer">The writer.</param>
    protected override void ToXMLStringInternal(System.Xml.XmlWriter writer)
    {
      base.ToXMLStringInternal(writer);

      ReadWriteServices.WriteUnicodeString(writer, "Name", m_Name);
      // This passes the resolved property and not the raw field, so an unresolved id is written as
      // the object it names.
      ReadWriteServices.WriteAtomicObjectProperty(writer, "PossList", ObjectPropertyType.Reference, PossListRA);
      // This passes the raw field. It is null when the collection was never loaded or touched, and
      // nothing is then created just to write it.
      ReadWriteServices.WriteVectorProperty(writer, "PossItems", m_PossItemsRC);
    }

    /// <summary>
    /// LoadFromDataStore is called by FdoDataStore to initialize new objects by
    /// reading the data store.
    /// It should read all properties of the object up to and possibly
    /// including all object's owned objects. Non-owned references can be read
    /// later by using the LoadReference method.
    /// </summary>
    protected override void LoadFromDataStoreInternal(System.Xml.Linq.XElement root, LoadingServices loadingServices)
    {
      var ObjIdFactory = loadingServices.m_objIdFactory;
      var UowService = loadingServices.m_uowService;
      // Each element is removed once it is read. The base loader then sees only the properties it
      // owns.
      System.Xml.Linq.XElement xelName = root.Element("Name");
      if (xelName != null)
      {
        m_Name = ReadWriteServices.LoadUnicodeString(xelName);
        xelName.Remove();
      }
      System.Xml.Linq.XElement xelPossList = root.Element("PossList");
      if (xelPossList != null)
      {
        // The reference is stored as an id and is not resolved here. Resolving waits until
        // PossListRA is first read, because the target may not be loaded yet.
        m_PossListRA = ReadWriteServices.LoadAtomicObjectProperty(xelPossList.Element("objsur"), ObjIdFactory);
        xelPossList.Remove();
      }
      System.Xml.Linq.XElement xelPossItems = root.Element("PossItems");
      if (xelPossItems != null)
      {
        // The collection is built only when the element is present. Otherwise the field stays null
        // until PossItemsRC is first read.
        m_PossItemsRC = new FdoReferenceCollection<ICmPossibility>(UowService, m_cache.ServiceLocator.GetInstance<ICmPossibilityRepository>(), this, kflidPossItems);
        ((IFdoVectorInternal)m_PossItemsRC).LoadFromDataStoreInternal(xelPossItems, ObjIdFactory);
        xelPossItems.Remove();
      }
      base.LoadFromDataStoreInternal(root, loadingServices);
    }
    #endregion

    #region Virtual method overrides

    #region ReferenceAndOwning category

    /// <summary>
    /// Gets the object property.
    /// </summary>
    protected override int GetObjectPropertyInternal(int flid)
    {
      switch (flid)
      {
        case kflidPossList:
          lock (SyncRoot)
          {
            // Null is reported as kNullHvo. Otherwise the property is read so that a pending id is
            // resolved before its Hvo is taken.
            return (m_PossListRA == null ? FdoCache.kNullHvo : PossListRA.Hvo);
          }
      }
      return base.GetObjectPropertyInternal(flid);
    }

    /// <summary>
    /// Sets the prop if possible.
    /// </summary>
    protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
    {
      switch (flid)
      {
        case kflidPossList:
          // When useAccessor is false the field is set directly. That skips the undo record and
          // the incoming-ref upkeep done in SetPossListRA.
          if (useAccessor)
            PossListRA = (ICmPossibilityList)newValue;
          else
            m_PossListRA = (ICmPossibilityList)newValue;
          break;
        default:
          base.SetPropertyInternal(flid, newValue, useAccessor);
          break;
      }
    }

    /// <summary>
    /// Returns an internal object vector property value.
    /// </summary>
    protected override int GetVectorSizeInternal(int flid)
    {
      switch (flid)
      {
        case kflidPossItems:
          lock (SyncRoot)
          {
            return (m_PossItemsRC == null ? 0 : m_PossItemsRC.Count);
          }
      }
      return base.GetVectorSizeInternal(flid);
    }

    /// <summary>
    /// Gets the element at the specified index in an internal object vector property.
    /// </summary>
    protected override int GetVectorItemInternal(int flid, int index)
    {
      if (flid == kflidPossItems)
      {
        lock (SyncRoot)
        {
          // This copies the collection to an array for each call. An index outside 0..Count-1
          // throws from the array access.
          return (m_PossItemsRC == null ? FdoCache.kNullHvo : m_PossItemsRC.ToArray()[index].Hvo);
        }
      }
      return base.GetVectorItemInternal(flid, index);
    }

    /// <summary>
    /// Gets the (zero-based) index of the object with the specified hvo.
    /// </summary>
    protected override int GetObjIndexInternal(int flid, int hvo)
    {
      if (flid == kflidPossItems)
      {
        lock (SyncRoot)
        {
          if (m_PossItemsRC == null)
            return -1;
          // An hvo that is not a CmPossibility cannot be in the collection, so it returns -1, the
          // same as for a missing collection.
          ICmObject target = GetObjectFromHvo(hvo);
          if (!(target is ICmPossibility))
            return -1;
          return Array.IndexOf(m_PossItemsRC.ToArray(), (ICmPossibility)target);
        }
      }
      return base.GetObjIndexInternal(flid, hvo);
    }
    /// <summary>
    /// Gets the vector property.
    /// </summary>
    protected override IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
    {
      switch (flid)
      {
        case kflidPossItems:
          lock (SyncRoot)
          {
            // A collection that was never created is reported as empty rather than being created
            // here.
            return m_PossItemsRC == null ? new ICmObject[0] : m_PossItemsRC.Objects;
          }
      }
      return base.GetVectorPropertyInternal(flid);
    }

    /// <summary>
    /// Sets an vector prop.
    /// </summary>
    protected override void SetPropertyInternal(int flid, Guid[] newValue, bool useAccessor)
    {
      switch (flid)
      {
        case kflidPossItems:
          ((IFdoVectorInternal)PossItemsRC).ReplaceAll(newValue, useAccessor);
          break;
        default:
          base.SetPropertyInternal(flid, newValue, useAccessor);
          break;
      }
    }

    /// <summary>
    /// Replaces items in a CoreCollection.
    /// </summary>
    protected override void ReplaceInternal(int flid, IEnumerable<ICmObject> thingsToRemove, IEnumerable<ICmObject> thingsToAdd)
    {
      switch (flid)
      {
        case kflidPossItems:
          ((IReplaceInSet)PossItemsRC).Replace(thingsToRemove, thingsToAdd);
          break;
        default:
          base.ReplaceInternal(flid, thingsToRemove, thingsToAdd);
          break;
      }
    }
    #endregion

    #region MiscUtabp category
    /// <summary>
    /// Gets an atomic string property
    /// </summary>
    protected override string GetStringPropertyInternal(int flid)
    {
      switch (flid)
      {
        case kflidName:
          return m_Name;
        default:
          return base.GetStringPropertyInternal(flid);
      }
    }

    /// <summary>
    /// Sets a Unicode string property
    /// </summary>
    /// <param name="flid"></param>
    /// <param name="newValue"></param>
    /// <param name="useAccessor"></param>
    protected override void SetPropertyInternal(int flid, string newValue, bool useAccessor)
    {
      switch (flid)
      {
        case kflidName:
          if (useAccessor)
            Name = newValue;
          else
            m_Name = newValue;
          break;
        default:
          base.SetPropertyInternal(flid, newValue, useAccessor);
          break;
      }
    }
    #endregion

    #endregion
    #region Helper methods
    /// <summary>
    /// Change the PossList of this object. Handles undo/redo.
    /// </summary>
    private void SetPossListRA(ICmPossibilityList newVal, bool forDeleteObj)
    {
      // Reading through the property first resolves any pending id. That lets oldVal be compared
      // by reference and have its incoming ref removed.
      ICmPossibilityList oldVal = PossListRA;
      if (newVal == oldVal)
        return; // no change.

      // Save guid and ignore get, since we don't want virtual handlers, paths, or other side effects.
      Guid oldGuid = (oldVal == null) ? Guid.Empty : oldVal.Guid;
      Guid newGuid = Guid.Empty;

      if (newVal == null)
      {
        m_PossListRA = null;
      }
      else
      {
        // An Hvo of -2 marks a deleted object and -1 an unowned one. Neither may be stored in the
        // reference.
        if (newVal.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
          throw new FDOObjectDeletedException(String.Format(
            "Using deleted object: {0}.", newVal.Guid.ToString()));
        if (newVal.Hvo == (int)SpecialHVOValues.kHvoUninitializedObject)
          throw new FDOObjectUninitializedException(String.Format(
            "Using unowned object in reference property: {0}.", newVal.Guid.ToString()));
        newGuid = newVal.Guid;
        m_PossListRA = newVal;
      }

      // During deletion no undo record is made for this change. Only the incoming-ref bookkeeping
      // below still runs.
      if (!forDeleteObj)
        ((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, kflidPossList, oldGuid, newGuid);

      // Handle inverse relationship between the old and the new value.
      if (oldVal != null)
        ((ICmObjectInternal)oldVal).RemoveIncomingRef(this);
      if (newVal != null)
        ((ICmObjectInternal)newVal).AddIncomingRef(this);
    }
    #endregion
    #region Other methods
    /// <summary>
    /// Delete this without ensuring that things are valid.
    /// </summary>
    protected override void DeleteObjectBasics()
    {
      // Remove outgoing references.

      if (m_PossListRA != null)
      {
        // forDeleteObj=true clears the reference and its inverse link without adding an undo
        // record.
        SetPossListRA(null, true);
        m_PossListRA = null;
      }

      if (m_PossItemsRC != null)
      {
        ((IFdoClearForDelete)m_PossItemsRC).Clear(true);
        m_PossItemsRC = null;
      }
      base.DeleteObjectBasics();
    }

    /// <summary>
    /// Remove the references to this object from other objects (on which it has an outgoing ref).
    /// </summary>
    protected override void ClearIncomingRefsOnOutgoingRefsInternal()
    {
      {
        // This reads the raw field and not PossListRA, so it never resolves an id. A field that
        // still holds an unresolved ICmObjectId fails the cast, yields null and is skipped.
        var oldTarget = m_PossListRA as ICmObjectInternal;
        if (oldTarget != null)
          oldTarget.RemoveIncomingRef(this);
      }

      {
        var vector = m_PossItemsRC;
        // This touches the raw field so that undo never creates an empty collection.
        if (vector != null)
          ((IVector)vector).ClearForUndo();
      }

      base.ClearIncomingRefsOnOutgoingRefsInternal();
    }

    /// <summary>
    /// Restore any incoming references from other objects (on which it has an outgoing ref).
    /// </summary>
    protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
    {
      if (m_PossListRA != null)
      {
        // After undo the field may still hold an unresolved id. It must become a live object
        // before AddIncomingRef can be called on it.
        if (m_PossListRA is ICmObjectId)
          m_PossListRA = (ICmPossibilityList)ConvertIdToObject((ICmObjectId)m_PossListRA);
        ((ICmObjectInternal)m_PossListRA).AddIncomingRef(this);
      }

      {
        var vector = m_PossItemsRC;
        if (vector != null)
          ((IVector)vector).RestoreAfterUndo();
      }

      base.RestoreIncomingRefsOnOutgoingRefsInternal();
    }

    /// <summary>
    /// Removes the link from this object to the target given.
    /// </summary>
    internal override void RemoveAReferenceCore(ICmObject target)
    {
      // The comparison is by reference on the raw field. An unresolved id never equals the target,
      // and the call then falls through to the base.
      if (m_PossListRA == target)
      {
        PossListRA = null;
      }
      else
        base.RemoveAReferenceCore(target);
    }

    /// <summary>
    /// Replaces the reference object.
    /// </summary>
    internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
    {
      if (m_PossListRA == target)
      {
        // This cast requires the replacement to be a concrete CmPossibilityList, or null. Any
        // other type throws InvalidCastException.
        PossListRA = (CmPossibilityList)replacement;
      }
      else
        base.ReplaceAReferenceCore(target, replacement);
    }

    /// <summary>
    /// Add an ICmObject for each direct external objref to the collector.
    /// </summary>
    internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
    {
      // Reading the properties resolves a pending id and may create an empty PossItems collection.
      var _PossListRA = PossListRA;
      if (_PossListRA != null)
        collector.Add(_PossListRA);
      foreach (var obj in PossItemsRC)
        collector.Add(obj);
      base.AddAllReferencedObjectsInternal(collector);
    }
    #endregion
  }
  #endregion // CmOverlay
}
