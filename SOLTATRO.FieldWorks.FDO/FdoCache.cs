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

		/// <summary>
		/// Open a project saved by Save into a new cache. Each object is rebuilt from its rt
		/// element; once all are loaded, each turns its references into objects and counts itself
		/// with their targets, so a reference may name an object that stands later in the file.
		/// </summary>
		public static FdoCache OpenCache(string path)
		{
			var root = XDocument.Load(path, LoadOptions.PreserveWhitespace).Root;
			var cache = new FdoCache(root.Attribute("analysisWs").Value, root.Attribute("vernacularWs").Value);
			var loadingServices = new LoadingServices(cache);
			var loaded = new List<CmObject>();
			foreach (var rt in root.Elements("rt"))
			{
				var obj = CmObject.CreateFromXml(cache, rt, cache.DataStore.GetNextRealHvo(), loadingServices);
				cache.DataStore.Add(obj);
				loaded.Add(obj);
			}
			foreach (var obj in loaded)
				obj.RestoreIncomingRefsOnOutgoingRefs();
			return cache;
		}

		#endregion Construction

		/// <summary>
		/// Save every object of the project to one XML file, an rt element a line.
		/// </summary>
		public void Save(string path)
		{
			using (var writer = XmlWriter.Create(path))
			{
				writer.WriteStartElement("languageproject");
				writer.WriteAttributeString("analysisWs", WritingSystemFactory.GetStrFromWs(DefaultAnalWs));
				writer.WriteAttributeString("vernacularWs", WritingSystemFactory.GetStrFromWs(DefaultVernWs));
				foreach (var obj in DataStore.AllObjects.Cast<CmObject>())
				{
					writer.WriteWhitespace("\n");
					obj.ToXml(writer);
				}
				writer.WriteWhitespace("\n");
				writer.WriteEndElement();
			}
		}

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
