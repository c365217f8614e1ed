using System.IO;
using IQToolkitContrib.CodeGen.Core.Mapping;

namespace IQToolkitContrib.CodeGen.Core.Template
{
	/// <summary>
	/// Writes the C# files from the templates that the settings name
	/// </summary>
	public class TemplateWriter
	{
		readonly string templatePath;

		/// <param name="templatePath">The folder that holds a folder of templates for each kind</param>
		public TemplateWriter(string templatePath)
		{
			this.templatePath = templatePath;
		}

		/// <summary>
		/// Writes one file for each kind whose template is chosen, and one entity file for each selected table
		/// </summary>
		public void CreateAllFiles(CodeGenSettings settings)
		{
			Directory.CreateDirectory(settings.OutputFolder);

			CreateFile("DataContext", settings.DataContextTemplate, settings, null, "DataContext");
			CreateFile("Mapping", settings.MappingTemplate, settings, null, "DataContextMapping");
			CreateFile("WcfDataServiceDataContext", settings.WcfDataServiceTemplate, settings, null, "DataContextService");
			CreateFile("WcfDataServiceClient", settings.WcfDataServiceClientTemplate, settings, null, "DataContextClient");
			foreach (var table in settings.Tables.FindAll(t => t.Selected))
				CreateFile("Entity", settings.EntityTemplate, settings, table, null);
		}

		/// <param name="className">The file's name without extension; null for an entity, which is named after its table</param>
		void CreateFile(string kind, string template, CodeGenSettings settings, Table table, string className)
		{
			if (string.IsNullOrEmpty(template))
				return;

			using (var helper = new SparkViewEngineHelper<CodeGenTemplate>(Path.Combine(templatePath, kind, template + ".cshtml")))
			{
				helper.View.Settings = settings;
				helper.View.Table = table;
				helper.ToFile(Path.Combine(settings.OutputFolder, (className ?? helper.View.Singular(table.Name)) + ".cs"));
			}
		}
	}
}
