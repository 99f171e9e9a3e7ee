using System;
using SOLTATRO.CoreImpl;

namespace SOLTATRO.FieldWorks.FDO.Infrastructure
{
	/// <summary>
	/// Marks a class of the model with its class id and its interface.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	internal sealed class ModelClassAttribute : Attribute
	{
		/// <summary />
		internal ModelClassAttribute(int classId, string interfaceName)
		{
			ClassId = classId;
			InterfaceName = interfaceName;
		}

		/// <summary>The class id.</summary>
		internal int ClassId { get; }

		/// <summary>The name of the class's interface.</summary>
		internal string InterfaceName { get; }
	}

	/// <summary>
	/// Marks a property of the model with its kind, its flid and the type of its value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class ModelPropertyAttribute : Attribute
	{
		/// <summary />
		internal ModelPropertyAttribute(CellarPropertyType propertyType, int flid, string signature)
		{
			PropertyType = propertyType;
			Flid = flid;
			Signature = signature;
		}

		/// <summary>The kind of value.</summary>
		internal CellarPropertyType PropertyType { get; }

		/// <summary>The property's id.</summary>
		internal int Flid { get; }

		/// <summary>The type of the value.</summary>
		internal string Signature { get; }
	}

	/// <summary>
	/// Whether objects of a class need an owner.
	/// </summary>
	public enum ClassOwnershipStatus
	{
		/// <summary>Objects are always owned.</summary>
		kOwnerRequired,
		/// <summary>Objects may be owned.</summary>
		kOwnerOptional,
		/// <summary>Objects are never owned.</summary>
		kOwnerProhibited,
	}

	/// <summary>
	/// Whether an object property owns its value or refers to it.
	/// </summary>
	internal enum ObjectPropertyType
	{
		/// <summary />
		Owning,
		/// <summary />
		Reference,
	}
}
