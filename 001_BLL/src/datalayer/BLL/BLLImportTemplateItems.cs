using System;
using System.Collections;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Business layer object for the ImportTemplateItems table
	/// </summary>
	public class ImportTemplateItems:DAL._ImportTemplateItems
	{
        public ImportTemplateItems()
        {
            ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
        }
		/// <summary>
		/// Saves the field mapping for the provided import template settings
		/// </summary>
		/// <param name="sourceColumns">Source columns</param>
		/// <param name="destinationColumns">Destination columns</param>
		/// <param name="importTemplateID">Import template ID</param>
		public static void SaveFieldMapping(ArrayList sourceColumns,
			ArrayList destinationColumns, int importTemplateID)
		{
			// Source and destination entries are paired by index, so the counts must match.
			if (sourceColumns.Count != destinationColumns.Count)
				throw new Exception("Source and destination column counts are not equal.");
            
			// delete previous mappings
			deleteImportTemplateItems(importTemplateID);

			// The old mappings are removed in their own save before the new rows are written.
			ImportTemplateItems itemsTable = new ImportTemplateItems();

			for (int i = 0; i<sourceColumns.Count; i++) {
				itemsTable.AddNew();
				itemsTable.ImportTemplate_ID = importTemplateID;
				itemsTable.ImportFieldName = Convert.ToString(sourceColumns[i]);
				// Each destination entry must be a DestinationFieldInfo, or the cast throws
				// InvalidCastException.
				itemsTable.SystemFieldName = Convert.ToString(((DestinationFieldInfo)destinationColumns[i]).FieldName);
			}

			// The new rows are written in one batch. With empty lists, only the earlier delete
			// takes effect.
			itemsTable.Save();
		}


		/// <summary>
		/// Deletes the import template items for the provided template ID
		/// </summary>
		/// <param name="templateID">Template ID</param>
		private static void deleteImportTemplateItems(int templateID)
		{
			ImportTemplateItems itemsTablesByID = new ImportTemplateItems();

			itemsTablesByID.Where.ImportTemplate_ID.Value = templateID;
			itemsTablesByID.Where.ImportTemplate_ID.Operator = WhereParameter.Operand.Equal;
			itemsTablesByID.Query.Load();

			// The do/while needs a current row, so an empty result skips marking altogether.
			if (itemsTablesByID.RowCount > 0) {
				do {
					itemsTablesByID.MarkAsDeleted();
				} while (itemsTablesByID.MoveNext());
			}
			itemsTablesByID.Save();
		}

	}
}
