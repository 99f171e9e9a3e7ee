/*
 * Defines a location entry that adds one multilingual text property, Alias, to the base
 * possibility, using field id 12001. The Alias accessor is created on first read under SyncRoot,
 * or by the loader when stored data has an Alias element. Writing to XML emits the base fields
 * first, then Alias. Loading takes Alias out of the XML before the base class loads the rest.
 * Lookups by field id send 12001 to Alias and send every other id to the base class.
 */
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.CoreImpl;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region CmLocation
	[ModelClass(12, "ICmLocation")]
	internal class CmLocation : CmPossibility, ICmLocation
	{
		#region Data members
		private IMultiUnicode m_Alias;
		#endregion Data members

		#region Construction and initialization
		internal CmLocation()
		{
		}
		internal CmLocation(FdoCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}
		#endregion Construction and initialization

		public override ClassOwnershipStatus OwnershipStatus
		{
			get
			{
				return ClassOwnershipStatus.kOwnerRequired;
			}
		}

		public override string ClassName
		{
			get
			{
				return "CmLocation";
			}
		}

		public override int ClassID
		{
			get
			{
				return 12;
			}
		}

		/// <summary>
		/// Abbreviation(s) for the Location.
		/// </summary>
		[ModelProperty(CellarPropertyType.MultiUnicode, 12001, "MultiUnicodeAccessor")]
		public IMultiUnicode Alias
		{
			get
			{
				lock (SyncRoot)
				{
					// The check and creation sit inside the lock, so threads reading Alias for the
					// first time at the same moment end up sharing one accessor.
					if (m_Alias == null)
					{
						m_Alias = new MultiUnicodeAccessor(this, 12001);
					}
				}
				return m_Alias;
			}
		}



		#region Other methods

		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			// This writes the field rather than the property, so serializing does not create an
			// accessor the way reading Alias would.
			ReadWriteServices.WriteMultiFoo(writer, "Alias", (MultiAccessor)m_Alias);
		}

		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			var wsf = loadingServices.m_wsf;
			var tsf = loadingServices.m_tsf;

			var valueElement = root.Element("Alias");
			if (valueElement != null)
			{
				// The field is passed by ref so the loader can assign the accessor it builds.
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 12001, valueElement, ref m_Alias, wsf, tsf);
				// The element is removed once it is read, so the root passed to the base loader no
				// longer carries it.
				valueElement.Remove();
			}

			base.LoadFromDataStoreInternal(root, loadingServices);
		}



		#endregion Other methods

		#region Other virtual methods

		protected override ITsMultiString GetITsMultiStringPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 12001: // subclass CmLocation.Alias
					// This goes through the property, so a multi-string is returned even when
					// nothing was loaded.
					return Alias;
				default:
					return base.GetITsMultiStringPropertyInternal(flid);
			}
		}


		#endregion Other virtual methods

		#region Virtual methods related to this class' properties

		/// <summary>
		/// Get the best analysis or vernacular name.
		/// </summary>
		public override ITsString ShortNameTSS
		{
			get
			{
				return BestAnalysisOrVernName(m_cache, this);
			}
		}

		#endregion Virtual methods related to this class' properties

		#region Deletion methods

		#endregion Deletion methods

		#region IPostLocalDataLoading_Members
		// Nothing to see here, please move along.
		#endregion IPostLocalDataLoading_Members

		#region IFwDisposable_Members
		#endregion IFwDisposable_Members
	}
	#endregion CmLocation
}
