using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AssetManager.BLL;
using MyGeneration.dOOdads;

namespace BLL.Entities
{
    public partial class PersonnelListViewManager : ListViewManagerBase
    {
        /// <summary>
        /// Replaced by each GetGridViewData call; the display-name and filter helpers work on
        /// whichever view is current.
        /// </summary>
        private PersonnelDataView _personnelView;

        private readonly int _defaultCheckInStatus;

        public PersonnelListViewManager(int defaultCheckInStatus) : base()
        {
            this.KeyFieldName = "PersonnelID";
            // Used for check-ins when people are deleted, and passed to the group manager for
            // child lookups.
            _defaultCheckInStatus = defaultCheckInStatus;
            _personnelView = new PersonnelDataView();
            this.AppDataChangeType = AppDataChangeType.PersonnelRowsChanged;
        }

        #region Public methods
        /// <summary>
        /// Get a DataView of the Personnel sorted by DisplayName.
        /// </summary>
        /// <returns></returns>
        public override DataView GetGridViewData()
        {
            // A fresh view on each call keeps filters from an earlier query from carrying over.
            _personnelView = new PersonnelDataView();
            // Column setup runs before Load, so the query that is loaded reflects it.
            this.LoadGridViewColumns(0, FolderType.All);
            _personnelView.Query.Load();
            // Display names are filled after loading, copying the view's properties into the row
            // columns.
            UpdateDisplayNameColumn();
            return _personnelView.DefaultView;
        }

        /// <summary>
        /// Get a DataView of the Personnel sorted by DisplayName
        /// filtered by a specific folder.</summary>
        /// <param name="folderId">The folder ID.</param>
        /// <param name="recordType">The folder object type.</param>
        /// <returns></returns>
        public override DataView GetGridViewData(int folderId, FolderType recordType)
        {
            _personnelView = new PersonnelDataView();
            this.LoadGridViewColumns(folderId, recordType);

            _personnelView.Query.Load();
            UpdateDisplayNameColumn();
            return _personnelView.DefaultView;
        }

        /// <summary>
        /// Gets a DataView of a Personnel record from the database by the given criteria.
        /// </summary>
        /// <param name="recordId">The value of this parameter will be associated with the
        /// named criteria (if any) for each of the DataView's columns that are bound in
        /// the column set referenced by viewName param.</param>
        /// <returns></returns>
        public override DataView GetGridViewData(int recordId)
        {
            _personnelView = new PersonnelDataView();
            this.LoadGridViewColumns();

            _personnelView.Where.PERSONNELID.Value = recordId;
            _personnelView.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;

            // Load returns false when no row matches the id.
            if (_personnelView.Query.Load())
            {
                UpdateDisplayNameColumn();
                return _personnelView.DefaultView;
            }

            throw new MissingPersonException("The person could not be found by primary key: " + recordId);
        }

        /// <summary>
        /// Gets a DataView of a Personnel record from the database by the given criteria.
        /// </summary>
        /// <param name="recordNumber">The value of this parameter will be associated with the
        /// named criteria (if any) for each of the DataView's columns that are bound in
        /// the column set referenced by viewName param.</param>
        /// <returns></returns>
        public override DataView GetGridViewData(string recordNumber)
        {
            _personnelView = new PersonnelDataView();
            this.LoadGridViewColumns();

            _personnelView.Where.PERSONNELBARCODE.Value = recordNumber;
            _personnelView.Where.PERSONNELBARCODE.Operator = WhereParameter.Operand.Equal;

            // Matched on the exact barcode, not on the id.
            if (_personnelView.Query.Load())
            {
                UpdateDisplayNameColumn();
                return _personnelView.DefaultView;
            }

            throw new MissingPersonException("The person could not be found by personnel number: " + recordNumber);
        }

