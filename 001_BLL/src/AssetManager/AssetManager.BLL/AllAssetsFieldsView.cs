using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TelreRo.Common.Extensions;
using MyGeneration.dOOdads;

namespace AssetManager.BLL
{
    // CustomClass for LoadFromRawSql support
    public class AllAssetsFieldsView : AssetManager.DAL._AllAssetsFieldView
    {
        public AllAssetsFieldsView()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
        }

        public System.Data.DataRow DataRow
        {
            get { return base.DataRow; }
        }

        /// <summary>
        /// Returns the service-in date if non-null, otherwise returns the
        /// date of purchase, otherwise returns today's date.
        /// </summary>
        public DateTime DepreciationInServiceDate
        {
            get
            {
                // Today is the last fallback, so an asset with neither date is treated as entering
                // service on the day the value is read.
                DateTime dp = DateTime.Today;

                if (!this.IsColumnNull("DATEINSERVICE"))
                {
                    dp = this.DATEINSERVICE;
                }
                else if (!this.IsColumnNull("DATEPURCHASED"))
                {
                    dp = this.DATEPURCHASED;
                }

                return dp;
            }
        }

        /// <summary>
        /// Returns the recovery period value for the current record, or 5
        /// if the value is empty. The documentation isn't clear about what
        /// number or time format should be used for new assets, but five 
        /// years was a reasonable default.
        /// </summary>
        public decimal DepreciationRecoveryPeriod
        {
            get
            {
                // Default used only when RECOVERYPERIOD is null; a stored zero is returned as
                // zero.
                decimal rp = new decimal(5);

                if (!this.IsColumnNull("RECOVERYPERIOD"))
                {
                    rp = this.RECOVERYPERIOD;
                }

                return rp;
            }
        }

        /// <summary>
        /// Returns the scrap value for the current record, or 0 if only 
        /// non-numerical data is available.
        /// </summary>
        public decimal DepreciationScrapValue
        {
            get
            {
                // A new decimal is zero, so a null SCRAPVALUE gives 0.
                decimal sv = new decimal();

                if (!this.IsColumnNull("SCRAPVALUE"))
                {
                    sv = this.SCRAPVALUE;
                }

                return sv;
            }
        }

        /// <summary>
        /// Returns the purchase price value for the current record, or 0 if
        /// only non-numerical data is available.
        /// </summary>
        public decimal DepreciationPurchasePrice
        {
            get
            {
                decimal pp = new decimal();

                if (!this.IsColumnNull("PURCHASEPRICE"))
                {
                    pp = this.PURCHASEPRICE;
                }

                return pp;
            }
        }

        /// <summary>
        /// Returns the display name on one row, more than two lines.
        /// </summary>
        public String CustodianDisplayName
        {
            get
            {
                string displayNameString = PersonnelDataView.DisplayNameAndNumberFormatString;
                // Without both names the comma is dropped from the format, so one name alone does
                // not carry a dangling separator; the final Trim removes spaces left by an empty
                // part.
                if (string.IsNullOrEmpty(s_FIRSTNAME) || string.IsNullOrEmpty(s_LASTNAME))
                {
                    displayNameString = PersonnelDataView.DisplayNameAndNumberFormatString.Replace(",", string.Empty);
                }

                // Column name conflicts can sometimes occur, preventing access to 
                // the base version of the column.
                if (string.IsNullOrEmpty(s_CUSTODIAN))
                {
                    return "N/A";
                }

                // Format placeholders: {0} first name, {1} last name, {2} personnel barcode.
                return String.Format(displayNameString, s_FIRSTNAME.Trim(), s_LASTNAME.Trim(), s_PERSONNELBARCODE.Trim()).Trim();
            }
        }

        /// <summary>
        /// Returns the display name for the custodian, based on the format strings in PersonnelDataView.
        /// </summary>
        public String Custodian
        {
            get
            {
                string displayNameString = PersonnelDataView.DisplayNameFormatString;
                if (string.IsNullOrEmpty(s_FIRSTNAME) || string.IsNullOrEmpty(s_LASTNAME))
                {
                    displayNameString = PersonnelDataView.DisplayNameFormatString.Replace(",", string.Empty);
                }

                // Column name conflicts can sometimes occur, preventing access to 
                // the base version of the column.
                if (string.IsNullOrEmpty(s_CUSTODIAN))
                {
                    return string.Empty;
                }

                // Same comma rule as CustodianDisplayName, but with only {0} first name and {1}
                // last name.
                return String.Format(displayNameString, s_FIRSTNAME.Trim(), s_LASTNAME.Trim()).Trim();
            }
        }

