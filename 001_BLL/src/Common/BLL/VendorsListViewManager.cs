using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AssetManager.BLL;
using MyGeneration.dOOdads;

namespace BLL.Entities
{
    public partial class VendorsListViewManager : ListViewManagerBase
    {
        private VendorsView _vendorsView;

        public VendorsListViewManager() : base()
        {
            // Replaced by each GetGridViewData call.
            _vendorsView = new VendorsView();
            this.KeyFieldName = "VendorID";
            this.AppDataChangeType = AppDataChangeType.VendorRowsChanged;
        }

        #region Public methods
        /// <summary>
        /// Get a DataView of the Vendors.
        /// </summary>
        /// <returns></returns>
        public override DataView GetGridViewData()
        {
            _vendorsView = new VendorsView();
            this.LoadGridViewColumns();
            _vendorsView.Query.Load();
            return _vendorsView.DefaultView;
        }

        /// <summary>
        /// Get a DataView of the vendors
        /// filtered by a specific folder.</summary>
        /// <param name="folderId">The folder ID.</param>
        /// <param name="recordType">The folder object type.</param>
        /// <returns></returns>
        public override DataView GetGridViewData(int folderId, FolderType recordType)
        {
            // Vendors have no folders, so this overload always throws.
            throw new NotImplementedException("This method is not used for the vendors view.");
        }

        /// <summary>
        /// Gets a DataView of a Vendors record from the database by the given criteria.
        /// </summary>
        /// <param name="recordId">The value of this parameter will be associated with the
        /// named criteria (if any) for each of the DataView's columns that are bound in
        /// the column set referenced by viewName param.</param>
        /// <returns></returns>
        public override DataView GetGridViewData(int recordId)
        {
            _vendorsView = new VendorsView();
            this.LoadGridViewColumns();

            _vendorsView.Where.VendorID.Value = recordId;
            _vendorsView.Where.VendorID.Operator = WhereParameter.Operand.Equal;

            // Load returns false when no row matches the id.
            if (_vendorsView.Query.Load())
                return _vendorsView.DefaultView;

            throw new MissingVendorException("The vendor could not be found by primary key: " + recordId);
        }

        /// <summary>
        /// Gets a DataView of a Vendors record from the database by the given criteria.
        /// </summary>
        /// <param name="recordNumber">The value of this parameter will be associated with the
        /// named criteria (if any) for each of the DataView's columns that are bound in
        /// the column set referenced by viewName param.</param>
        /// <returns></returns>
        public override DataView GetGridViewData(string recordNumber)
        {

            _vendorsView = new VendorsView();
            this.LoadGridViewColumns();
 
            // Matched on the exact vendor number.
            _vendorsView.Where.VendorNumber.Value = recordNumber;
            _vendorsView.Where.VendorNumber.Operator = WhereParameter.Operand.Equal;

            if (_vendorsView.Query.Load())
                return _vendorsView.DefaultView;

            throw new MissingVendorException("The vendor could not be found by vendor number: " + recordNumber);

        }

        /// <summary>
        /// Deletes the Vendor record from the database.
        /// </summary>
        /// <param name="recordId">The key used to load the database record.</param>
        public override void DeleteRecordById(int recordId)
        {
            var vendor = new Vendors();
            if (vendor.LoadByPrimaryKey(recordId))
            {
                // Unlike personnel deletion, no asset check-in or history clearing happens first.
                vendor.MarkAsDeleted();
                vendor.Save();
            }
            else
            {
                throw new MissingVendorException("The vendor could not be found by primary key: " + recordId);
            }
        }

        /// <summary>
        /// Copies a Vendor record.
        /// </summary>
        /// <param name="recordIdsToCopy">The IDs of the Vendor record.</param>
        /// <param name="numberOfCopies">The number of copies.</param>
        public override void CopyRecords(int[] recordIdsToCopy, int numberOfCopies = 1, bool includePicture = false, bool includeFileAttachments = false)
        {
            // Either flag rejects the whole call before any copy is made.
            if (includePicture | includeFileAttachments)
            {
                throw new NotImplementedException();
            }

            foreach (var id in recordIdsToCopy)
            {
                for (var counter = 0; counter < numberOfCopies; counter++)
                {
                    // Both flags are false at this point, since either being true was rejected
                    // above.
                    CopyRecord(id, numberOfCopies, includePicture, includeFileAttachments);
                }
            }
        }

        /// <summary>
        /// Copies a Vendor record.
        /// </summary>
        /// <param name="recordIdToCopy">The Vendor record.</param>
        /// <param name="numberOfCopies">The number of copies.</param>
        /// <exception cref="System.NullReferenceException">The DataTable was not found.</exception>
        public override void CopyRecord(int recordIdToCopy, int numberOfCopies, bool includePicture, bool includeFileAttachments)
        {
            // get the source vendors data 
            var sourceVendors = new Vendors();
            var sourceLoaded = sourceVendors.LoadByPrimaryKey(recordIdToCopy);
            if (!sourceLoaded)
                throw new MissingVendorException("The vendor record could not be found.");

            if (sourceVendors.DefaultView.Table == null)
                throw new NullReferenceException("The DataTable was not found.");

            var newVendor = new Vendors();
            newVendor.AddNew();

            // copy each field from the source to the target
            foreach (DataColumn column in sourceVendors.DefaultView.Table.Columns)
            {
                // The key, the number and the timestamps are not copied; AutoBarcode is set on the
                // new row below instead of copying the number.
                if (column.ColumnName == "VendorID") continue;
                if (column.ColumnName == "VendorNumber") continue;
                if (column.ColumnName == "DateCreated") continue;
                if (column.ColumnName == "DateUpdated") continue;

                newVendor.SetColumn(column.ColumnName, sourceVendors.DefaultView.Table.Rows[0][column.ColumnName]);
            }

            // save the new vendor record
            newVendor.AutoBarcode = true;
            newVendor.Save();
        }

        /// <summary>
        /// Increments the time stamp for Vendor data.
        /// </summary>
        public override void UpdateTimeStamp()
        {
            TimeStamps.UpdateTimeStamp(AppDataChangeType.VendorRowsChanged);
        }
        #endregion //Public methods

        #region Protected methods
        /// <summary>
        /// Gets the list of required columns.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<string> GetRequiredColumns()
        {
            // Mixed-case names, unlike the upper-case personnel column list.
            var columns = new List<string> {
                "VendorID",
                "Address1",
                "Address2",
                "AutoBarcode",
                "City",
                "ContactName",
                "Country",
                "DateCreated",
                "DateUpdated",
                "Email",
                "PhoneNumber",
                "PostalCode",
                "State",
                "VendorName",
                "VendorNumber",
                "Website",
                "NotesText"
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
                "NotesText"
            };

            return columns;
        }
        #endregion //Protected methods
    }
}
