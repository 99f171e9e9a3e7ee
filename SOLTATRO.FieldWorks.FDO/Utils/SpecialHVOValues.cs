namespace SOLTATRO.Utils
{
	/// <summary>
	/// Hvo values that mark an object that is not (or no longer) in the cache.
	/// </summary>
	public enum SpecialHVOValues
	{
		/// <summary>A new object that is not yet in the cache.</summary>
		kHvoUninitializedObject = -1,
		/// <summary>An object that has been deleted.</summary>
		kHvoObjectDeleted = -2,
	}
}
