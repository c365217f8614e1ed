using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IQToolkitContrib.CodeGen.Core;
using IQToolkitContrib.CodeGen.Core.Mapping;
using IQToolkitContrib.CodeGen.Core.Template;
using Microsoft.CodeAnalysis.CSharp;
using Xunit;

namespace IQToolkitContrib.CodeGen.Tests
{
	public class TemplateTests
	{
		static readonly string templates = Path.Combine(AppContext.BaseDirectory, "Templates");

		class Naming : ATemplate
		{
			protected override void Render()
			{
			}
		}

		static CodeGenSettings Shop()
		{
			var customers = new Table { Name = "Customers", Selected = true, Columns = { new Column { Name = "Id", Type = "long", IsPrimaryKey = true, IsGenerated = true, Selected = true }, new Column { Name = "Name", Type = "string", Selected = true } } };
			var orders = new Table { Name = "Orders", Selected = true, Columns = { new Column { Name = "Id", Type = "long", IsPrimaryKey = true, Selected = true }, new Column { Name = "CustomerId", Type = "long", Selected = true }, new Column { Name = "Secret", Type = "string" } } };
			var audit = new Table { Name = "AuditLogs", Columns = { new Column { Name = "Id", Type = "long", IsPrimaryKey = true, Selected = true }, new Column { Name = "CustomerId", Type = "long", Selected = true } } };
			orders.Associations.Add(new Association { Name = "Customers", RelatedTableName = "Customers", KeyColumns = "CustomerId", RelatedKeyColumns = "Id", IsForeignKey = true, Selected = true });
			customers.Associations.Add(new Association { Name = "Orders", RelatedTableName = "Orders", KeyColumns = "Id", RelatedKeyColumns = "CustomerId", Selected = true });
			customers.Associations.Add(new Association { Name = "AuditLogs", RelatedTableName = "AuditLogs", KeyColumns = "Id", RelatedKeyColumns = "CustomerId", Selected = true });
			var settings = CodeGenSettings.New();
			settings.Tables = new List<Table> { audit, customers, orders };
			TableHelper.UpdateAssociations(settings.Tables);
			settings.Namespace = "Shop.Data";
			settings.OutputFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			return settings;
		}

		[Fact]
		public void CreateAllFilesWritesEachKindForSelectedTables()
		{
			var settings = Shop();
			settings.DataContextTemplate = "DataContext";
			settings.EntityTemplate = "Entity";
			settings.MappingTemplate = "AttributeMapping";
			settings.WcfDataServiceTemplate = "DataService";
			settings.WcfDataServiceClientTemplate = "DataServiceClient";

			new TemplateWriter(templates).CreateAllFiles(settings);

			var files = Directory.GetFiles(settings.OutputFolder).ToDictionary(Path.GetFileName, File.ReadAllText);
			Assert.Equal(new[] { "Customer.cs", "DataContext.cs", "DataContextClient.cs", "DataContextMapping.cs", "DataContextService.cs", "Order.cs" }, files.Keys.OrderBy(k => k));
			foreach (var code in files.Values)
			{
				Assert.Empty(CSharpSyntaxTree.ParseText(code).GetDiagnostics());
				Assert.Contains("namespace Shop.Data", code);
				Assert.DoesNotContain("Audit", code);
				Assert.DoesNotContain("Secret", code);
			}
			Assert.Contains("public virtual IEntityTable<Order> Orders", files["DataContext.cs"]);
			Assert.Contains("public partial class Customer", files["Customer.cs"]);
			Assert.Contains("public IList<Order> Orders { get; set; }", files["Customer.cs"]);
			Assert.Contains("public Customer Customer { get; set; }", files["Order.cs"]);
			Assert.Contains("public long CustomerId { get; set; }", files["Order.cs"]);
			Assert.Contains("[Column(Member = \"Id\", IsPrimaryKey = true, IsGenerated = true)]", files["DataContextMapping.cs"]);
			Assert.Contains("[Association(Member = \"Customer\", KeyMembers = \"CustomerId\", RelatedEntityID = \"Customers\", RelatedKeyMembers = \"Id\", IsForeignKey = true)]", files["DataContextMapping.cs"]);
			Assert.Contains("config.SetEntitySetAccessRule(\"Customers\", EntitySetRights.AllRead);", files["DataContextService.cs"]);
			Assert.Contains("[DataServiceKey(\"Id\")]", files["DataContextService.cs"]);
			Assert.Contains("public DataServiceQuery<Order> Orders", files["DataContextClient.cs"]);
		}

		[Fact]
		public void KindWithoutTemplateIsSkippedAndMissingTemplateFails()
		{
			var settings = Shop();
			settings.EntityTemplate = "Entity";
			new TemplateWriter(templates).CreateAllFiles(settings);
			Assert.Equal(new[] { "Customer.cs", "Order.cs" }, Directory.GetFiles(settings.OutputFolder).Select(Path.GetFileName).OrderBy(f => f));

			settings.MappingTemplate = "Missing";
			Assert.Throws<FileNotFoundException>(() => new TemplateWriter(templates).CreateAllFiles(settings));
		}

		[Fact]
		public void PluralAndSingularFollowTheirRules()
		{
			var naming = new Naming();
			Assert.Equal(new[] { "Boxes", "Churches", "Classes", "Categories", "Customers", "Orders" },
				new[] { "Box", "Church", "Class", "Category", "Customer", "Orders" }.Select(naming.Plural));
			Assert.Equal(new[] { "Box", "Church", "Class", "Category", "House", "Customer", "Class" },
				new[] { "Boxes", "Churches", "Classes", "Categories", "Houses", "Customers", "Class" }.Select(naming.Singular));
		}
	}
}
