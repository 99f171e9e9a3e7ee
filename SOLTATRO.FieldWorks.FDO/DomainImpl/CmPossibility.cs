using System;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region CmPossibility
	/// <summary>
	/// An item that can be chosen from a list; the base of the locations and of the phonological
	/// rule features.
	/// </summary>
	[ModelClass(7, "ICmPossibility")]
	internal class CmPossibility : CmObject, ICmPossibility
	{
		private IMultiUnicode m_Name;

		/// <summary />
		internal CmPossibility()
		{
		}

		/// <summary />
		internal CmPossibility(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			get { return "CmPossibility"; }
		}

		/// <summary />
		public override int ClassID
		{
			get { return 7; }
		}

		/// <summary>
		/// The name, per writing system.
		/// </summary>
		[ModelProperty(CellarPropertyType.MultiUnicode, 7001, "MultiUnicodeAccessor")]
		public IMultiUnicode Name
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_Name == null)
						m_Name = new MultiUnicodeAccessor(this, 7001);
					return m_Name;
				}
			}
		}

		/// <summary>
		/// The possibility's name in the default analysis writing system, else in the default
		/// vernacular one.
		/// </summary>
		internal static ITsString BestAnalysisOrVernName(FdoCache cache, ICmPossibility possibility)
		{
			var name = possibility.Name.get_String(cache.DefaultAnalWs);
			return name.Text.Length > 0 ? name : possibility.Name.get_String(cache.DefaultVernWs);
		}

		/// <summary />
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteMultiFoo(writer, "Name", (MultiAccessor)m_Name);
		}

		/// <summary />
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			var element = root.Element("Name");
			if (element != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 7001, element, ref m_Name, loadingServices.m_wsf, loadingServices.m_tsf);
				element.Remove();
			}
			base.LoadFromDataStoreInternal(root, loadingServices);
		}

		/// <summary />
		protected override ITsMultiString GetITsMultiStringPropertyInternal(int flid)
		{
			if (flid == 7001)
				return Name;
			return base.GetITsMultiStringPropertyInternal(flid);
		}
	}
	#endregion CmPossibility
}
