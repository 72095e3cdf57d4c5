/*
 * Abstract base for list and grid managers: subclasses supply data loading by folder, id or record
 * number, deletion, copying, timestamp updates and their required and notes column lists, while
 * the base keeps column names unique within a grid. AddedColumns is the shared state: TryAddColumn
 * runs the caller's add action only for a name not yet in the set, and AddColumns applies it to a
 * sequence. GetUserDefinedColumns reads the field names stored for one grid name from the user
 * grid column view.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Entities
{
    public abstract class ListViewManagerBase
    {
        /// <summary>
        /// Inforces unique columns in a grid display.
        /// </summary>
        protected HashSet<string> AddedColumns;
        public string KeyFieldName { get; set; }
        public AssetManager.BLL.AppDataChangeType AppDataChangeType { get; set; }
        public abstract DataView GetGridViewData();
        public abstract DataView GetGridViewData(int folderId, FolderType recordType);
        public abstract DataView GetGridViewData(int recordId);
        public abstract DataView GetGridViewData(string recordNumber);
        public abstract void DeleteRecordById(int recordId);
        public abstract void CopyRecords(int[] recordIdsToCopy, int numberOfCopies = 1,
            bool includePicture = false, bool includeFileAttachments = false);
        public abstract void CopyRecord(int recordIdToCopy, int numberOfCopies,
            bool includePicture, bool includeFileAttachments);
        public abstract void UpdateTimeStamp();
        // These abstract Methods are intended to populate a subset of columns in a gridview
        protected abstract IEnumerable<string> GetRequiredColumns();
        protected abstract IEnumerable<string> GetNotesColumns();

        protected ListViewManagerBase()
        {
            // InitializeColumnTracking replaces this set again, and a later call clears every
            // tracked name so the same columns can be added once more.
            AddedColumns = new HashSet<string>();
            InitializeColumnTracking();
        }

        protected void InitializeColumnTracking()
        {
            AddedColumns = new HashSet<string>();
        }

        protected bool TryAddColumn(string columnName, Action<string> addColumnAction)
        {
            // HashSet.Add returns false for a name already present, so the action is skipped. The
            // default string comparer is case-sensitive, so "AssetName" then "AssetName" adds one
            // column, but "assetname" counts as new.
            if (AddedColumns.Add(columnName))
            {
                addColumnAction(columnName);
                return true;
            }
            return false;
        }

        protected void AddColumns(IEnumerable<string> columnsToAdd, Action<string> addColumnAction)
        {
            // Repeated names within columnsToAdd, or names added earlier, are silently skipped
            // because the results are discarded.
            foreach (string column in columnsToAdd)
            {
                TryAddColumn(column, addColumnAction);
            }
        }

        /// <summary>
        /// Get the user defined columns from the UserGridColumnFields view for the given grid.
        /// </summary>
        /// <param name="listViewName"></param>
        /// <returns></returns>
        protected IEnumerable<string> GetUserDefinedColumns(string listViewName)
        {
            var userGridColumnFields = new AssetManager.BLL.UserGridColumnFieldsView();
            // Only rows whose GRIDNAME equals listViewName are loaded.
            userGridColumnFields.Where.GRIDNAME.Value = listViewName;
            userGridColumnFields.Query.AddResultColumn("FIELDNAME");
            userGridColumnFields.Query.AddResultColumn("GRIDNAME");
            // Load returns false when no rows match. The do-while below reads the current row
            // before it moves, so this check keeps it from reading an empty result.
            bool loaded = userGridColumnFields.Query.Load();

            var result = new List<string>();
            if (loaded)
            {
                do
                {
                    var fieldName = userGridColumnFields.FIELDNAME;
                    result.Add(fieldName);
                }
                while (userGridColumnFields.MoveNext());
            }
            return result;
        }
    }
}
