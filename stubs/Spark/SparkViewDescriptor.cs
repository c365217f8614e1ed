// Stands in for the Spark view engine, which NuGet does not serve.
using System.Collections.Generic;

namespace Spark
{
	public class SparkViewDescriptor
	{
		public List<string> Templates { get; } = new List<string>();

		public SparkViewDescriptor AddTemplate(string template)
		{
			Templates.Add(template);
			return this;
		}
	}
}