        /// <summary>
        /// Some of the methods used to clone views like this will only accept
        /// a DataView. For cases where I really wish change the definition 
        /// and not just the scope of a view (adding a join column, for instance)
        /// this appears to be one of the only ways around it.
        /// </summary>
        /// <returns></returns>
        public List<string> GetColumnNames()
        {
            // Hard-coded rather than read from the loaded table, so it must be edited by hand
            // whenever the view gains or loses a column.
            List<string> columnNames = new List<string>();

            columnNames.AddRange(new List<string>(new string[]{
                "ASSETID", "PARENTASSET_ID", "ASSETGROUP_ID", "LOCATION_ID",
                "VENDOR_ID", "OWNER_PERSONNELGROUP_ID", "OWNER_PERSONNEL_ID", "SERVICEAGREEMENT_ID", 
                "CUSTODIAN_PERSONNEL_ID", "STATUS_ID", "ASSETBARCODE", "SERIALNUMBER", "MODEL", 
                "DATEPURCHASED", "DATEINSERVICE", "DATECREATED", "DATEUPDATED", "DATEAUDITED", 
                "DATEWARRANTYEXPIRES", "DEPARTMENT_ID", "CONDITION_ID", "NOTES", "SCRAPVALUE", 
                "CURRENTVALUE", "PURCHASEPRICE", "ACCOUNTCODE", "PURCHASEORDERNUMBER", "ISCHECKEDOUT", 
                "CHECKOUTDATE", "DUEDATE",  "ASSETNAME", "BRAND", "MANUFACTURER", "AUTOBARCODE", "ADDITIONALNOTES", 
                "FIRSTNAME", "LASTNAME", "ASSETTYPE", "LOCATION", "VENDOR", "STATUS", "CONDITION", "CUSTODIAN",
                "PERSONNELBARCODE", "LASTAUDITDATE", "NOTESTEXT1", "NOTESTEXT2", "INCLUDEINAUDIT", 
                "NEXTSERVICEDUEDATE", "DEPRECIATIONMETHOD_ID", "RECOVERYPERIOD"
                }));

            return columnNames;
        }

        /// <summary>
        /// Asset names with due dates before today and the people they are loaned out to.
        /// </summary>
        /// <returns></returns>
        public IList<OverdueAsset> GetOverdueAssets()
        {
            List<OverdueAsset> overdueItems = new List<OverdueAsset>();

            // A separate instance keeps this object's loaded rows and cursor untouched.
            AllAssetsFieldsView overdueAssets = new AllAssetsFieldsView();
            overdueAssets.Query.AddResultColumn("ASSETNAME");
            overdueAssets.Query.AddResultColumn("DUEDATE");
            overdueAssets.Query.AddResultColumn("CUSTODIAN");
            overdueAssets.Query.AddResultColumn("FIRSTNAME");
            overdueAssets.Query.AddResultColumn("LASTNAME");
            overdueAssets.Query.AddResultColumn("CUSTODIAN_PERSONNEL_ID");
            // LessThan against midnight today: an asset due today is not yet overdue.
            overdueAssets.Where.DUEDATE.Value = DateTime.Today;
            overdueAssets.Where.DUEDATE.Operator = WhereParameter.Operand.LessThan;
            // Restricts results to assets that have a custodian assigned.
            overdueAssets.Where.CUSTODIAN_PERSONNEL_ID.Value = DateTime.Today;
            overdueAssets.Where.CUSTODIAN_PERSONNEL_ID.Operator = WhereParameter.Operand.IsNotNull;
            // Sorting by custodian keeps each person's overdue items next to each other.
            overdueAssets.Query.AddOrderBy("CUSTODIAN", WhereParameter.Dir.DESC);
            overdueAssets.Query.AddOrderBy("CUSTODIAN_PERSONNEL_ID", WhereParameter.Dir.DESC);

            // Load returns false when nothing matched, giving an empty list; the do-while relies
            // on the cursor sitting on the first row after a successful load.
            if (overdueAssets.Query.Load())
            {
                do
                {
                    OverdueAsset item = new OverdueAsset();
                    item.AssetName = overdueAssets.ASSETNAME;
                    item.DueDate = overdueAssets.DUEDATE;
                    // Uses the formatted name, not the raw column; an empty CUSTODIAN yields an
                    // empty string.
                    item.Custodian = overdueAssets.Custodian;
                    item.CustodianPersonnelId = overdueAssets.CUSTODIAN_PERSONNEL_ID;
                    overdueItems.Add(item);
                } while (overdueAssets.MoveNext());
            }

            return overdueItems;
        }

