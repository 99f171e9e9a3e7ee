using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SOLTATRO.FieldWorks.FDO.Infrastructure
{
	/// <summary>
	/// A property that holds several objects.
	/// </summary>
	public interface IFdoVector
	{
		/// <summary>The number of objects.</summary>
		int Count { get; }

		/// <summary>A copy of the objects.</summary>
		IEnumerable<ICmObject> Objects { get; }

		/// <summary>The guids of the objects.</summary>
		Guid[] ToGuidArray();
	}

	/// <summary>
	/// A property that holds several objects of type T.
	/// </summary>
	public interface IFdoVector<T> : IFdoVector, IEnumerable<T>
		where T : class, ICmObject
	{
		/// <summary>Add the object.</summary>
		void Add(T item);

		/// <summary>Remove the object; an owned one is deleted.</summary>
		bool Remove(T item);
	}

	/// <summary>
	/// An ordered vector.
	/// </summary>
	public interface IFdoList<T> : IFdoVector<T>
		where T : class, ICmObject
	{
		/// <summary>The index'th object.</summary>
		T this[int index] { get; }

		/// <summary>The index of the object, or -1.</summary>
		int IndexOf(T item);

		/// <summary>Insert the object at the index.</summary>
		void Insert(int index, T item);

		/// <summary>Replace count objects from start with the things to add.</summary>
		void Replace(int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd);
	}

	/// <summary>An unordered set of owned objects.</summary>
	public interface IFdoOwningCollection<T> : IFdoVector<T>
		where T : class, ICmObject
	{
	}

	/// <summary>An ordered list of owned objects.</summary>
	public interface IFdoOwningSequence<T> : IFdoList<T>
		where T : class, ICmObject
	{
	}

	/// <summary>An unordered set of referenced objects; each is held once.</summary>
	public interface IFdoReferenceCollection<T> : IFdoVector<T>
		where T : class, ICmObject
	{
	}

	/// <summary>An ordered list of referenced objects; one may be held more than once.</summary>
	public interface IFdoReferenceSequence<T> : IFdoList<T>
		where T : class, ICmObject
	{
	}

	/// <summary>
	/// Removing and adding objects of a collection.
	/// </summary>
	internal interface IReplaceInSet
	{
		/// <summary />
		void Replace(IEnumerable<ICmObject> thingsToRemove, IEnumerable<ICmObject> thingsToAdd);
	}

	/// <summary>
	/// Loading a vector and setting all of it.
	/// </summary>
	internal interface IFdoVectorInternal
	{
		/// <summary>Read the objsur elements of the property element as ids.</summary>
		void LoadFromDataStoreInternal(XElement element, ICmObjectIdFactory factory);

		/// <summary>Make the vector hold the objects with the guids; without the accessor the list
		/// is set as it is, with no change recorded.</summary>
		void ReplaceAll(Guid[] newValue, bool useAccessor);
	}

	/// <summary>
	/// Emptying a vector whose owner is being deleted.
	/// </summary>
	internal interface IFdoClearForDelete
	{
		/// <summary />
		void Clear(bool forDeleteObj);
	}

	/// <summary>
	/// Taking an owned object out of a collection without deleting it.
	/// </summary>
	internal interface IFdoOwningCollectionInternal<T>
	{
		/// <summary />
		void RemoveOwnee(T item);
	}

	/// <summary>
	/// Taking an owned object out of a sequence without deleting it.
	/// </summary>
	internal interface IFdoOwningSequenceInternal<T>
	{
		/// <summary />
		void RemoveOwnee(T item);
	}

	/// <summary>
	/// A reference vector's incoming references on its targets, for undo.
	/// </summary>
	internal interface IVector
	{
		/// <summary>The targets forget this vector.</summary>
		void ClearForUndo();

		/// <summary>The targets count this vector again.</summary>
		void RestoreAfterUndo();
	}
}
