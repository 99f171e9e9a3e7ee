using System;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	/// <summary>
	/// Writes the properties of an object into its rt element and reads them back. A null value
	/// (and an empty vector or multi-string) writes nothing.
	/// </summary>
	internal static class ReadWriteServices
	{
		#region Writing

		/// <summary>
		/// &lt;name&gt;&lt;objsur guid=".." t="o|r"/&gt;&lt;/name&gt;
		/// </summary>
		internal static void WriteAtomicObjectProperty(XmlWriter writer, string elementName, ObjectPropertyType propertyType, ICmObject obj)
		{
			if (obj == null)
				return;
			writer.WriteStartElement(elementName);
			WriteObjsur(writer, obj.Guid, propertyType);
			writer.WriteEndElement();
		}

		/// <summary>
		/// &lt;name&gt; with an objsur per object, in order.
		/// </summary>
		internal static void WriteVectorProperty(XmlWriter writer, string elementName, IFdoVector vector)
		{
			if (vector == null || vector.Count == 0)
				return;
			var propertyType = vector is IVector ? ObjectPropertyType.Reference : ObjectPropertyType.Owning;
			writer.WriteStartElement(elementName);
			foreach (var guid in vector.ToGuidArray())
				WriteObjsur(writer, guid, propertyType);
			writer.WriteEndElement();
		}

		private static void WriteObjsur(XmlWriter writer, Guid guid, ObjectPropertyType propertyType)
		{
			writer.WriteStartElement("objsur");
			writer.WriteAttributeString("guid", guid.ToString());
			writer.WriteAttributeString("t", propertyType == ObjectPropertyType.Owning ? "o" : "r");
			writer.WriteEndElement();
		}

		/// <summary>
		/// &lt;name val="value"/&gt;
		/// </summary>
		internal static void WriteOtherValueTypeData(XmlWriter writer, string elementName, string value)
		{
			writer.WriteStartElement(elementName);
			writer.WriteAttributeString("val", value);
			writer.WriteEndElement();
		}

		/// <summary>
		/// &lt;name&gt;text&lt;/name&gt;
		/// </summary>
		internal static void WriteUnicodeString(XmlWriter writer, string elementName, string value)
		{
			if (value != null)
				writer.WriteElementString(elementName, value);
		}

		/// <summary>
		/// &lt;name&gt;&lt;Str ws=".."&gt;text&lt;/Str&gt;&lt;/name&gt;
		/// </summary>
		internal static void WriteITsString(XmlWriter writer, FdoCache cache, string elementName, ITsString value)
		{
			if (value == null)
				return;
			writer.WriteStartElement(elementName);
			TsStringSerializer.SerializeTsStringToXml(writer, value, cache.WritingSystemFactory);
			writer.WriteEndElement();
		}

		/// <summary>
		/// &lt;name&gt; with an AUni element (plain text) or an AStr element (holding a Str) per
		/// writing system.
		/// </summary>
		internal static void WriteMultiFoo(XmlWriter writer, string elementName, MultiAccessor value)
		{
			if (value == null || value.StringCount == 0)
				return;
			var wsf = value.Owner.Cache.WritingSystemFactory;
			writer.WriteStartElement(elementName);
			for (int i = 0; i < value.StringCount; i++)
			{
				int ws;
				var tss = value.GetStringFromIndex(i, out ws);
				if (value is MultiUnicodeAccessor)
				{
					writer.WriteStartElement("AUni");
					writer.WriteAttributeString("ws", wsf.GetStrFromWs(ws));
					writer.WriteString(tss.Text);
				}
				else
				{
					writer.WriteStartElement("AStr");
					writer.WriteAttributeString("ws", wsf.GetStrFromWs(ws));
					TsStringSerializer.SerializeTsStringToXml(writer, tss, wsf);
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		#endregion Writing

		#region Reading

		/// <summary>
		/// The id of the objsur's object; it is turned into the object when first needed.
		/// </summary>
		internal static ICmObjectId LoadAtomicObjectProperty(XElement objsur, ICmObjectIdFactory factory)
		{
			return factory.FromGuid(new Guid(objsur.Attribute("guid").Value));
		}

		/// <summary />
		internal static bool LoadBoolean(XElement element)
		{
			return bool.Parse(element.Attribute("val").Value);
		}

		/// <summary />
		internal static int LoadInteger(XElement element)
		{
			return int.Parse(element.Attribute("val").Value);
		}

		/// <summary />
		internal static string LoadUnicodeString(XElement element)
		{
			return element.Value;
		}

		/// <summary>
		/// A new accessor holding the AUni alternatives of the element.
		/// </summary>
		internal static void LoadMultiUnicodeAccessor(CmObject owner, int flid, XElement element, ref IMultiUnicode value,
			ILgWritingSystemFactory wsf, ITsStrFactory tsf)
		{
			var accessor = new MultiUnicodeAccessor(owner, flid);
			foreach (var alternative in element.Elements("AUni"))
			{
				int ws = wsf.GetWsFromStr(alternative.Attribute("ws").Value);
				accessor.SetAlternative(ws, tsf.MakeString(alternative.Value, ws));
			}
			value = accessor;
		}

		/// <summary>
		/// A new accessor holding the AStr alternatives of the element.
		/// </summary>
		internal static void LoadMultiStringAccessor(CmObject owner, int flid, XElement element, ref IMultiString value,
			ILgWritingSystemFactory wsf, ITsStrFactory tsf)
		{
			var accessor = new MultiStringAccessor(owner, flid);
			foreach (var alternative in element.Elements("AStr"))
			{
				accessor.SetAlternative(wsf.GetWsFromStr(alternative.Attribute("ws").Value),
					TsStringSerializer.DeserializeTsStringFromXml(alternative.Element("Str"), wsf));
			}
			value = accessor;
		}

		#endregion Reading
	}
}
