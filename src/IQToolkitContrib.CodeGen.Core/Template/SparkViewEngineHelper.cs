using System;
using System.IO;
using Spark;
using Spark.FileSystem;

namespace IQToolkitContrib.CodeGen.Core.Template
{
	/// <summary>
	/// A Spark View Engine Class Helper
	/// The type parameter T will be used to set the spark template base page type
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class SparkViewEngineHelper<T> : IDisposable where T : AbstractSparkView
	{
		SparkViewEngine engine;

		/// <summary>
		/// The View that will be used to creata a spark template from the contents of a file
		/// </summary>
		public T View { get; private set; }

		/// <summary>
		/// Create a helper class that will read / generate a template base on a spark html file
		/// </summary>
		/// <param name="templateFile">The template view file</param>
		public SparkViewEngineHelper(string templateFile)
		{
			View = CreateView(templateFile);
		}

		/// <summary>
		/// Write the spark file contents to a file
		/// </summary>
		/// <param name="file"></param>
		public void ToFile(string file)
		{
			File.WriteAllText(file, this.ToString());
		}

		/// <summary>
		/// Returns the spark file contents as a string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			using (var sw = new StringWriter())
			{
				// The view is rendered again on every call, so ToFile and ToString each produce a
				// fresh render.
				this.View.RenderView(sw);
				return sw.ToString();
			}			
		}

		T CreateView(string templateFile)
		{
			var file = new FileInfo(templateFile);
			// The missing file is reported here, before any engine is built.
			if (!file.Exists) throw new FileNotFoundException(templateFile);

			engine = new SparkViewEngine();
			// The view folder is the template's own directory, so the descriptor needs only the
			// bare file name.
			engine.ViewFolder = new FileSystemViewFolder(file.DirectoryName);
			// Compiled views derive from T, which is what lets the cast below succeed.
			engine.Settings.PageBaseType = typeof(T).FullName;

			var descriptor = new SparkViewDescriptor()
				.AddTemplate(file.Name);

			return (T)engine.CreateInstance(descriptor);
		}

		void IDisposable.Dispose()
		{
			// The engine is null if CreateView threw before creating it.
			if (this.engine != null && this.View != null)
				this.engine.ReleaseInstance(this.View);
		}
	}
}