        /// <summary>
        /// The update methods for the view don't appear to update the Calculated values.
        /// </summary>
        public void UpdateCustodianColumn()
        {
            // A query that did not select CUSTODIAN has no column to overwrite, and writing to it
            // would throw.
            if (!base.DataTable.Columns.Contains("CUSTODIAN"))
            {
                return;
            }

            if (this.RowCount == 0)
            {
                return;
            }

            this.Rewind();
            do
            {
                // Repeat calls give the same result: the new value depends only on FIRSTNAME and
                // LASTNAME, and an empty CUSTODIAN stays empty.
                this.DataRow["CUSTODIAN"] = this.Custodian;
            } while (this.MoveNext());
        }

        // USE THIS METHOD ONLY WHERE THE QUERY CANNOT BE BUILT JUST THROUGH CODE
        public new Boolean LoadFromRawSql(string rawSql, params Object[] Parameters)
        {
            return base.LoadFromRawSql(rawSql, Parameters);
        }

        /// <summary>
        /// Asset Name (as given), asset barcode (whether or not it was automatically generated).
        /// Can be used for barcode labels, if only those two fields are needed.
        /// </summary>
        public void AddAssetSummaryField()
        {
            // With no rows the column is not added either.
            if (RowCount == 0)
            {
                return;
            }

            string columnName = "AssetSummary";
            if (!base.DefaultView.Table.Columns.Contains(columnName))
            {
                base.DefaultView.Table.Columns.Add(columnName);
            }

            this.Rewind();
            do
            {
                // Requires DEPRECIATIONMETHOD in the loaded columns, or the indexer throws.
                // Example: "Asset: Laptop (A100), Depreciation Method: Straight Line".
                base.DataRow[columnName] = "Asset: " + this.ASSETNAME + " (" + this.ASSETBARCODE + "), Depreciation Method: " + this.DataRow["DEPRECIATIONMETHOD"].ToString();
            } while (this.MoveNext());
        }

        /// <summary>
        /// Adds a CustodianDisplayName field to the features, in case a user wants to use
        /// that kind of display format.
        /// </summary>
        public void AddPersonnelDisplayNameField()
        {
            // With no rows the column is not added either.
            if (RowCount == 0)
            {
                return;
            }

            string columnName = "CustodianDisplayName";
            if (!base.DefaultView.Table.Columns.Contains(columnName))
            {
                base.DefaultView.Table.Columns.Add(columnName);
            }

            this.Rewind();
            do
            {
                base.DataRow[columnName] = this.CustodianDisplayName;
            } while (this.MoveNext());
        }

        /// <summary>
        /// Shared columns go in first, then the report's own; an unknown report name loads only the
        /// shared set. Null or empty group and filter fields are skipped by addQueryColumn.
        /// </summary>
        public void LoadReportColumnsOnly(string reportName, string groupByField, string filterField)
        {
            //the fields used in all tables/reports.
            addQueryColumn("ASSETID");
            addQueryColumn("LOCATION_ID");
            addQueryColumn("ASSETGROUP_ID");
            addQueryColumn("CUSTODIAN");
            addQueryColumn("PERSONNELBARCODE");
            addQueryColumn("FIRSTNAME");
            addQueryColumn("LASTNAME");
            addQueryColumn(groupByField);
            addQueryColumn(filterField);
            addQueryColumn("CUSTODIAN_PERSONNEL_ID");

            switch (reportName)
            {
                case "Asset List":
                    LoadAssetListColumns();
                    break;
                case "Asset List (Finance)":
                    LoadAssetListFinanceColumns();
                    break;
                case "Asset Summary (Finance)":
                    LoadAssetSummaryFinanceColumns();
                    break;
                case "Asset Barcode Labels":
                    LoadAssetBarcodeColumns();
                    break;
                case "Overdue Audit":
                    LoadOverdueAuditColumns();
                    break;
                case "Audit Checklist":
                    LoadAuditCheckListColumns();
                    break;
                case "Checked Out":
                    LoadCheckedOutColumns();
                    break;
                case "Overdue Checkout":
                    LoadOverdueCheckoutColumns();
                    break;
            }

            // The Load result is ignored; UpdateCustodianColumn already returns early when no rows
            // were loaded.
            base.Query.Load();

            // Runs after Load so CUSTODIAN holds the formatted name when the report reads it.
            UpdateCustodianColumn();
        }

