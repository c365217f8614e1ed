using System.IO;
using System.Xml.Serialization;

namespace IQToolkitContrib.CodeGen.Core
{
	public static class XmlSerializerHelper
	{
		/// <summary>
		/// The XmlSerializer form of the object; its declaration says utf-16
		/// </summary>
		public static string ToXml(object obj)
		{
			using (var writer = new StringWriter())
			{
				new XmlSerializer(obj.GetType()).Serialize(writer, obj);
				return writer.ToString();
			}
		}

		/// <summary>
		/// Reads a file written from ToXml; the file's byte order mark gives its encoding
		/// </summary>
		public static T DeserializeFile<T>(string file)
		{
			using (var reader = new StreamReader(file))
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
		}
	}
}
