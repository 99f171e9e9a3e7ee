/*
 * Holds a page layout's values in memory, writes them to XML and reads them back, and answers
 * reads and writes addressed by numeric flid. Each public setter returns early when the value is
 * unchanged; otherwise it stores the value and registers the old and new values with the unit of
 * work under that property's flid. The flid-based SetPropertyInternal overloads call those setters
 * only when useAccessor is true, and otherwise write the field directly. ToXMLStringInternal
 * writes the base data and then one element per field, and LoadFromDataStoreInternal finds each
 * element by name. A flid this class does not handle is passed to the base class in every getter
 * and setter here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	/// <summary>
	/// Model class 44, owned by another object; it holds a page layout's name, description, four
	/// margins, header and footer positions and two flags. The code does not say which units the
	/// integer values use.
	/// </summary>
	[ModelClass(44, "IPubPageLayout")]
	internal class PubPageLayout : CmObject, IPubPageLayout
	{
		private string m_Name;
		private ITsString m_Description;
		/// <summary>
		/// None of the integer setters checks range or sign, so any int, including a negative one,
		/// is stored and registered as given.
		/// </summary>
		private int m_MarginTop;
		private int m_MarginBottom;
		private int m_MarginInside;
		private int m_MarginOutside;
		private int m_PosHeader;
		private int m_PosFooter;
		private bool m_IsBuiltIn;
		private bool m_IsModified;

		internal PubPageLayout()
		{
		}

		internal PubPageLayout(FdoCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		/// <summary>
		/// Requiring an owner fits PubDivision, which owns one layout through its PageLayoutOA
		/// property at flid 43004.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus
		{
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		public override string ClassName
		{
			get { return "PubPageLayout"; }
		}

		public override int ClassID
		{
			// The class id also prefixes every flid here: Name is 44001, Description 44002, the
			// six integers run from 44003 to 44008, and the two flags are 44010 and 44011.
			get { return 44; }
		}

		[ModelProperty(CellarPropertyType.Unicode, 44001, "string")]
		public string Name
		{
			get { return m_Name; }
			set
			{
				var newValue = value;
				// Names are stored in NFD, so that two names that look alike but are composed
				// differently compare equal and do not register a change. Null and empty are kept
				// as they are.
				if (!string.IsNullOrEmpty(newValue))
					newValue = newValue.Normalize(NormalizationForm.FormD);
				var oldValue = m_Name;
				// String == compares by value, so the same text set twice registers nothing. Null
				// and empty are still different: setting "" while m_Name is null registers a
				// change from null to "".
				if (newValue == oldValue)
					return;
				m_Name = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 44001, oldValue, newValue);
			}
		}

		[ModelProperty(CellarPropertyType.BigString, 44002, "TsStringAccessor")]
		public ITsString Description
		{
			get
			{
				// A null description reads as an empty string in the user writing system, but the
				// field stays null and is saved as null.
				lock (SyncRoot)
				{
					// When the field is null, the empty string is built and returned inside the
					// lock. In every other case the field is read after the lock is released.
					if (m_Description == null)
						return Cache.TsStrFactory.EmptyString(Cache.WritingSystemFactory.UserWs);
				}
				return m_Description;
			}
			set
			{
				var oldValue = m_Description;
				// The == check only catches the same reference or both null; the Equals check
				// catches equal content in different instances, so neither case registers a
				// change.
				var newValue = TsStringUtils.NormalizeNfd(value);
				if (newValue == oldValue)
					return;
				if (newValue != null && oldValue != null && newValue.Equals(oldValue))
					return;
				// The normalized value is what gets stored and registered, so the old and new
				// values in the unit of work are both the stored forms.
				m_Description = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 44002, oldValue, newValue);
			}
		}

		/// <summary>
		/// The five integer setters below work the same way. For example, setting MarginTop from 72
		/// to 72 registers nothing, while setting it from 72 to 36 stores 36 and registers old 72
		/// and new 36 under flid 44003.
		/// </summary>
		[ModelProperty(CellarPropertyType.Integer, 44003, "int")]
		public int MarginTop
		{
			get { return m_MarginTop; }
			set
			{
				var oldValue = m_MarginTop;
				if (value == oldValue)
					return;
				m_MarginTop = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 44003, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 44004, "int")]
		public int MarginBottom
		{
			get { return m_MarginBottom; }
			set
			{
				var oldValue = m_MarginBottom;
				if (value == oldValue)
					return;
				m_MarginBottom = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 44004, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 44005, "int")]
		public int MarginInside
		{
			get { return m_MarginInside; }
			set
			{
				var oldValue = m_MarginInside;
				if (value == oldValue)
					return;
				m_MarginInside = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 44005, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 44006, "int")]
		public int MarginOutside
		{
			get { return m_MarginOutside; }
			set
			{
				var oldValue = m_MarginOutside;
				if (value == oldValue)
					return;
				m_MarginOutside = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 44006, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 44007, "int")]
		public int PosHeader
		{
			get { return m_PosHeader; }
			set
			{
				var oldValue = m_PosHeader;
				if (value == oldValue)
					return;
				m_PosHeader = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 44007, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 44008, "int")]
		public int PosFooter
		{
			get { return m_PosFooter; }
			set
			{
				var oldValue = m_PosFooter;
				if (value == oldValue)
					return;
				m_PosFooter = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 44008, oldValue, value);
			}
		}

		/// <summary>
		/// Flid 44009 is not part of this class; IsBuiltIn and IsModified use 44010 and 44011.
		/// </summary>
		[ModelProperty(CellarPropertyType.Boolean, 44010, "bool")]
		public bool IsBuiltIn
		{
			get { return m_IsBuiltIn; }
			set
			{
				var oldValue = m_IsBuiltIn;
				if (value == oldValue)
					return;
				m_IsBuiltIn = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 44010, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Boolean, 44011, "bool")]
		public bool IsModified
		{
			get { return m_IsModified; }
			set
			{
				var oldValue = m_IsModified;
				if (value == oldValue)
					return;
				m_IsModified = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 44011, oldValue, value);
			}
		}

		/// <summary>
		/// Integers and booleans are written through ToString, so a flag is written as "True" or
		/// "False" and a margin of 36 as "36".
		/// </summary>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteUnicodeString(writer, "Name", m_Name);
			// The raw field is passed here rather than the Description property, so a null
			// description is written as null instead of the empty string the getter would build.
			ReadWriteServices.WriteITsString(writer, Cache, "Description", m_Description);
			ReadWriteServices.WriteOtherValueTypeData(writer, "MarginTop", m_MarginTop.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "MarginBottom", m_MarginBottom.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "MarginInside", m_MarginInside.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "MarginOutside", m_MarginOutside.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "PosHeader", m_PosHeader.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "PosFooter", m_PosFooter.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "IsBuiltIn", m_IsBuiltIn.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "IsModified", m_IsModified.ToString());
		}

		/// <summary>
		/// Elements are removed as they are read, leaving the rest for the base class; missing
		/// elements keep their default values.
		/// </summary>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			// The writing system factory is used only to deserialize the description.
			var wsf = loadingServices.m_wsf;
			// Every field is assigned directly, not through its setter. Loading therefore
			// registers nothing with the unit of work, and Name does not go through the setter's
			// NFD step.
			var element = root.Element("Name");
			if (element != null)
			{
				m_Name = ReadWriteServices.LoadUnicodeString(element);
				element.Remove();
			}
			element = root.Element("Description");
			if (element != null)
			{
				// The description element's first child is expected to be the serialized string
				// element; the cast throws if that first node is not an element, for example text
				// or a comment.
				m_Description = TsStringSerializer.DeserializeTsStringFromXml((XElement)element.FirstNode, wsf);
				element.Remove();
			}
			element = root.Element("MarginTop");
			if (element != null)
			{
				m_MarginTop = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("MarginBottom");
			if (element != null)
			{
				m_MarginBottom = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("MarginInside");
			if (element != null)
			{
				m_MarginInside = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("MarginOutside");
			if (element != null)
			{
				m_MarginOutside = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("PosHeader");
			if (element != null)
			{
				m_PosHeader = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("PosFooter");
			if (element != null)
			{
				m_PosFooter = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("IsBuiltIn");
			if (element != null)
			{
				m_IsBuiltIn = ReadWriteServices.LoadBoolean(element);
				element.Remove();
			}
			element = root.Element("IsModified");
			if (element != null)
			{
				m_IsModified = ReadWriteServices.LoadBoolean(element);
				element.Remove();
			}
			base.LoadFromDataStoreInternal(root, loadingServices);
		}

		protected override int GetIntegerValueInternal(int flid)
		{
			// Only the six integer flids, 44003 to 44008, are answered here. Name, Description and
			// the boolean flags 44010 and 44011 are not integer properties, so their flids go to
			// the base class.
			switch (flid)
			{
				case 44003:
					return m_MarginTop;
				case 44004:
					return m_MarginBottom;
				case 44005:
					return m_MarginInside;
				case 44006:
					return m_MarginOutside;
				case 44007:
					return m_PosHeader;
				case 44008:
					return m_PosFooter;
				default:
					return base.GetIntegerValueInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, int newValue, bool useAccessor)
		{
			// When useAccessor is true, the setter runs, with its equality check and its change
			// registration. When it is false, the field is overwritten and nothing is registered,
			// even if the value changed.
			switch (flid)
			{
				case 44003:
					if (useAccessor)
						MarginTop = newValue;
					else
						m_MarginTop = newValue;
					break;
				case 44004:
					if (useAccessor)
						MarginBottom = newValue;
					else
						m_MarginBottom = newValue;
					break;
				case 44005:
					if (useAccessor)
						MarginInside = newValue;
					else
						m_MarginInside = newValue;
					break;
				case 44006:
					if (useAccessor)
						MarginOutside = newValue;
					else
						m_MarginOutside = newValue;
					break;
				case 44007:
					if (useAccessor)
						PosHeader = newValue;
					else
						m_PosHeader = newValue;
					break;
				case 44008:
					if (useAccessor)
						PosFooter = newValue;
					else
						m_PosFooter = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		protected override bool GetBoolPropertyInternal(int flid)
		{
			// The gap at 44009 carries through here, so a request for 44009 reaches the base
			// class.
			switch (flid)
			{
				case 44010:
					return m_IsBuiltIn;
				case 44011:
					return m_IsModified;
				default:
					return base.GetBoolPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 44010:
					if (useAccessor)
						IsBuiltIn = newValue;
					else
						m_IsBuiltIn = newValue;
					break;
				case 44011:
					if (useAccessor)
						IsModified = newValue;
					else
						m_IsModified = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Returns the raw field, which can be null, unlike the Description getter, which gives an
		/// empty string instead.
		/// </summary>
		protected override ITsString GetITsStringPropertyInternal(int flid)
		{
			if (flid != 44002)
				return base.GetITsStringPropertyInternal(flid);
			return m_Description;
		}

		protected override void SetPropertyInternal(int flid, ITsString newValue, bool useAccessor)
		{
			// When useAccessor is true, the value is NFD-normalized, and a value equal in content
			// to the current one is ignored. When it is false, the given ITsString, null included,
			// is stored exactly as passed.
			if (flid != 44002)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			if (useAccessor)
				Description = newValue;
			else
				m_Description = newValue;
		}

		protected override string GetStringPropertyInternal(int flid)
		{
			if (flid != 44001)
				return base.GetStringPropertyInternal(flid);
			return m_Name;
		}

		/// <summary>
		/// With useAccessor false, the name is stored without NFD normalization and without
		/// registering a change.
		/// </summary>
		protected override void SetPropertyInternal(int flid, string newValue, bool useAccessor)
		{
			if (flid != 44001)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			if (useAccessor)
				Name = newValue;
			else
				m_Name = newValue;
		}
	}
}
