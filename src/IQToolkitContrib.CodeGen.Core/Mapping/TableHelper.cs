using System.Collections.Generic;

namespace IQToolkitContrib.CodeGen.Core.Mapping
{
	public static class TableHelper
	{
		/// <summary>
		/// Links each association to its related table
		/// </summary>
		public static void UpdateAssociations(List<Table> tables)
		{
			foreach (var table in tables)
			{
				foreach (var association in table.Associations)
					association.RelatedTable = tables.Find(t => t.Name == association.RelatedTableName);
			}
		}

		/// <summary>
		/// Returns the new tables with the choices made on the old ones kept
		/// </summary>
		public static List<Table> SyncTables(List<Table> oldTables, List<Table> newTables)
		{
			foreach (var table in newTables)
			{
				var oldTable = oldTables.Find(t => t.Name == table.Name);
				if (oldTable == null)
					continue;

				table.Selected = oldTable.Selected;
				Sync(oldTable.Columns, table.Columns);
				Sync(oldTable.Associations, table.Associations);
			}
			return newTables;
		}

		static void Sync<T>(List<T> oldItems, List<T> newItems) where T : ASelected
		{
			foreach (var item in newItems)
			{
				var oldItem = oldItems.Find(i => i.Name == item.Name);
				if (oldItem != null)
					item.Selected = oldItem.Selected;
			}
		}
	}
}
