using IQToolkitContrib.CodeGen.Core.Mapping;

namespace IQToolkitContrib.CodeGen.Core.Template
{
	/// <summary>
	/// The base page type of every shipped template
	/// </summary>
	public abstract class CodeGenTemplate : ATemplate
	{
		public CodeGenSettings Settings { get; set; }

		/// <summary>
		/// The table that an entity template writes
		/// </summary>
		public Table Table { get; set; }
	}
}
