using System.Collections.Generic;

namespace IQToolkitContrib.CodeGen.Core.Mapping
{
	public class Table : ASelected
	{
		public List<Column> Columns { get; set; } = new List<Column>();

		public List<Association> Associations { get; set; } = new List<Association>();
	}
}