        /// <summary>
        /// The NOTES and/or the ADDLNOTES in the partially calculated views is stored
        /// as a blob. This converts it to string first (which strips RTF from it, if
        /// applicable, then sorts out the lot into a new column: NotesText
        /// </summary>
        public void ConvertRtfNotesToText(bool convertLineBreaksToHtml)
        {
            // With no rows the NotesText column is not added and NOTES is not renamed.
            if (this.RowCount == 0)
            {
                return;
            }

            // Separator between the two note texts; without HTML they run together with no gap.
            string lineBreakConversion = convertLineBreaksToHtml ? "<br/>" : string.Empty;

            if (!base.DefaultView.Table.Columns.Contains("NotesText"))
            {
                base.DefaultView.Table.Columns.Add("NotesText", System.Type.GetType("System.String"));
            }

            this.Rewind();
            do
            {
                System.Text.StringBuilder description = new System.Text.StringBuilder();
                description.Append(TelreRo.Common.Utilities.ConvertByteArrayToString(NOTES).ConvertRtfToText(convertLineBreaksToHtml));
                description.Append(lineBreakConversion);
                description.Append(TelreRo.Common.Utilities.ConvertByteArrayToString(ADDITIONALNOTES).ConvertRtfToText(convertLineBreaksToHtml));
                DataRow["NotesText"] = description;

            } while (this.MoveNext());

            // NOTES is removed only after the loop, which reads it. It must go before the rename,
            // because DataTable column names compare case-insensitively and "Notes" would collide
            // with "NOTES".
            if (base.DefaultView.Table.Columns.Contains("NOTES"))
            {
                base.DefaultView.Table.Columns.Remove("NOTES");
            }

            if (base.DefaultView.Table.Columns.Contains("NotesText"))
            {
                base.DefaultView.Table.Columns["NotesText"].ColumnName = "Notes";
            }
        }

        #region Low Level ReportActivity Methods

        private void LoadAssetListColumns()
        {
            addQueryColumn("ASSETBARCODE");
            addQueryColumn("ASSETNAME");
            addQueryColumn("STATUS");
            addQueryColumn("LOCATION");
            addQueryColumn("SERIALNUMBER");
            addQueryColumn("BRAND");
            addQueryColumn("MODEL");
            addQueryColumn("CURRENTVALUE");
            addQueryColumn("ASSETTYPE");
        }

        /// <summary>
        /// The finance list is the plain asset list plus purchase details.
        /// </summary>
        private void LoadAssetListFinanceColumns()
        {
            LoadAssetListColumns();
            addQueryColumn("ACCOUNTCODE");
            addQueryColumn("PURCHASEORDERNUMBER");
            addQueryColumn("DATEPURCHASED");
            addQueryColumn("PURCHASEPRICE");
            addQueryColumn("VENDOR");
        }

        private void LoadAssetSummaryFinanceColumns()
        {
            addQueryColumn("CURRENTVALUE");
            addQueryColumn("DATEPURCHASED");
            addQueryColumn("PURCHASEPRICE");
        }

        private void LoadAssetBarcodeColumns()
        {
            addQueryColumn("ASSETNAME");
            addQueryColumn("ASSETBARCODE");
        }

        private void LoadOverdueAuditColumns()
        {
            // Shares its column set with the audit checklist.
            LoadAssetListColumns();
            addQueryColumn("LASTAUDITDATE");
            addQueryColumn("INCLUDEINAUDIT");
        }

        private void LoadAuditCheckListColumns()
        {
            LoadAssetListColumns();
            addQueryColumn("LASTAUDITDATE");
            addQueryColumn("INCLUDEINAUDIT");
        }

        private void LoadCheckedOutColumns()
        {
            LoadAssetListColumns();
            addQueryColumn("CUSTODIAN");
            addQueryColumn("FIRSTNAME");
            addQueryColumn("LASTNAME");
            addQueryColumn("PERSONNELBARCODE");
            addQueryColumn("CHECKOUTDATE");
            addQueryColumn("DUEDATE");
            addQueryColumn("ISCHECKEDOUT");
        }

        private void LoadOverdueCheckoutColumns()
        {
            // Selects the same columns as Checked Out; this method adds no row filter.
            LoadCheckedOutColumns();
        }

        /// <summary>
        /// Skipping null or empty names lets optional group and filter fields be passed in
        /// unchecked.
        /// </summary>
        private void addQueryColumn(string columnName)
        {
            if (string.IsNullOrEmpty(columnName))
            {
                return;
            }

            base.Query.AddResultColumn(columnName);
        }

        #endregion
    }
}
