using System.Xml.Serialization;

namespace IQToolkitContrib.CodeGen.Core.Mapping
{
	/// <summary>
	/// A foreign key seen from one of its two tables; Name is the related table's name
	/// </summary>
	public class Association : ASelected
	{
		public string RelatedTableName { get; set; }

		/// <summary>
		/// Comma separated key columns of this table
		/// </summary>
		public string KeyColumns { get; set; }

		/// <summary>
		/// Comma separated key columns of the related table
		/// </summary>
		public string RelatedKeyColumns { get; set; }

		/// <summary>
		/// True on the table that holds the foreign key
		/// </summary>
		public bool IsForeignKey { get; set; }

		/// <summary>
		/// Set by TableHelper.UpdateAssociations; the file holds only the name
		/// </summary>
		[XmlIgnore]
		public Table RelatedTable { get; set; }
	}
}
