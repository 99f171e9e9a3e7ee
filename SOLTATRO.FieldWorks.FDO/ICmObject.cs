using System;
using System.Collections.Generic;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;

namespace SOLTATRO.FieldWorks.FDO
{
	/// <summary>
	/// What every object of the model has.
	/// </summary>
	public interface ICmObject
	{
		/// <summary>The object's handle in its cache: -1 while it is new, -2 once it is deleted.</summary>
		int Hvo { get; }

		/// <summary>The object's lasting identity.</summary>
		Guid Guid { get; }

		/// <summary>The cache that holds the object.</summary>
		FdoCache Cache { get; }

		/// <summary>The object that owns this one, or null.</summary>
		ICmObject Owner { get; }

		/// <summary>The property of the owner that holds this object.</summary>
		int OwningFlid { get; }

		/// <summary>The class id of the model.</summary>
		int ClassID { get; }

		/// <summary>The class name of the model.</summary>
		string ClassName { get; }

		/// <summary>Whether objects of the class need an owner.</summary>
		ClassOwnershipStatus OwnershipStatus { get; }

		/// <summary>A short name of the object.</summary>
		ITsString ShortNameTSS { get; }

		/// <summary>Whether the property must have a value.</summary>
		bool IsFieldRequired(int flid);

		/// <summary>Add every object this one refers to to the collector.</summary>
		void AllReferencedObjects(List<ICmObject> collector);
	}

	/// <summary>
	/// The objects of one class of the model that the store holds.
	/// </summary>
	public interface IRepository<T>
	{
		/// <summary>Every live object whose class id is the repository's.</summary>
		IEnumerable<T> AllInstances();

		/// <summary>The object with the guid.</summary>
		T GetObject(Guid guid);
	}
}
