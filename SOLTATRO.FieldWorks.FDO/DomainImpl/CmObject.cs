using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.Utils;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	/// <summary>
	/// The base of every class of the model: identity, ownership, the life cycle (creation and
	/// deletion), incoming references, XML and access to the properties by flid. The subclasses
	/// override the ...Internal virtuals for their own properties and pass any other flid on to
	/// their base; a flid that reaches this class is one the object does not have.
	/// </summary>
	internal abstract class CmObject : ICmObjectInternal, IReferenceSource
	{
		#region Data members

		/// <summary>The cache; null while the object is new.</summary>
		protected FdoCache m_cache;
		private int m_hvo = (int)SpecialHVOValues.kHvoUninitializedObject;
		private Guid m_guid;
		/// <summary>
		/// The owner, or its ICmObjectId after loading until it is first read.
		/// </summary>
		private object m_owner;
		private int m_owningFlid;
		/// <summary>
		/// One entry per reference to this object: a source that refers to it twice is here twice.
		/// </summary>
		private readonly List<IReferenceSource> m_incomingRefs = new List<IReferenceSource>();
		private readonly object m_syncRoot = new object();

		/// <summary>The classes of the model by class name, for loading.</summary>
		private static readonly Dictionary<string, Type> s_modelClasses = typeof(CmObject).Assembly.GetTypes()
			.Where(type => type.GetCustomAttribute<ModelClassAttribute>() != null)
			.ToDictionary(type => type.Name);

		/// <summary>The flids of the owning atomic properties (a flid belongs to one class).</summary>
		private static readonly HashSet<int> s_owningAtomicFlids = new HashSet<int>(s_modelClasses.Values
			.SelectMany(type => type.GetProperties())
			.Select(property => property.GetCustomAttribute<ModelPropertyAttribute>())
			.Where(attribute => attribute != null && attribute.PropertyType == CellarPropertyType.OwningAtomic)
			.Select(attribute => attribute.Flid));

		#endregion Data members

		#region Constructors

		/// <summary>
		/// A new object, not yet in a cache (Hvo -1).
		/// </summary>
		protected CmObject()
		{
		}

		/// <summary>
		/// An object rebuilt from the store.
		/// </summary>
		protected CmObject(FdoCache cache, int hvo, Guid guid)
		{
			m_cache = cache;
			m_hvo = hvo;
			m_guid = guid;
		}

		#endregion Constructors

		#region ICmObject

		/// <summary />
		public int Hvo
		{
			get { return m_hvo; }
		}

		/// <summary />
		public Guid Guid
		{
			get { return m_guid; }
		}

		/// <summary />
		public FdoCache Cache
		{
			get { return m_cache; }
		}

		/// <summary />
		public ICmObject Owner
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_owner is ICmObjectId)
						m_owner = ConvertIdToObject((ICmObjectId)m_owner);
					return (ICmObject)m_owner;
				}
			}
		}

		/// <summary />
		public int OwningFlid
		{
			get { return m_owningFlid; }
		}

		/// <summary />
		public abstract int ClassID { get; }

		/// <summary />
		public abstract string ClassName { get; }

		/// <summary />
		public abstract ClassOwnershipStatus OwnershipStatus { get; }

		/// <summary>
		/// The class name, in the user writing system; classes with a name override it.
		/// </summary>
		public virtual ITsString ShortNameTSS
		{
			get { return m_cache.TsStrFactory.MakeString(ClassName, m_cache.WritingSystemFactory.UserWs); }
		}

		/// <summary>
		/// No property is required unless a class says so.
		/// </summary>
		public virtual bool IsFieldRequired(int flid)
		{
			return false;
		}

		/// <summary />
		public void AllReferencedObjects(List<ICmObject> collector)
		{
			AddAllReferencedObjectsInternal(collector);
		}

		#endregion ICmObject

		#region Helpers for the subclasses

		/// <summary>What the lazily converted fields are locked on.</summary>
		protected object SyncRoot
		{
			get { return m_syncRoot; }
		}

		/// <summary>The live object the id stands for.</summary>
		protected ICmObject ConvertIdToObject(ICmObjectId id)
		{
			return m_cache.DataStore.GetObject(id.Guid);
		}

		/// <summary>The live object an atomic reference's id stands for.</summary>
		protected ICmObject ConvertIdToAtomicRef(ICmObjectId id)
		{
			return ConvertIdToObject(id);
		}

		/// <summary>The live object with the hvo.</summary>
		protected ICmObject GetObjectFromHvo(int hvo)
		{
			return m_cache.DataStore.GetObject(hvo);
		}

		/// <summary>The objects that refer to this one, once per reference.</summary>
		internal IEnumerable<ICmObject> ReferringObjects
		{
			get
			{
				return IncomingRefSources().Select(source => source.Referrer).ToArray();
			}
		}

		private IUnitOfWorkService UnitOfWorkService
		{
			get { return ((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService; }
		}

		#endregion Helpers for the subclasses

		#region Life cycle

		/// <summary>
		/// Give the new object a guid and an hvo, put it into the store, set its owner, record its
		/// creation, and last let the class set its default values.
		/// </summary>
		public void InitializeNewCmObject(FdoCache cache, ICmObject owner, int owningFlid, int ord)
		{
			m_cache = cache;
			m_guid = Guid.NewGuid();
			m_hvo = cache.DataStore.GetNextRealHvo();
			cache.DataStore.Add(this);
			m_owner = owner;
			m_owningFlid = owningFlid;
			UnitOfWorkService.RegisterObjectAsCreated(this);
			SetDefaultValuesAfterInit();
		}

		/// <summary>
		/// No owner class of this program's objects is part of it, so an object kept at the top of
		/// a project is made live without an owner.
		/// </summary>
		public void InitializeNewOwnerlessCmObject(FdoCache cache)
		{
			InitializeNewCmObject(cache, null, 0, 0);
		}

		/// <summary />
		public void SetOwner(ICmObject owner, int owningFlid, int ord)
		{
			LeaveOwner();
			SetOwnerDirect(owner, owningFlid);
		}

		/// <summary>
		/// Record the owner without telling anyone (undo sets ownership back this way).
		/// </summary>
		internal void SetOwnerDirect(ICmObject owner, int owningFlid)
		{
			lock (SyncRoot)
			{
				m_owner = owner;
				m_owningFlid = owningFlid;
			}
		}

		/// <summary>
		/// The owner drops this object if its owning property still holds it (an owning setter
		/// that replaces or clears the value has dropped it already).
		/// </summary>
		private void LeaveOwner()
		{
			var owner = (CmObject)Owner;
			if (owner == null)
				return;
			bool held = s_owningAtomicFlids.Contains(m_owningFlid)
				? owner.GetObjectPropertyInternal(m_owningFlid) == Hvo
				: owner.GetObjIndexInternal(m_owningFlid, Hvo) >= 0;
			if (held)
				owner.RemoveOwnee(m_owningFlid, this);
		}

		/// <summary>
		/// The owner drops the object if it still holds it; the classes delete what the object owns
		/// and clear its references; then every remaining referrer drops its reference, the object
		/// leaves the store, its deletion is recorded with the XML that rebuilds it, and Hvo is -2.
		/// </summary>
		public void DeleteObject()
		{
			string xml = ToXmlString();
			LeaveOwner();
			DeleteObjectBasics();
			foreach (var source in IncomingRefSources())
				source.RemoveAReference(this);
			lock (SyncRoot)
				m_incomingRefs.Clear();
			m_cache.DataStore.Remove(this);
			UnitOfWorkService.RegisterObjectAsDeleted(this, xml);
			m_hvo = (int)SpecialHVOValues.kHvoObjectDeleted;
		}

		/// <summary>
		/// Undo takes a new object out of the store this way, and redo puts it back.
		/// </summary>
		internal void SetHvo(int hvo)
		{
			m_hvo = hvo;
		}

		/// <summary />
		public void ReplaceIncomingReferences(ICmObject replacement)
		{
			foreach (var source in IncomingRefSources())
				source.ReplaceAReference(this, replacement);
		}

		/// <summary>A copy of the incoming references, one entry per reference.</summary>
		private IReferenceSource[] IncomingRefSources()
		{
			lock (SyncRoot)
				return m_incomingRefs.ToArray();
		}

		/// <summary />
		public void AddIncomingRef(IReferenceSource source)
		{
			lock (SyncRoot)
				m_incomingRefs.Add(source);
		}

		/// <summary />
		public void RemoveIncomingRef(IReferenceSource source)
		{
			lock (SyncRoot)
				m_incomingRefs.Remove(source);
		}

		/// <summary />
		public void RemoveObjectSideEffects(RemoveObjectEventArgs e)
		{
			RemoveObjectSideEffectsInternal(e);
		}

		/// <summary>The targets of this object's references forget it (undo).</summary>
		internal void ClearIncomingRefsOnOutgoingRefs()
		{
			ClearIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>The targets of this object's references count it again, ids becoming objects.</summary>
		internal void RestoreIncomingRefsOnOutgoingRefs()
		{
			RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		#endregion Life cycle

		#region IReferenceSource

		ICmObject IReferenceSource.Referrer
		{
			get { return this; }
		}

		void IReferenceSource.RemoveAReference(ICmObject target)
		{
			RemoveAReferenceCore(target);
		}

		void IReferenceSource.ReplaceAReference(ICmObject target, ICmObject replacement)
		{
			ReplaceAReferenceCore(target, replacement);
		}

		#endregion IReferenceSource

		#region XML

		/// <summary>
		/// The object's rt element: class, guid and owner, holding what the classes write.
		/// </summary>
		internal void ToXml(XmlWriter writer)
		{
			writer.WriteStartElement("rt");
			writer.WriteAttributeString("class", ClassName);
			writer.WriteAttributeString("guid", Guid.ToString());
			var owner = Owner;
			if (owner != null)
			{
				writer.WriteAttributeString("ownerguid", owner.Guid.ToString());
				writer.WriteAttributeString("ownflid", m_owningFlid.ToString());
			}
			ToXMLStringInternal(writer);
			writer.WriteEndElement();
		}

		/// <summary>
		/// The object's rt element as a string.
		/// </summary>
		internal string ToXmlString()
		{
			var builder = new StringBuilder();
			using (var writer = XmlWriter.Create(builder, new XmlWriterSettings { OmitXmlDeclaration = true }))
				ToXml(writer);
			return builder.ToString();
		}

		/// <summary>
		/// Rebuild an object from its rt element: the class named there, through its (cache, hvo,
		/// guid) constructor, then its load. References stay ids until they are turned into objects.
		/// </summary>
		internal static CmObject CreateFromXml(FdoCache cache, XElement rt, int hvo, LoadingServices loadingServices)
		{
			string className = rt.Attribute("class").Value;
			Type type;
			if (!s_modelClasses.TryGetValue(className, out type))
				throw new InvalidDataException(string.Format("Unknown class: {0}.", className));
			var obj = (CmObject)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null,
				new object[] { cache, hvo, new Guid(rt.Attribute("guid").Value) }, null);
			var owner = rt.Attribute("ownerguid");
			if (owner != null)
			{
				obj.m_owner = loadingServices.m_objIdFactory.FromGuid(new Guid(owner.Value));
				obj.m_owningFlid = int.Parse(rt.Attribute("ownflid").Value);
			}
			obj.LoadFromDataStoreInternal(rt, loadingServices);
			return obj;
		}

		#endregion XML

		#region By-flid access

		/// <summary />
		public int GetObjectProperty(int flid)
		{
			return GetObjectPropertyInternal(flid);
		}

		/// <summary />
		public void SetProperty(int flid, ICmObject newValue, bool useAccessor)
		{
			SetPropertyInternal(flid, newValue, useAccessor);
		}

		/// <summary />
		public void SetProperty(int flid, Guid[] newValue, bool useAccessor)
		{
			SetPropertyInternal(flid, newValue, useAccessor);
		}

		/// <summary />
		public void SetProperty(int flid, string newValue, bool useAccessor)
		{
			SetPropertyInternal(flid, newValue, useAccessor);
		}

		/// <summary />
		public void SetProperty(int flid, bool newValue, bool useAccessor)
		{
			SetPropertyInternal(flid, newValue, useAccessor);
		}

		/// <summary />
		public void SetProperty(int flid, int newValue, bool useAccessor)
		{
			SetPropertyInternal(flid, newValue, useAccessor);
		}

		/// <summary />
		public void SetProperty(int flid, ITsString newValue, bool useAccessor)
		{
			SetPropertyInternal(flid, newValue, useAccessor);
		}

		/// <summary />
		public int GetVectorSize(int flid)
		{
			return GetVectorSizeInternal(flid);
		}

		/// <summary />
		public int GetVectorItem(int flid, int index)
		{
			return GetVectorItemInternal(flid, index);
		}

		/// <summary />
		public int GetObjIndex(int flid, int hvo)
		{
			return GetObjIndexInternal(flid, hvo);
		}

		/// <summary />
		public IEnumerable<ICmObject> GetVectorProperty(int flid)
		{
			return GetVectorPropertyInternal(flid);
		}

		/// <summary />
		public void Replace(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			ReplaceInternal(flid, start, numberToDelete, thingsToAdd);
		}

		/// <summary />
		public void Replace(int flid, IEnumerable<ICmObject> thingsToRemove, IEnumerable<ICmObject> thingsToAdd)
		{
			ReplaceInternal(flid, thingsToRemove, thingsToAdd);
		}

		/// <summary />
		public int GetIntegerValue(int flid)
		{
			return GetIntegerValueInternal(flid);
		}

		/// <summary />
		public bool GetBoolProperty(int flid)
		{
			return GetBoolPropertyInternal(flid);
		}

		/// <summary />
		public string GetStringProperty(int flid)
		{
			return GetStringPropertyInternal(flid);
		}

		/// <summary />
		public ITsString GetITsStringProperty(int flid)
		{
			return GetITsStringPropertyInternal(flid);
		}

		/// <summary />
		public ITsMultiString GetITsMultiStringProperty(int flid)
		{
			return GetITsMultiStringPropertyInternal(flid);
		}

		/// <summary>
		/// The error for a flid that no class of this object handles.
		/// </summary>
		private ArgumentException UnknownFlid(int flid)
		{
			return new ArgumentException(string.Format("{0} has no property {1} of this kind.", ClassName, flid), "flid");
		}

		#endregion By-flid access

		#region Virtuals the classes override

		/// <summary>Set the default values of a new object.</summary>
		protected virtual void SetDefaultValuesAfterInit()
		{
		}

		/// <summary>Delete what the object owns and clear its references.</summary>
		protected virtual void DeleteObjectBasics()
		{
		}

		/// <summary>The targets of the object's references forget it.</summary>
		protected virtual void ClearIncomingRefsOnOutgoingRefsInternal()
		{
		}

		/// <summary>The targets of the object's references count it again.</summary>
		protected virtual void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
		}

		/// <summary>Drop the first reference to the target.</summary>
		internal virtual void RemoveAReferenceCore(ICmObject target)
		{
		}

		/// <summary>Make the first reference to the target refer to the replacement.</summary>
		internal virtual void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
		}

		/// <summary>Add the objects this one refers to.</summary>
		internal virtual void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
		}

		/// <summary>Take an owned object out of its owning property without deleting it.</summary>
		internal virtual void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			throw UnknownFlid(owningFlid);
		}

		/// <summary>What an owner does when an owned object leaves a property.</summary>
		protected virtual void RemoveObjectSideEffectsInternal(RemoveObjectEventArgs e)
		{
		}

		/// <summary>Write the object's properties.</summary>
		protected virtual void ToXMLStringInternal(XmlWriter writer)
		{
		}

		/// <summary>Read the object's properties.</summary>
		protected virtual void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
		}

		/// <summary />
		protected virtual int GetObjectPropertyInternal(int flid)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual void SetPropertyInternal(int flid, Guid[] newValue, bool useAccessor)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual void SetPropertyInternal(int flid, string newValue, bool useAccessor)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual void SetPropertyInternal(int flid, int newValue, bool useAccessor)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual void SetPropertyInternal(int flid, ITsString newValue, bool useAccessor)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual int GetVectorSizeInternal(int flid)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual int GetVectorItemInternal(int flid, int index)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual int GetObjIndexInternal(int flid, int hvo)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual void ReplaceInternal(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual void ReplaceInternal(int flid, IEnumerable<ICmObject> thingsToRemove, IEnumerable<ICmObject> thingsToAdd)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual int GetIntegerValueInternal(int flid)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual bool GetBoolPropertyInternal(int flid)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual string GetStringPropertyInternal(int flid)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual ITsString GetITsStringPropertyInternal(int flid)
		{
			throw UnknownFlid(flid);
		}

		/// <summary />
		protected virtual ITsMultiString GetITsMultiStringPropertyInternal(int flid)
		{
			throw UnknownFlid(flid);
		}

		#endregion Virtuals the classes override
	}
}
