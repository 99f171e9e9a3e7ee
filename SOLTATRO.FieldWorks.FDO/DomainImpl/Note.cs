/*
 * Holds one multilingual rich-text Content value on an object that must have an owner. The
 * accessor is created lazily under the SyncRoot lock. It is written to XML after the base data. On
 * load it is read before the base loader runs, and its element is first removed from root. The
 * generic string lookup maps kflidContent to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using System.Xml.Linq;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	/// <summary>
	/// Derived from the class Note
	/// </summary>
	[ModelClass(NoteTags.kClassId, "INote")]
	internal class Note : CmObject, INote
	{
		internal Note()
		{
		}

		internal Note(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus
		{
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		public override string ClassName
		{
			get { return "Note"; }
		}

		public override int ClassID
		{
			get { return NoteTags.kClassId; }
		}

		#region Attributes

		#region Content

		/// <summary>
		/// Null until Content is first read or loaded; ToXMLStringInternal passes this field as it
		/// stands.
		/// </summary>
		IMultiString m_Content;

		[ModelProperty(CellarPropertyType.MultiBigString, NoteTags.kflidContent, "MultiStringAccessor")]
		public IMultiString Content
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_Content == null)
					{
						m_Content = new MultiStringAccessor(this, NoteTags.kflidContent);
					}
					return m_Content;
				}
			}
		}
		#endregion Content

		#endregion Attributes

		#region Writing the Xml representation of the data for the object

		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteMultiFoo(writer, "Content", (MultiAccessor)m_Content);
		}
		#endregion Writing the Xml representation of the data for the object

		#region Loading data from XML. (Initializing an object from stored XML representation.
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			ILgWritingSystemFactory wsf = loadingServices.m_wsf;
			ITsStrFactory tsf = loadingServices.m_tsf;
			XElement element;

			// Load the Content property.
			element = root.Element("Content");
			// Removing the element after loading keeps the base call below from seeing Content;
			// when the element is absent, m_Content is left unchanged.
			if (element != null)
			{
				ReadWriteServices.LoadMultiStringAccessor(this, NoteTags.kflidContent, element, ref m_Content, wsf, tsf);
				element.Remove();
			}

			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		#endregion Loading data from XML. (Initializing an object from stored XML representation.)

		#region Other methods

		/// <summary>
		/// Reading through Content creates the accessor if it doesn't exist yet; every other id
		/// goes to the base.
		/// </summary>
		protected override ITsMultiString GetITsMultiStringPropertyInternal(int flid)
		{
			switch (flid)
			{
				case NoteTags.kflidContent:
					return Content;
				default:
					return base.GetITsMultiStringPropertyInternal(flid);
			}
		}
		#endregion Other methods
	}
}
