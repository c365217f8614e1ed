using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using IQToolkitContrib.CodeGen.Core.Mapping;

namespace IQToolkitContrib.CodeGen.Core
{
	/// <summary>
	/// The user's choices; an .iqcg file holds its XmlSerializer form
	/// </summary>
	public class CodeGenSettings : INotifyPropertyChanged
	{
		List<Table> tables = new List<Table>();

		public event PropertyChangedEventHandler PropertyChanged;

		public List<Table> Tables
		{
			get { return tables; }
			set
			{
				tables = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Tables"));
			}
		}

		/// <summary>
		/// The namespace of the generated code
		/// </summary>
		public string Namespace { get; set; }

		public string OutputFolder { get; set; }

		public string DataContextTemplate { get; set; }

		public string EntityTemplate { get; set; }

		public string MappingTemplate { get; set; }

		public string WcfDataServiceTemplate { get; set; }

		public string WcfDataServiceClientTemplate { get; set; }

		public static CodeGenSettings New()
		{
			return new CodeGenSettings();
		}

		public static CodeGenSettings LoadFromFile(string file)
		{
			return XmlSerializerHelper.DeserializeFile<CodeGenSettings>(file);
		}

		public static void WriteToFile(string file, CodeGenSettings settings)
		{
			File.WriteAllText(file, XmlSerializerHelper.ToXml(settings), Encoding.Unicode);
		}
	}
}
