using System;
using SOLTATRO.FieldWorks.Common.COMInterfaces;

namespace SOLTATRO.FieldWorks.FDO
{
	/// <summary>
	/// Where a division of a publication starts.
	/// </summary>
	public enum DivisionStartOption
	{
		/// <summary>Right after the previous division.</summary>
		Continuous,
		/// <summary>On a new page.</summary>
		NewPage,
		/// <summary>On the next odd page.</summary>
		OddPage,
		/// <summary>On the next even page.</summary>
		EvenPage,
	}

	/// <summary>
	/// A plain string per writing system.
	/// </summary>
	public interface IMultiUnicode : ITsMultiString
	{
	}

	/// <summary>
	/// A formatted string per writing system.
	/// </summary>
	public interface IMultiString : ITsMultiString
	{
	}

	/// <summary>
	/// Thrown when a deleted object is used.
	/// </summary>
	public class FDOObjectDeletedException : Exception
	{
		/// <summary />
		public FDOObjectDeletedException(string message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// Thrown when a new object that is not yet in the cache is used where a live one is needed.
	/// </summary>
	public class FDOObjectUninitializedException : Exception
	{
		/// <summary />
		public FDOObjectUninitializedException(string message)
			: base(message)
		{
		}
	}
}
