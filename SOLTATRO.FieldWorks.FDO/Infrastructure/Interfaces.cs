using System;
using System.Collections.Generic;
using SOLTATRO.FieldWorks.Common.COMInterfaces;

namespace SOLTATRO.FieldWorks.FDO.Infrastructure
{
	#region ICmObjectInternal
	/// <summary>
	/// What the data layer itself does with an object: bringing it to life, ownership, deletion,
	/// incoming references and access to its properties by flid.
	/// </summary>
	public interface ICmObjectInternal : ICmObject
	{
		/// <summary>Make a new object live, owned by the owner in the property flid.</summary>
		void InitializeNewCmObject(FdoCache cache, ICmObject owner, int owningFlid, int ord);

		/// <summary>Make a new object live without an owner, at the top of the project.</summary>
		void InitializeNewOwnerlessCmObject(FdoCache cache);

		/// <summary>Move a live object to a new owner; its old owner loses it.</summary>
		void SetOwner(ICmObject owner, int owningFlid, int ord);

		/// <summary>Delete the object, what it owns and every reference to it.</summary>
		void DeleteObject();

		/// <summary>Make every reference to this object refer to the replacement instead.</summary>
		void ReplaceIncomingReferences(ICmObject replacement);

		/// <summary>Count one more reference from the source.</summary>
		void AddIncomingRef(IReferenceSource source);

		/// <summary>Count one reference less from the source.</summary>
		void RemoveIncomingRef(IReferenceSource source);

		/// <summary>Called on an owner when an owned object has been taken out of a property.</summary>
		void RemoveObjectSideEffects(RemoveObjectEventArgs e);

		/// <summary>The hvo of an atomic object property, or 0.</summary>
		int GetObjectProperty(int flid);

		/// <summary>Set an atomic object property, through its accessor or directly.</summary>
		void SetProperty(int flid, ICmObject newValue, bool useAccessor);

		/// <summary>Set a vector property to the objects with the guids.</summary>
		void SetProperty(int flid, Guid[] newValue, bool useAccessor);

		/// <summary>Set a string property.</summary>
		void SetProperty(int flid, string newValue, bool useAccessor);

		/// <summary>Set a boolean property.</summary>
		void SetProperty(int flid, bool newValue, bool useAccessor);

		/// <summary>Set an integer property.</summary>
		void SetProperty(int flid, int newValue, bool useAccessor);

		/// <summary>Set an ITsString property.</summary>
		void SetProperty(int flid, ITsString newValue, bool useAccessor);

		/// <summary>The number of objects in a vector property.</summary>
		int GetVectorSize(int flid);

		/// <summary>The hvo of the index'th object of a vector property.</summary>
		int GetVectorItem(int flid, int index);

		/// <summary>The index of the object in a vector property, or -1.</summary>
		int GetObjIndex(int flid, int hvo);

		/// <summary>A copy of the objects of a vector property.</summary>
		IEnumerable<ICmObject> GetVectorProperty(int flid);

		/// <summary>Replace count objects of a sequence from start with the things to add.</summary>
		void Replace(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd);

		/// <summary>Remove and add objects of a collection.</summary>
		void Replace(int flid, IEnumerable<ICmObject> thingsToRemove, IEnumerable<ICmObject> thingsToAdd);

		/// <summary>The value of an integer property.</summary>
		int GetIntegerValue(int flid);

		/// <summary>The value of a boolean property.</summary>
		bool GetBoolProperty(int flid);

		/// <summary>The value of a string property.</summary>
		string GetStringProperty(int flid);

		/// <summary>The value of an ITsString property.</summary>
		ITsString GetITsStringProperty(int flid);

		/// <summary>The value of a multi-string property.</summary>
		ITsMultiString GetITsMultiStringProperty(int flid);
	}
	#endregion ICmObjectInternal

	#region IReferenceSource
	/// <summary>
	/// What holds a reference to an object: an object (atomic reference) or a reference vector.
	/// </summary>
	public interface IReferenceSource
	{
		/// <summary>The object the reference belongs to.</summary>
		ICmObject Referrer { get; }

		/// <summary>Drop one reference to the target.</summary>
		void RemoveAReference(ICmObject target);

		/// <summary>Make one reference to the target refer to the replacement.</summary>
		void ReplaceAReference(ICmObject target, ICmObject replacement);
	}
	#endregion IReferenceSource

