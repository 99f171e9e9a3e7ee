using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using CommonServiceLocator;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.DomainImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure.Impl;

namespace SOLTATRO.FieldWorks.FDO
{
	/// <summary>
	/// A project: its objects, their services and its writing systems. A project is made new and
	/// empty, or opened from the XML file it was saved to.
	/// </summary>
	public sealed class FdoCache
	{
		/// <summary>The hvo of no object.</summary>
		public const int kNullHvo = 0;

		#region Construction

		private FdoCache(string analysisWs, string vernacularWs)
		{
			var wsf = new WritingSystemFactory(analysisWs);
			WritingSystemFactory = wsf;
			DefaultAnalWs = wsf.UserWs;
			DefaultVernWs = wsf.GetWsFromStr(vernacularWs);
			TsStrFactory = new TsStrFactory();
			DataStore = new ObjectStore();
			ServiceLocator = new FdoServiceLocator(this, DataStore);
		}

		/// <summary>
		/// A new empty project whose default analysis and vernacular writing systems have the
		/// identifiers given (e.g. "en", "fr"); the analysis one is also the user's.
		/// </summary>
		public static FdoCache CreateCache(string analysisWs, string vernacularWs)
		{
			return new FdoCache(analysisWs, vernacularWs);
		}

		#endregion Construction

		#region Properties

		/// <summary>The repositories, the factories and the unit-of-work service.</summary>
		public IServiceLocator ServiceLocator { get; }

		/// <summary />
		public ITsStrFactory TsStrFactory { get; }

		/// <summary />
		public ILgWritingSystemFactory WritingSystemFactory { get; }

		/// <summary>The default analysis writing system.</summary>
		public int DefaultAnalWs { get; }

		/// <summary>The default vernacular writing system.</summary>
		public int DefaultVernWs { get; }

		/// <summary>The store of the live objects.</summary>
		internal ObjectStore DataStore { get; }

		#endregion Properties
	}
}
