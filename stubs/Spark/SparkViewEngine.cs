// Stands in for the Spark view engine, which NuGet does not serve. It reads only ${expression}
// output and lines whose first non-blank character is #, which are C# statements.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Spark.FileSystem;

namespace Spark
{
	public class SparkSettings
	{
		public string PageBaseType { get; set; }
	}

	/// <summary>
	/// Turns a template into a C# class derived from Settings.PageBaseType and compiles it
	/// </summary>
	public class SparkViewEngine
	{
		static readonly Dictionary<string, Type> compiledViews = new Dictionary<string, Type>();

		public FileSystemViewFolder ViewFolder { get; set; }

		public SparkSettings Settings { get; } = new SparkSettings();

		public AbstractSparkView CreateInstance(SparkViewDescriptor descriptor)
		{
			var code = new StringBuilder("using System;\nusing System.Collections.Generic;\nusing System.Linq;\n")
				.AppendLine("public class CompiledSparkView : global::" + Settings.PageBaseType + " {")
				.AppendLine("protected override void Render() {");
			foreach (var template in descriptor.Templates)
				AppendTemplate(code, File.ReadAllText(Path.Combine(ViewFolder.BasePath, template)));
			var source = code.AppendLine("}}").ToString();

			Type type;
			lock (compiledViews)
			{
				if (!compiledViews.TryGetValue(source, out type))
					compiledViews[source] = type = Compile(source);
			}
			return (AbstractSparkView)Activator.CreateInstance(type);
		}

		public void ReleaseInstance(AbstractSparkView view)
		{
			// Compiled views hold nothing to release.
		}

		static void AppendTemplate(StringBuilder code, string template)
		{
			foreach (var line in Regex.Split(template, @"(?<=\n)"))
			{
				if (line.TrimStart().StartsWith("#"))
				{
					code.AppendLine(line.TrimStart().Substring(1));
					continue;
				}

				var parts = Regex.Split(line, @"\$\{(.+?)\}");
				for (int i = 0; i < parts.Length; i++)
				{
					if (i % 2 == 1)
						code.AppendLine("Output.Write(" + parts[i] + ");");
					else if (parts[i].Length > 0)
						code.AppendLine("Output.Write(" + SymbolDisplay.FormatLiteral(parts[i], true) + ");");
				}
			}
		}

		static Type Compile(string source)
		{
			var assemblies = AppDomain.CurrentDomain.GetAssemblies().ToList();
			foreach (var assembly in assemblies.ToList())
			{
				foreach (var name in assembly.GetReferencedAssemblies())
				{
					try { assemblies.Add(Assembly.Load(name)); }
					catch (IOException) { }
				}
			}
			var references = assemblies.Where(a => !a.IsDynamic && a.Location.Length > 0).Select(a => a.Location).Distinct()
				.Select(location => MetadataReference.CreateFromFile(location));

			var compilation = CSharpCompilation.Create("SparkView" + Guid.NewGuid().ToString("N"),
				new[] { CSharpSyntaxTree.ParseText(source) }, references,
				new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
			using (var stream = new MemoryStream())
			{
				var result = compilation.Emit(stream);
				if (!result.Success)
					throw new InvalidOperationException("The template does not compile:\n" + string.Join("\n", result.Diagnostics.Where(d => d.Severity == DiagnosticSeverity.Error)));
				return Assembly.Load(stream.ToArray()).GetType("CompiledSparkView");
			}
		}
	}
}