	#region RemoveObjectEventArgs
	/// <summary>
	/// Tells an owner which object left which of its properties.
	/// </summary>
	public class RemoveObjectEventArgs : EventArgs
	{
		/// <summary />
		public RemoveObjectEventArgs(ICmObject objectRemoved, int flid, int index, bool forDeletion)
		{
			ObjectRemoved = objectRemoved;
			Flid = flid;
			Index = index;
			ForDeletion = forDeletion;
		}

		/// <summary>The object that was removed.</summary>
		public ICmObject ObjectRemoved { get; }

		/// <summary>The property it was removed from.</summary>
		public int Flid { get; }

		/// <summary>Its index there.</summary>
		public int Index { get; }

		/// <summary>Whether it is being deleted.</summary>
		public bool ForDeletion { get; }
	}
	#endregion RemoveObjectEventArgs

	#region IServiceLocatorInternal
	/// <summary>
	/// The services of a cache that only the data layer and its callers that manage changes use.
	/// </summary>
	public interface IServiceLocatorInternal
	{
		/// <summary>The cache's unit-of-work service.</summary>
		IUnitOfWorkService UnitOfWorkService { get; }
	}
	#endregion IServiceLocatorInternal

	#region IUnitOfWorkService
	/// <summary>
	/// Records the changes of a task so that the last task can be undone and redone. A change made
	/// while no task is open is applied and is not undoable.
	/// </summary>
	public interface IUnitOfWorkService
	{
		/// <summary>Start a task.</summary>
		void BeginTask();

		/// <summary>End the task; it becomes the one to undo.</summary>
		void EndTask();

		/// <summary>Whether a task can be undone.</summary>
		bool CanUndo { get; }

		/// <summary>Whether an undone task can be redone.</summary>
		bool CanRedo { get; }

		/// <summary>Undo the last task.</summary>
		void Undo();

		/// <summary>Redo the last undone task.</summary>
		void Redo();

		/// <summary>A new object was made live.</summary>
		void RegisterObjectAsCreated(ICmObject newObject);

		/// <summary>An object was deleted; its XML rebuilds it.</summary>
		void RegisterObjectAsDeleted(ICmObject deletedObject, string xml);

		/// <summary>A boolean property changed.</summary>
		void RegisterObjectAsModified(ICmObject dirtball, int flid, bool originalValue, bool newValue);

		/// <summary>An integer property changed.</summary>
		void RegisterObjectAsModified(ICmObject dirtball, int flid, int originalValue, int newValue);

		/// <summary>A string property changed.</summary>
		void RegisterObjectAsModified(ICmObject dirtball, int flid, string originalValue, string newValue);

		/// <summary>An ITsString property changed.</summary>
		void RegisterObjectAsModified(ICmObject dirtball, int flid, ITsString originalValue, ITsString newValue);

		/// <summary>One writing system of a multi-string property changed.</summary>
		void RegisterObjectAsModified(ICmObject dirtball, int flid, int ws, ITsString originalValue, ITsString newValue);

		/// <summary>An owning atomic property changed.</summary>
		void RegisterObjectAsModified(ICmObject dirtball, int flid, Guid originalValue, Guid newValue);

		/// <summary>An owning vector property changed.</summary>
		void RegisterObjectAsModified(ICmObject dirtball, int flid, Guid[] originalValue, Guid[] newValue);

		/// <summary>An atomic reference property changed.</summary>
		void RegisterObjectAsModifiedRef(ICmObject dirtball, int flid, Guid originalValue, Guid newValue);

		/// <summary>A reference vector property changed.</summary>
		void RegisterObjectAsModifiedRef(ICmObject dirtball, int flid, Guid[] originalValue, Guid[] newValue);
	}
	#endregion IUnitOfWorkService

	#region Ids and the store
	/// <summary>
	/// The guid of an object read from XML, standing for it until it is turned into the object.
	/// </summary>
	internal interface ICmObjectId
	{
		/// <summary />
		Guid Guid { get; }
	}

	/// <summary>
	/// Makes ICmObjectId values.
	/// </summary>
	internal interface ICmObjectIdFactory
	{
		/// <summary />
		ICmObjectId FromGuid(Guid guid);
	}

	/// <summary>
	/// The store of a cache's live objects.
	/// </summary>
	internal interface IDataReader
	{
		/// <summary>The object with the guid.</summary>
		ICmObject GetObject(Guid guid);

		/// <summary>The object with the hvo.</summary>
		ICmObject GetObject(int hvo);

		/// <summary>A free hvo for a new object.</summary>
		int GetNextRealHvo();

		/// <summary>The live objects whose class id is the given one, in order of hvo.</summary>
		IEnumerable<ICmObject> AllInstances(int classId);
	}
	#endregion Ids and the store
}
