namespace IQToolkitContrib.CodeGen.Core.Mapping
{
	public class Column : ASelected
	{
		/// <summary>
		/// The C# type name of the column
		/// </summary>
		public string Type { get; set; }

		public bool IsPrimaryKey { get; set; }

		/// <summary>
		/// The database generates the value (identity, auto increment or rowid)
		/// </summary>
		public bool IsGenerated { get; set; }
	}
}