        /// <summary>
        /// Deletes the Personnel record from the database and checks
        /// back in any assets that are checked out to that person.
        /// </summary>
        /// <param name="recordId">The key used to load the database record.</param>
        public override void DeleteRecordById(int recordId)
        {
            var personnel = new Personnel();
            if (personnel.LoadByPrimaryKey(recordId))
            {
                // Same order as group deletion: check in assets, clear history, then mark the row
                // deleted and save.
                personnel.CheckInAllCheckedOutAssets($"{personnel.DisplayName} was deleted from the database.", _defaultCheckInStatus);
                personnel.ClearActivityHistory();
                personnel.MarkAsDeleted();
                personnel.Save();
            }
            else
            {
                throw new MissingPersonException("The person could not be found by primary key: " + recordId);
            }
        }

        /// <summary>
        /// Copies a Personnel record.
        /// </summary>
        /// <param name="recordIdsToCopy">The IDs of the Personnel record.</param>
        /// <param name="numberOfCopies">The number of copies.</param>
        /// <param name="includePicture">if true, includes the picture.</param>
        /// <param name="includeFileAttachments">if true, includes the filee attachments.</param>
        /// <exception cref="NotImplementedException">A picture or file attachments are to be included.</exception>
        public override void CopyRecords(int[] recordIdsToCopy, int numberOfCopies = 1, bool includePicture = false, bool includeFileAttachments = false)
        {
            // Either flag rejects the whole call before any copy is made.
            if (includePicture | includeFileAttachments)
            {
                throw new NotImplementedException();
            }

            foreach (var id in recordIdsToCopy)
            {
                // Each id is copied numberOfCopies times; e.g. 2 ids with 3 copies make 6 new
                // records, and zero or fewer copies make none.
                for (var counter = 0;    counter < numberOfCopies;   counter++)
                {
                    // Both flags are passed as false because they were rejected above.
                    CopyRecord(id, numberOfCopies, false, false);
                }
            }
        }

        /// <summary>
        /// Copies a Personnel record.
        /// </summary>
        /// <param name="recordIdToCopy">The Personnel record.</param>
        /// <param name="numberOfCopies">The number of copies.</param>
        /// <param name="includePicture">if true, includes the picture.</param>
        /// <param name="includeFileAttachments">if true, includes the filee attachments.</param>
        /// <exception cref="System.NullReferenceException">The DataTable was not found.</exception>
        public override void CopyRecord(int recordIdToCopy, int numberOfCopies, bool includePicture, bool includeFileAttachments)
        {
            // get the source personnel data 
            var sourcePersonnel = new Personnel();
            var sourceLoaded = sourcePersonnel.LoadByPrimaryKey(recordIdToCopy);
            if (!sourceLoaded)
                throw new MissingPersonException("The personnel record could not be found.");

            if (sourcePersonnel.DefaultView.Table == null)
                throw new NullReferenceException("The DataTable was not found.");

            var newPersonnel = new Personnel();
            newPersonnel.AddNew();

            // copy each field from the source to the target
            foreach (DataColumn column in sourcePersonnel.DefaultView.Table.Columns)
            {
                // The barcode, the key and the timestamps are not copied; the key is generated,
                // and the barcode is left to AutoBarcode, which is set below.
                if (column.ColumnName == "PersonnelBarcode") continue;
                if (column.ColumnName == "PersonnelID") continue; // auto-generated
                if (column.ColumnName == "DateCreated") continue;
                if (column.ColumnName == "DateUpdated") continue;

                // Rows[0] is the source row loaded by its primary key.
                newPersonnel.SetColumn(column.ColumnName, sourcePersonnel.DefaultView.Table.Rows[0][column.ColumnName]);
            }

            // save the new personnel record
            newPersonnel.AutoBarcode = true;
            newPersonnel.Save();
        }


        /// <summary>
        /// Increments the time stamp for Personnel data.
        /// </summary>
        public override void UpdateTimeStamp()
        {
            TimeStamps.UpdateTimeStamp(AppDataChangeType.PersonnelRowsChanged);
        }
        #endregion //Public methods

