// Stands in for the Spark view engine, which NuGet does not serve.
using System.IO;

namespace Spark
{
	/// <summary>
	/// The base of every compiled view
	/// </summary>
	public abstract class AbstractSparkView
	{
		protected TextWriter Output { get; private set; }

		public void RenderView(TextWriter writer)
		{
			Output = writer;
			Render();
		}

		protected abstract void Render();
	}
}
