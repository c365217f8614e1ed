// Stands in for the Spark view engine, which NuGet does not serve.
namespace Spark.FileSystem
{
	/// <summary>
	/// The folder that view templates are read from
	/// </summary>
	public class FileSystemViewFolder
	{
		public FileSystemViewFolder(string basePath)
		{
			BasePath = basePath;
		}

		public string BasePath { get; }
	}
}