        #region Protected methods
        /// <summary>
        /// Gets the list of required columns.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<string> GetRequiredColumns()
        {
            // Upper-case names, matching the PERSONNELID-style members of PersonnelDataView.
            var columns = new List<string> { "PERSONNELID",
                "AUTOBARCODE",
                "DATECREATED",
                "DATEUPDATED",
                "DISPLAYNAME",
                "DISPLAYNAMEANDNUMBER",
                "EMAILADDRESS",
                "FIRSTNAME",
                "HOMEPHONENUMBER",
                "JOBTITLE",
                "JOBTITLE_ID",
                "LASTNAME",
                "MOBILEPHONENUMBER",
                "PAGERNUMBER",
                "PERSONNELBARCODE",
                "PERSONNELGROUP",
                "PERSONNELGROUP_ID",
                "PERSONNELSTATUS",
                "STATUS_ID",
                "WORKPHONENUMBER"
            };

            return columns;
        }

        /// <summary>
        /// Gets the notes columns.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<string> GetNotesColumns()
        {
            var columns = new List<string> {
                "NOTESTEXT"
            };

            return columns;
        }

        /// <summary>
        /// Gets the child IDs.
        /// </summary>
        /// <param name="assetFolderId">The asset folder identifier.</param>
        /// <param name="recordType">Type of the record.</param>
        /// <returns></returns>
        private IList<int> GetChildIDs(int assetFolderId, FolderType recordType = FolderType.All)
        {
            IList<int> childIDs;
            switch (recordType)
            {
                // Only PersonnelGroup folders are supported; any other type throws, including the
                // All default.
                case FolderType.PersonnelGroup:
                    // Sets the first group filter; ApplyChildFilters then ORs in each descendant.
                    _personnelView.Where.PERSONNELGROUP_ID.Value = assetFolderId;
                    childIDs = new BLL.Entities.PersonnelGroupsManager(_defaultCheckInStatus).GetChildIds(assetFolderId);
                    break;
                default:
                    throw new ApplicationException("Invalid recordType");
            }

            return childIDs;
        }

        /// <summary>
        /// Applies the child filters.
        /// </summary>
        /// <param name="childIDs">The child identifiers.</param>
        /// <param name="recordType">Type of the record.</param>
        private void ApplyChildFilters(IList<int> childIDs, FolderType recordType = FolderType.All)
        {
            // All means no folder filter, so no clauses are added.
            if (recordType == FolderType.All)
                return;

            foreach (var id in childIDs)
            {
                // Each descendant adds OR (PERSONNELGROUP_ID = id), widening the match to the
                // whole subtree; e.g. ids [3, 5] add two clauses.
                _personnelView.Query.AddConjunction(WhereParameter.Conj.Or);
                _personnelView.Query.OpenParenthesis();
                // A torn-off parameter gives each id its own clause instead of reusing the single
                // PERSONNELGROUP_ID filter.
                var filter = _personnelView.Where.TearOff.PERSONNELGROUP_ID;
                filter.Value = id;
                filter.Operator = WhereParameter.Operand.Equal;
                _personnelView.Query.CloseParenthesis();
            }
        }

        /// <summary>
        /// Fills the display name columns of every row.
        /// </summary>
        public void UpdateDisplayNameColumn()
        {
            // If this DataView did not include the DisplayName columns then 
            // just return... no more work is required
            if (!_personnelView.DefaultView.ToTable().Columns.Contains("DISPLAYNAME"))
                return;

            // Both display columns must be present; otherwise rows are left unchanged.
            if (!_personnelView.DefaultView.ToTable().Columns.Contains("DISPLAYNAMEANDNUMBER"))
                return;

            // Check to make sure the dataview actually has rows
            // to iterate over or this function will throw an exception
            if (_personnelView.RowCount == 0)
                return;

            // Back to the first row before the do-while, which reads the current row before
            // moving.
            _personnelView.Rewind();
            do
            {
                // Writes the property values into the row columns so the grid shows them.
                _personnelView.DataRow["DISPLAYNAME"] =
                    _personnelView.DISPLAYNAME;

                _personnelView.DataRow["DISPLAYNAMEANDNUMBER"] =
                    _personnelView.DISPLAYNAMEANDNUMBER;

            } while (_personnelView.MoveNext());
        }
        #endregion //Protected methods


    }
}
