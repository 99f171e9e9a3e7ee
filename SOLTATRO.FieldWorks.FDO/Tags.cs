namespace SOLTATRO.FieldWorks.FDO
{
	/// <summary>
	/// Class id and property ids of CmFolder.
	/// </summary>
	public static class CmFolderTags
	{
		/// <summary />
		public const int kClassId = 2;
		/// <summary />
		public const int kflidName = 2001;
		/// <summary />
		public const int kflidSubFolders = 2003;
		/// <summary />
		public const int kflidDescription = 2005;
		/// <summary />
		public const int kflidFiles = 2006;
	}

	/// <summary>
	/// Class id and property ids of Note.
	/// </summary>
	public static class NoteTags
	{
		/// <summary />
		public const int kClassId = 3;
		/// <summary />
		public const int kflidContent = 3001;
	}

	/// <summary>
	/// Class id and property ids of MoBinaryCompoundRule.
	/// </summary>
	public static class MoBinaryCompoundRuleTags
	{
		/// <summary />
		public const int kClassId = 5106;
		/// <summary />
		public const int kflidLeftMsa = 5106001;
		/// <summary />
		public const int kflidRightMsa = 5106002;
		/// <summary />
		public const int kflidLinker = 5106003;
	}

	/// <summary>
	/// Class id and property ids of MoEndoCompound.
	/// </summary>
	public static class MoEndoCompoundTags
	{
		/// <summary />
		public const int kClassId = 5033;
		/// <summary />
		public const int kflidHeadLast = 5033001;
		/// <summary />
		public const int kflidOverridingMsa = 5033002;
	}

	/// <summary>
	/// Class id and property ids of MoExoCompound.
	/// </summary>
	public static class MoExoCompoundTags
	{
		/// <summary />
		public const int kClassId = 5034;
		/// <summary />
		public const int kflidToMsa = 5034001;
	}
}
