using System.Xml;
using System.Xml.Linq;
using SOLTATRO.FieldWorks.Common.COMInterfaces;

namespace SOLTATRO.CoreImpl
{
	/// <summary>
	/// Writes an ITsString as a Str element (its writing system by identifier) and reads it back.
	/// </summary>
	public static class TsStringSerializer
	{
		/// <summary>
		/// Write the string as &lt;Str ws="id"&gt;text&lt;/Str&gt;.
		/// </summary>
		public static void SerializeTsStringToXml(XmlWriter writer, ITsString tss, ILgWritingSystemFactory wsf)
		{
			writer.WriteStartElement("Str");
			writer.WriteAttributeString("ws", wsf.GetStrFromWs(tss.WritingSystem));
			writer.WriteString(tss.Text);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Read a Str element written by SerializeTsStringToXml.
		/// </summary>
		public static ITsString DeserializeTsStringFromXml(XElement element, ILgWritingSystemFactory wsf)
		{
			return new TsString(element.Value, wsf.GetWsFromStr(element.Attribute("ws").Value));
		}
	}
}
