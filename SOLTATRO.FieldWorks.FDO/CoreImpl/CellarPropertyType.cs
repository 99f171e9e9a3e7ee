namespace SOLTATRO.CoreImpl
{
	/// <summary>
	/// The kind of value a model property holds.
	/// </summary>
	public enum CellarPropertyType
	{
		/// <summary>A bool.</summary>
		Boolean,
		/// <summary>An int.</summary>
		Integer,
		/// <summary>A plain string.</summary>
		Unicode,
		/// <summary>An ITsString.</summary>
		BigString,
		/// <summary>One plain string per writing system.</summary>
		MultiUnicode,
		/// <summary>One ITsString per writing system.</summary>
		MultiBigString,
		/// <summary>One owned object.</summary>
		OwningAtomic,
		/// <summary>One referenced object.</summary>
		ReferenceAtomic,
		/// <summary>An unordered set of owned objects.</summary>
		OwningCollection,
		/// <summary>An ordered list of owned objects.</summary>
		OwningSequence,
		/// <summary>An unordered set of referenced objects.</summary>
		ReferenceCollection,
		/// <summary>An ordered list of referenced objects.</summary>
		ReferenceSequence,
	}
}
