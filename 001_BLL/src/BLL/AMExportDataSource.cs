/*
 * Builds export tables from the asset database for the record type chosen in the base class's
 * SelectedRecordType, and writes the file attachments of the exported records to a folder. GetData
 * loads every row of one view or table, removes columns that are not exported and turns date
 * columns into text before assigning base.DataSource. The three web-edition cases also rename
 * columns, replace group and location IDs with "//"-separated hierarchy paths, fill or pad short
 * names and numbers, cut notes to 4000 characters, and log each change to the optional log file.
 * ExportFileAttachments reads base.DataSource, so it has to follow GetData for the same record
 * type. The two depreciation cases raise UserInputRequested first, so a handler can set FromDate,
 * ToDate or CancelGetDataExecution before any calculation runs.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BLL.Depreciation;
using TelreRo.Common;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using MyGeneration.dOOdads;

namespace AssetManager.BLL;

public class AMExportDataSource : ExportDataSourceBase
{
	/// <summary>
	/// Start of the date range given to the depreciation calculator; normally set by a
	/// UserInputRequested handler before the calculation.
	/// </summary>
	private DateTime fromDate;

	private DateTime toDate;

	/// <summary>
	/// Set by a UserInputRequested handler to skip one depreciation export; GetData clears it as
	/// soon as it acts on it, so it affects only a single call.
	/// </summary>
	private bool cancelGetDataExecution;

	/// <summary>
	/// Maps CHILDGROUPID to that group's hierarchy text with " &gt;&gt; " replaced by "//";
	/// loadAssetGroupHashtable rebuilds it on every AssetsForWebEdition run.
	/// </summary>
	private Hashtable assetGroupHiearchy;

	/// <summary>
	/// Maps CHILDLOCATIONID to the location hierarchy path, built by loadAssetLocationHashtable the
	/// same way as the group table.
	/// </summary>
	private Hashtable assetLocationHiearchy;

	/// <summary>
	/// Maps a personnel group's CHILDGROUPID to its "//"-separated hierarchy path;
	/// loadPersonnelGroupsHashtable fills it for PersonnelForWebEdition.
	/// </summary>
	private Hashtable personnelGroupHiearchy;

	/// <summary>
	/// Optional log target; it may be null, and every ExceptionLogger.Log call in this class passes
	/// it through unchanged.
	/// </summary>
	private readonly FileInfo _exportLogFile;

	public DateTime FromDate
	{
		get
		{
			return fromDate;
		}
		set
		{
			fromDate = value;
		}
	}

	public DateTime ToDate
	{
		get
		{
			return toDate;
		}
		set
		{
			toDate = value;
		}
	}

	public bool CancelGetDataExecution
	{
		get
		{
			return cancelGetDataExecution;
		}
		set
		{
			cancelGetDataExecution = value;
		}
	}

	/// <summary>
	/// Raised synchronously with the string "Annual" or "Monthly" as sender and null event args;
	/// GetData reads FromDate, ToDate and CancelGetDataExecution only after all handlers return.
	/// </summary>
	public event EventHandler UserInputRequested;

	/// <summary>
	/// Creates the log file's directory and deletes any earlier log, so each new instance starts an
	/// empty log; with a null exportLogFile both steps are skipped.
	/// </summary>
	public AMExportDataSource(string connectionString, FileInfo exportLogFile = null)
		: base(connectionString)
	{
		_exportLogFile = exportLogFile;
		_exportLogFile?.Directory?.Create();
		ClearLogFile(_exportLogFile);
	}

	/// <summary>
	/// Selects a branch by the exact SelectedRecordType string; a value that matches no case leaves
	/// base.DataSource as it was. DataColumnCollection.Remove(string) throws ArgumentException when
	/// a column is missing, so every removed name must exist in the loaded view.
	/// </summary>
	public override void GetData()
	{
		switch (base.SelectedRecordType)
		{
		case "Assets":
		{
			AllAssetsFieldsView allAssetsFieldsView = new AllAssetsFieldsView();
			allAssetsFieldsView.LoadAll();
			allAssetsFieldsView.DefaultView.Table.TableName = "Assets";
			allAssetsFieldsView.DefaultView.Table.Columns.Remove("ADDITIONALNOTES");
			allAssetsFieldsView.DefaultView.Table.Columns.Remove("NOTESTEXT1");
			allAssetsFieldsView.DefaultView.Table.Columns.Remove("NOTESTEXT2");
			allAssetsFieldsView.DefaultView.Table.Columns.Remove("DEPRECIATIONMETHOD_ID");
			DataTable table2 = allAssetsFieldsView.DefaultView.Table;
			Utilities.ConvertDateTimeColumnsToTextFormat(ref table2);
			base.DataSource = table2;
			break;
		}
		case "Asset History":
		{
			AllAssetHistory allAssetHistory = new AllAssetHistory();
			allAssetHistory.LoadAll();
			allAssetHistory.DefaultView.Table.TableName = "AssetHistory";
			allAssetHistory.DefaultView.Table.Columns.Remove("ACCOUNTCODE");
			allAssetHistory.DefaultView.Table.Columns.Remove("ASSETGROUP_ID");
			allAssetHistory.DefaultView.Table.Columns.Remove("ASSETID");
			allAssetHistory.DefaultView.Table.Columns.Remove("BRAND");
			allAssetHistory.DefaultView.Table.Columns.Remove("CONDITION");
			allAssetHistory.DefaultView.Table.Columns.Remove("CONDITION_ID");
			allAssetHistory.DefaultView.Table.Columns.Remove("CUSTODIAN_PERSONNEL_ID");
			allAssetHistory.DefaultView.Table.Columns.Remove("CUSTODIAN");
			allAssetHistory.DefaultView.Table.Columns.Remove("DEPARTMENT_ID");
			allAssetHistory.DefaultView.Table.Columns.Remove("LOCATION_ID");
			allAssetHistory.DefaultView.Table.Columns.Remove("MANUFACTURER");
			allAssetHistory.DefaultView.Table.Columns.Remove("MODEL");
			allAssetHistory.DefaultView.Table.Columns.Remove("PURCHASEORDERNUMBER");
			allAssetHistory.DefaultView.Table.Columns.Remove("SERIALNUMBER");
			allAssetHistory.DefaultView.Table.Columns.Remove("STATUS_ID");
			allAssetHistory.DefaultView.Table.Columns.Remove("VENDOR");
			allAssetHistory.DefaultView.Table.Columns.Remove("VENDOR_ID");
			DataTable table6 = allAssetHistory.DefaultView.Table;
			Utilities.ConvertDateTimeColumnsToTextFormat(ref table6);
			base.DataSource = table6;
			break;
		}
		case "Personnel":
		{
			PersonnelDataView personnelDataView = new PersonnelDataView();
			personnelDataView.LoadAll();
			personnelDataView.DefaultView.Table.TableName = "Personnel";
			personnelDataView.DefaultView.Table.Columns.Remove("NOTES");
			DataTable table5 = personnelDataView.DefaultView.Table;
			Utilities.ConvertDateTimeColumnsToTextFormat(ref table5);
			base.DataSource = table5;
			break;
		}
		case "Vendors":
		{
			Vendors vendors = new Vendors();
			vendors.LoadAll();
			vendors.DefaultView.Table.TableName = "Vendors";
			vendors.DefaultView.Table.Columns.Remove("Notes");
			DataTable table8 = vendors.DefaultView.Table;
			Utilities.ConvertDateTimeColumnsToTextFormat(ref table8);
			base.DataSource = table8;
			break;
		}
		case "Completed Service":
		{
			SERVICECOMPLETEDVIEW sERVICECOMPLETEDVIEW = new SERVICECOMPLETEDVIEW();
			sERVICECOMPLETEDVIEW.LoadAll();
			sERVICECOMPLETEDVIEW.DefaultView.Table.TableName = "CompletedService";
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("ASSETGROUP_ID");
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("CONDITION_ID");
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("CUSTODIAN_PERSONNEL_ID");
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("LOCATION_ID");
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("SERVICEID");
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("SERVICEPERSONNEL_ID");
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("SERVICEPERSONNELID");
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("SERVICETYPE_ID");
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("STATUS_ID");
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("VENDOR_ID");
			sERVICECOMPLETEDVIEW.DefaultView.Table.Columns.Remove("NOTES");
			DataTable table4 = sERVICECOMPLETEDVIEW.DefaultView.Table;
			Utilities.ConvertDateTimeColumnsToTextFormat(ref table4);
			base.DataSource = table4;
			break;
		}
		case "Depreciation (Annual)":
		{
			// Handlers run here, before the cancel check, so they can set the date range or cancel
			// this export.
			if (this.UserInputRequested != null)
			{
				this.UserInputRequested("Annual", null);
			}
			// The flag is cleared before leaving, so the next GetData call calculates normally;
			// DataSource is set to null so no earlier table is exported.
			if (CancelGetDataExecution)
			{
				CancelGetDataExecution = false;
				base.DataSource = null;
				break;
			}
			try
			{
				// The finally block restores the default cursor even if the calculator throws; the
				// exception itself still leaves GetData.
				Cursor.Current = Cursors.WaitCursor;
				// FromDate and ToDate are passed as they stand; if no handler set them they keep
				// their earlier values, or DateTime.MinValue on a new instance.
				DataTable dataTable = DepreciationCalculator.GetAllAnnualDepreciationSchedules(string.Empty, FromDate, ToDate);
				dataTable.TableName = "AnnualDepreciation";
				Utilities.ConvertDateTimeColumnsToTextFormat(ref dataTable);
				base.DataSource = dataTable;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			break;
		}
		case "Depreciation (Monthly)":
		{
			if (this.UserInputRequested != null)
			{
				this.UserInputRequested("Monthly", null);
			}
			if (CancelGetDataExecution)
			{
				CancelGetDataExecution = false;
				base.DataSource = null;
				break;
			}
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				DataTable dataTable2 = DepreciationCalculator.GetAllMonthlyDepreciationSchedules(string.Empty, FromDate, ToDate);
				dataTable2.TableName = "MonthlyDepreciation";
				Utilities.ConvertDateTimeColumnsToTextFormat(ref dataTable2);
				base.DataSource = dataTable2;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			break;
		}
		case "AssetsForWebEdition":
		{
			// The leading newline separates this run's entries from earlier ones in the same log
			// file.
			ExceptionLogger.Log(System.Environment.NewLine + GetLogEntryPrefix() + "Begin exporting " + base.SelectedRecordType, _exportLogFile);
			AllAssetsFieldsView allAssetsFieldsView4 = new AllAssetsFieldsView();
			allAssetsFieldsView4.LoadAll();
			allAssetsFieldsView4.ConvertRtfNotesToText(true);
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("AUTOBARCODE");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("CONDITION_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("CURRENTVALUE");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("CUSTODIAN_PERSONNEL_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("DATEAUDITED");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("DATECREATED");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("DATEINSERVICE");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("DATEUPDATED");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("DEPARTMENT_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("DEPRECIATIONMETHOD_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("FIRSTNAME");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("ISCHECKEDOUT");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("LASTNAME");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("NEXTSERVICEDUEDATE");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("OWNER_PERSONNEL_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("OWNER_PERSONNELGROUP_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("PARENTASSET_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("RECOVERYPERIOD");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("SCRAPVALUE");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("SERVICEAGREEMENT_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("STATUS_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("VENDOR_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("DEPRECIATIONMETHOD");
			// From here on, DataRow indexers in this case use the new names such as "AssetNumber",
			// while the generated properties (ASSETNAME, ASSETTYPE, LOCATION) are still used for
			// reads and writes.
			allAssetsFieldsView4.DefaultView.Table.Columns["ASSETBARCODE"].ColumnName = "AssetNumber";
			allAssetsFieldsView4.DefaultView.Table.Columns["ASSETNAME"].ColumnName = "AssetName";
			allAssetsFieldsView4.DefaultView.Table.Columns["ASSETTYPE"].ColumnName = "AssetType";
			allAssetsFieldsView4.DefaultView.Table.Columns["ACCOUNTCODE"].ColumnName = "AccountCode";
			allAssetsFieldsView4.DefaultView.Table.Columns["BRAND"].ColumnName = "Brand";
			allAssetsFieldsView4.DefaultView.Table.Columns["CHECKOUTDATE"].ColumnName = "DateTimeCheckOut";
			allAssetsFieldsView4.DefaultView.Table.Columns["CONDITION"].ColumnName = "Condition";
			allAssetsFieldsView4.DefaultView.Table.Columns["CUSTODIAN"].ColumnName = "CustodianName";
			allAssetsFieldsView4.DefaultView.Table.Columns["LASTAUDITDATE"].ColumnName = "LastAuditDate";
			allAssetsFieldsView4.DefaultView.Table.Columns["DATEPURCHASED"].ColumnName = "PurchaseDate";
			allAssetsFieldsView4.DefaultView.Table.Columns["DATEWARRANTYEXPIRES"].ColumnName = "WarrantyExpirationDate";
			allAssetsFieldsView4.DefaultView.Table.Columns["DUEDATE"].ColumnName = "ReturnByDate";
			allAssetsFieldsView4.DefaultView.Table.Columns["INCLUDEINAUDIT"].ColumnName = "IncludeInAudit";
			allAssetsFieldsView4.DefaultView.Table.Columns["LOCATION"].ColumnName = "Location";
			allAssetsFieldsView4.DefaultView.Table.Columns["MANUFACTURER"].ColumnName = "Manufacturer";
			allAssetsFieldsView4.DefaultView.Table.Columns["MODEL"].ColumnName = "Model";
			allAssetsFieldsView4.DefaultView.Table.Columns["PURCHASEORDERNUMBER"].ColumnName = "PurchaseOrderNumber";
			allAssetsFieldsView4.DefaultView.Table.Columns["PURCHASEPRICE"].ColumnName = "PurchasePrice";
			allAssetsFieldsView4.DefaultView.Table.Columns["SERIALNUMBER"].ColumnName = "SerialNumber";
			allAssetsFieldsView4.DefaultView.Table.Columns["STATUS"].ColumnName = "AssetStatus";
			allAssetsFieldsView4.DefaultView.Table.Columns["VENDOR"].ColumnName = "VendorName";
			allAssetsFieldsView4.DefaultView.Table.Columns["PERSONNELBARCODE"].ColumnName = "CustodianNumber";
			// The cursor is rewound before the loop. The do-while body runs before its first test,
			// so the RowCount check keeps it from touching a row in an empty view.
			allAssetsFieldsView4.Rewind();
			// Both lookup tables must be loaded before the loop below, which indexes them
			// directly.
			loadAssetGroupHashtable();
			loadAssetLocationHashtable();
			if (allAssetsFieldsView4.RowCount > 0)
			{
				do
				{
					// A null ASSETGROUP_ID or one missing from the table gives "All Types".
					// Otherwise the path replaces the type, e.g. a HIERARCHY of "Computers >>
					// Laptops" becomes "Computers//Laptops". Hashtable finds the key only if the
					// stored key object equals the ID value by Equals.
					if (allAssetsFieldsView4.IsColumnNull("ASSETGROUP_ID") || assetGroupHiearchy[allAssetsFieldsView4.ASSETGROUP_ID] == null)
					{
						allAssetsFieldsView4.ASSETTYPE = "All Types";
					}
					else
					{
						allAssetsFieldsView4.ASSETTYPE = assetGroupHiearchy[allAssetsFieldsView4.ASSETGROUP_ID].ToString();
					}
					// Same rule for locations, with "All Locations" as the fallback for a null or
					// unknown LOCATION_ID.
					if (allAssetsFieldsView4.IsColumnNull("LOCATION_ID") || assetLocationHiearchy[allAssetsFieldsView4.LOCATION_ID] == null)
					{
						allAssetsFieldsView4.LOCATION = "All Locations";
					}
					else
					{
						allAssetsFieldsView4.LOCATION = assetLocationHiearchy[allAssetsFieldsView4.LOCATION_ID].ToString();
					}
				}
				while (allAssetsFieldsView4.MoveNext());
			}
			// The ID columns are dropped only after the lookup pass, because that pass reads them.
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("ASSETGROUP_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("LOCATION_ID");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("ADDITIONALNOTES");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("NOTESTEXT1");
			allAssetsFieldsView4.DefaultView.Table.Columns.Remove("NOTESTEXT2");
			// A second pass runs over the same rows after the columns are removed, to fill and pad
			// the values the export needs.
			allAssetsFieldsView4.Rewind();
			if (allAssetsFieldsView4.RowCount > 0)
			{
				do
				{
					// A null name becomes "Missing" and is logged. A non-null name under 3
					// characters is padded at the end with "-" and not logged: "PC" becomes "PC-"
					// and "" becomes "---".
					if (allAssetsFieldsView4.IsColumnNull("ASSETNAME"))
					{
						allAssetsFieldsView4.ASSETNAME = "Missing";
						ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Asset Number: " + allAssetsFieldsView4.DataRow["AssetNumber"]?.ToString() + ". Set AssetName = " + allAssetsFieldsView4.ASSETNAME, _exportLogFile);
					}
					else if (allAssetsFieldsView4.ASSETNAME.Length < 3)
					{
						allAssetsFieldsView4.ASSETNAME = padString(allAssetsFieldsView4.ASSETNAME, 3, "-", "END");
					}
					// Numbers under 3 characters get leading zeros, so "7" becomes "007". A DBNull
					// number converts to "" and becomes "000". The old value is kept first so the
					// log can show both values.
					if (allAssetsFieldsView4.DataRow["AssetNumber"].ToString().Length < 3)
					{
						object oldValue = allAssetsFieldsView4.DataRow["AssetNumber"];
						allAssetsFieldsView4.DataRow["AssetNumber"] = padString(allAssetsFieldsView4.DataRow["AssetNumber"].ToString(), 3, "0", "BEGINNING");
						ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Asset Number: " + oldValue?.ToString() + ". Set AssetNumber = " + allAssetsFieldsView4.DataRow["AssetNumber"]?.ToString(), _exportLogFile);
					}
					// Notes longer than 4000 characters keep only the first 4000, and the
					// truncation is logged with the asset number.
					if (allAssetsFieldsView4.DataRow["Notes"].ToString().Length > 4000)
					{
						allAssetsFieldsView4.DataRow["Notes"] = allAssetsFieldsView4.DataRow["Notes"].ToString().Substring(0, 4000);
						ExceptionLogger.Log(GetLogEntryPrefix() + "Truncated Notes for AssetNumber: " + allAssetsFieldsView4.DataRow["AssetNumber"]?.ToString(), _exportLogFile);
					}
				}
				while (allAssetsFieldsView4.MoveNext());
			}
			// Dates are turned into text only after all row edits, as in every other case.
			DataTable table3 = allAssetsFieldsView4.DefaultView.Table;
			Utilities.ConvertDateTimeColumnsToTextFormat(ref table3);
			base.DataSource = table3;
			break;
		}
		case "PersonnelForWebEdition":
		{
			// Personnel export follows the asset pattern: rename, remove columns, replace group
			// IDs with paths, then fill or pad values row by row.
			ExceptionLogger.Log(System.Environment.NewLine + GetLogEntryPrefix() + "Begin exporting " + base.SelectedRecordType, _exportLogFile);
			PersonnelDataView personnelDataView2 = new PersonnelDataView();
			personnelDataView2.LoadAll();
			personnelDataView2.ConvertRtfNotesToText(true);
			personnelDataView2.DefaultView.Table.TableName = "Personnel";
			personnelDataView2.DefaultView.Table.Columns["PERSONNELBARCODE"].ColumnName = "PersonnelNumber";
			personnelDataView2.DefaultView.Table.Columns["FIRSTNAME"].ColumnName = "FirstName";
			personnelDataView2.DefaultView.Table.Columns["LASTNAME"].ColumnName = "LastName";
			personnelDataView2.DefaultView.Table.Columns["EMAILADDRESS"].ColumnName = "EmailAddress";
			personnelDataView2.DefaultView.Table.Columns["WORKPHONENUMBER"].ColumnName = "PhoneNumber";
			personnelDataView2.DefaultView.Table.Columns["NOTES"].ColumnName = "Notes";
			personnelDataView2.DefaultView.Table.Columns["PERSONNELGROUP"].ColumnName = "PersonnelGroup";
			personnelDataView2.DefaultView.Table.Columns["JOBTITLE"].ColumnName = "JobTitle";
			personnelDataView2.DefaultView.Table.Columns.Remove("AUTOBARCODE");
			personnelDataView2.DefaultView.Table.Columns.Remove("DATECREATED");
			personnelDataView2.DefaultView.Table.Columns.Remove("DATEUPDATED");
			personnelDataView2.DefaultView.Table.Columns.Remove("DISPLAYNAME");
			personnelDataView2.DefaultView.Table.Columns.Remove("DISPLAYNAMEANDNUMBER");
			personnelDataView2.DefaultView.Table.Columns.Remove("HOMEPHONENUMBER");
			personnelDataView2.DefaultView.Table.Columns.Remove("JOBTITLE_ID");
			personnelDataView2.DefaultView.Table.Columns.Remove("MOBILEPHONENUMBER");
			personnelDataView2.DefaultView.Table.Columns.Remove("PAGERNUMBER");
			personnelDataView2.DefaultView.Table.Columns.Remove("STATUS_ID");
			personnelDataView2.DefaultView.Table.Columns.Remove("PERSONNELSTATUS");
			// LoginName is an expression column that mirrors PersonnelNumber. It is computed from
			// the column, so the zero padding applied below also shows in LoginName, e.g. "5"
			// becomes "005" in both.
			personnelDataView2.DefaultView.Table.Columns.Add(new DataColumn("LoginName"));
			personnelDataView2.DefaultView.Table.Columns["LoginName"].Expression = "PersonnelNumber";
			personnelDataView2.Rewind();
			// Must run before the loop, which indexes personnelGroupHiearchy directly.
			loadPersonnelGroupsHashtable();
			if (personnelDataView2.RowCount > 0)
			{
				do
				{
					// A null or unknown PERSONNELGROUP_ID gives "All Groups"; otherwise the
					// group's "//" path is written into the renamed PersonnelGroup column.
					if (personnelDataView2.IsColumnNull("PERSONNELGROUP_ID") || personnelGroupHiearchy[personnelDataView2.PERSONNELGROUP_ID] == null)
					{
						personnelDataView2.PERSONNELGROUP = "All Groups";
					}
					else
					{
						personnelDataView2.PERSONNELGROUP = personnelGroupHiearchy[personnelDataView2.PERSONNELGROUP_ID].ToString();
					}
				}
				while (personnelDataView2.MoveNext());
			}
			// Removed only after the group pass, because that pass reads it.
			personnelDataView2.DefaultView.Table.Columns.Remove("PERSONNELGROUP_ID");
			personnelDataView2.Rewind();
			if (personnelDataView2.RowCount > 0)
			{
				do
				{
					// A null first name becomes "Missing". An empty one is padded to a single "-".
					// Both changes are logged.
					if (personnelDataView2.IsColumnNull("FIRSTNAME"))
					{
						personnelDataView2.FIRSTNAME = "Missing";
						ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Personnel Number: " + personnelDataView2.DataRow["PersonnelNumber"]?.ToString() + ". Set FirstName = " + personnelDataView2.FIRSTNAME, _exportLogFile);
					}
					else if (personnelDataView2.FIRSTNAME.Length < 1)
					{
						personnelDataView2.FIRSTNAME = padString(personnelDataView2.FIRSTNAME, 1, "-", "END");
						ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Personnel Number: " + personnelDataView2.DataRow["PersonnelNumber"]?.ToString() + ". Set FirstName = " + personnelDataView2.FIRSTNAME, _exportLogFile);
					}
					// Same rule for the last name, except that padding an empty last name to "-"
					// is not logged.
					if (personnelDataView2.IsColumnNull("LASTNAME"))
					{
						personnelDataView2.LASTNAME = "Missing";
						ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Personnel Number: " + personnelDataView2.DataRow["PersonnelNumber"]?.ToString() + ". Set LastName = " + personnelDataView2.LASTNAME, _exportLogFile);
					}
					else if (personnelDataView2.LASTNAME.Length < 1)
					{
						personnelDataView2.LASTNAME = padString(personnelDataView2.LASTNAME, 1, "-", "END");
					}
					// Personnel numbers under 3 characters are zero-filled on the left, e.g. "42"
					// becomes "042"; the old value is kept for the log entry.
					if (personnelDataView2.DataRow["PersonnelNumber"].ToString().Length < 3)
					{
						object oldValue2 = personnelDataView2.DataRow["PersonnelNumber"];
						personnelDataView2.DataRow["PersonnelNumber"] = padString(personnelDataView2.DataRow["PersonnelNumber"].ToString(), 3, "0", "BEGINNING");
						ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Personnel Number: " + oldValue2?.ToString() + ". Set PersonnelNumber = " + personnelDataView2.DataRow["PersonnelNumber"]?.ToString(), _exportLogFile);
					}
					// Notes over 4000 characters keep only the first 4000, and the personnel
					// number is logged.
					if (personnelDataView2.DataRow["NOTES"].ToString().Length > 4000)
					{
						personnelDataView2.DataRow["NOTES"] = personnelDataView2.DataRow["NOTES"].ToString().Substring(0, 4000);
						ExceptionLogger.Log(GetLogEntryPrefix() + "Truncated Personnel Notes to 4,000 characters for Personnel Number: " + personnelDataView2.DataRow["PersonnelNumber"]?.ToString(), _exportLogFile);
					}
				}
				while (personnelDataView2.MoveNext());
			}
			DataTable table7 = personnelDataView2.DefaultView.Table;
			Utilities.ConvertDateTimeColumnsToTextFormat(ref table7);
			base.DataSource = table7;
			break;
		}
		case "VendorsForWebEdition":
		{
			ExceptionLogger.Log(System.Environment.NewLine + GetLogEntryPrefix() + "Begin exporting " + base.SelectedRecordType, _exportLogFile);
			Vendors vendors2 = new Vendors();
			vendors2.LoadAll();
			vendors2.ConvertRtfNotesToText(true);
			vendors2.DefaultView.Table.TableName = "Vendors";
			// Most of these renames set a column to the name it already has; only Email (to
			// EmailAddress) and State (to StateProvince) actually change.
			vendors2.DefaultView.Table.Columns["VendorName"].ColumnName = "VendorName";
			vendors2.DefaultView.Table.Columns["VendorNumber"].ColumnName = "VendorNumber";
			vendors2.DefaultView.Table.Columns["PhoneNumber"].ColumnName = "PhoneNumber";
			vendors2.DefaultView.Table.Columns["Website"].ColumnName = "Website";
			vendors2.DefaultView.Table.Columns["ContactName"].ColumnName = "ContactName";
			vendors2.DefaultView.Table.Columns["Email"].ColumnName = "EmailAddress";
			vendors2.DefaultView.Table.Columns["Address1"].ColumnName = "Address1";
			vendors2.DefaultView.Table.Columns["Address2"].ColumnName = "Address2";
			vendors2.DefaultView.Table.Columns["City"].ColumnName = "City";
			vendors2.DefaultView.Table.Columns["State"].ColumnName = "StateProvince";
			vendors2.DefaultView.Table.Columns["PostalCode"].ColumnName = "PostalCode";
			vendors2.DefaultView.Table.Columns["Country"].ColumnName = "Country";
			vendors2.DefaultView.Table.Columns["Notes"].ColumnName = "Notes";
			vendors2.DefaultView.Table.Columns.Remove("AutoBarcode");
			vendors2.DefaultView.Table.Columns.Remove("DateCreated");
			vendors2.DefaultView.Table.Columns.Remove("DateUpdated");
			vendors2.Rewind();
			if (vendors2.RowCount > 0)
			{
				do
				{
					// A null vendor name becomes "Missing"; an empty one is padded to "-". Both
					// are logged with the vendor number.
					if (vendors2.IsColumnNull("VendorName"))
					{
						vendors2.VendorName = "Missing";
						ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Vendor Number: " + vendors2.VendorNumber + ". Set VendorName = " + vendors2.VendorName, _exportLogFile);
					}
					else if (vendors2.VendorName.Length < 1)
					{
						vendors2.VendorName = padString(vendors2.VendorName, 1, "-", "END");
						ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Vendor Number: " + vendors2.VendorNumber + ". Set VendorName = " + vendors2.VendorName, _exportLogFile);
					}
					// Vendor numbers under 3 characters get leading zeros, e.g. "9" becomes "009".
					// The old value is kept for the log entry.
					if (vendors2.VendorNumber.Length < 3)
					{
						string vendorNumber = vendors2.VendorNumber;
						vendors2.VendorNumber = padString(vendors2.VendorNumber, 3, "0", "BEGINNING");
						ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Vendor Number: " + vendorNumber + ". Set VendorNumber = " + vendors2.VendorNumber, _exportLogFile);
					}
				}
				while (vendors2.MoveNext());
			}
			DataTable table = vendors2.DefaultView.Table;
			Utilities.ConvertDateTimeColumnsToTextFormat(ref table);
			base.DataSource = table;
			break;
		}
		}
	}

	/// <summary>
	/// For the three web-edition types it walks the rows GetData left in base.DataSource. It takes
	/// column 0 as the record ID and the number column as the label used in file names. Errors for
	/// single files are handled inside saveFileFromDatabaseToDisk. Anything that escapes, such as a
	/// null DataSource or a column 0 that cannot be converted to int, is only logged and stops the
	/// rest of the export.
	/// </summary>
	public void ExportFileAttachments(string folderPath)
	{
		try
		{
			ExceptionLogger.Log(System.Environment.NewLine + GetLogEntryPrefix() + "Begin exporting " + base.SelectedRecordType + " File Attachments", _exportLogFile);
			switch (base.SelectedRecordType)
			{
			case "AssetsForWebEdition":
			{
				foreach (DataRow row in base.DataSource.Rows)
				{
					int relatedRecordId4 = Convert.ToInt32(row[0]);
					string relatedRecordNumber4 = row["AssetNumber"].ToString();
					saveFileFromDatabaseToDisk(relatedRecordId4, relatedRecordNumber4, "Asset", folderPath);
				}
				break;
			}
			case "PersonnelForWebEdition":
			{
				foreach (DataRow row2 in base.DataSource.Rows)
				{
					int relatedRecordId3 = Convert.ToInt32(row2[0]);
					string relatedRecordNumber3 = row2["PersonnelNumber"].ToString();
					saveFileFromDatabaseToDisk(relatedRecordId3, relatedRecordNumber3, "Person", folderPath);
				}
				break;
			}
			case "VendorsForWebEdition":
			{
				foreach (DataRow row3 in base.DataSource.Rows)
				{
					int relatedRecordId2 = Convert.ToInt32(row3[0]);
					string relatedRecordNumber2 = row3["VendorNumber"].ToString();
					saveFileFromDatabaseToDisk(relatedRecordId2, relatedRecordNumber2, "Vendor", folderPath);
				}
				break;
			}
			// The Logo case does not read DataSource. It saves every attachment whose RecordType
			// is "Logo", labelled with the fixed record number passed here and the type "Options".
			case "Logo":
				SaveLogoFromDatabaseToDisk("00000000-0000-0000-0000-000000000000", "Options", folderPath);
				break;
			}
		}
		catch (System.Exception ex)
		{
			ExceptionLogger.Log("An exception occurred. " + ex.Message, _exportLogFile);
		}
	}

	/// <summary>
	/// Rebuilds the table from scratch on each call. Hashtable.Add throws on a duplicate key, so a
	/// repeated CHILDGROUPID would end GetData with an exception.
	/// </summary>
	private void loadAssetGroupHashtable()
	{
		assetGroupHiearchy = new Hashtable();
		AssetGroupsSelectionValues assetGroupsSelectionValues = new AssetGroupsSelectionValues();
		assetGroupsSelectionValues.Load();
		assetGroupsSelectionValues.Rewind();
		// With no rows the table stays empty, so every asset falls back to "All Types".
		if (assetGroupsSelectionValues.RowCount == 0)
		{
			return;
		}
		do
		{
			assetGroupHiearchy.Add(assetGroupsSelectionValues.DataRow["CHILDGROUPID"], assetGroupsSelectionValues.DataRow["HIERARCHY"].ToString().Replace(" >> ", "//"));
		}
		while (assetGroupsSelectionValues.MoveNext());
	}

	/// <summary>
	/// Same pattern as loadAssetGroupHashtable, keyed by CHILDLOCATIONID; an empty result makes
	/// every asset fall back to "All Locations".
	/// </summary>
	private void loadAssetLocationHashtable()
	{
		assetLocationHiearchy = new Hashtable();
		AssetLocationsSelectionValues assetLocationsSelectionValues = new AssetLocationsSelectionValues();
		assetLocationsSelectionValues.Load();
		assetLocationsSelectionValues.Rewind();
		if (assetLocationsSelectionValues.RowCount == 0)
		{
			return;
		}
		do
		{
			assetLocationHiearchy.Add(assetLocationsSelectionValues.DataRow["CHILDLOCATIONID"], assetLocationsSelectionValues.DataRow["HIERARCHY"].ToString().Replace(" >> ", "//"));
		}
		while (assetLocationsSelectionValues.MoveNext());
	}

	/// <summary>
	/// Same pattern for personnel groups; an empty result sends every person to "All Groups", and a
	/// duplicate CHILDGROUPID makes Add throw.
	/// </summary>
	private void loadPersonnelGroupsHashtable()
	{
		personnelGroupHiearchy = new Hashtable();
		PersonnelGroupsSelectionValues personnelGroupsSelectionValues = new PersonnelGroupsSelectionValues();
		personnelGroupsSelectionValues.Load();
		personnelGroupsSelectionValues.Rewind();
		if (personnelGroupsSelectionValues.RowCount == 0)
		{
			return;
		}
		do
		{
			personnelGroupHiearchy.Add(personnelGroupsSelectionValues.DataRow["CHILDGROUPID"], personnelGroupsSelectionValues.DataRow["HIERARCHY"].ToString().Replace(" >> ", "//"));
		}
		while (personnelGroupsSelectionValues.MoveNext());
	}

	/// <summary>
	/// Adds padCharacter once per missing character until the string reaches finalLength. "END"
	/// appends and any other padLocation prepends, so "BEGINNING" and "Begin" both put zeros in
	/// front: ("42", 3, "0", "BEGINNING") gives "042". A string already at or above finalLength
	/// comes back unchanged, and a null string throws on .Length.
	/// </summary>
	private string padString(string stringToPad, int finalLength, string padCharacter, string padLocation)
	{
		int totalWidth = stringToPad.Length;
		if (totalWidth >= finalLength)
		{
			return stringToPad;
		}
		int num = finalLength - totalWidth;
		for (int i = 0; i < num; i++)
		{
			stringToPad = (!(padLocation == "END")) ? (padCharacter + stringToPad) : (stringToPad + padCharacter);
		}
		return stringToPad;
	}

	/// <summary>
	/// Loads the full attachment row, including its data, by primary key. Null or zero-length data
	/// throws ApplicationException, which the callers' per-file catch blocks report before moving
	/// on.
	/// </summary>
	private byte[] getFileByFileId(int fileId)
	{
		FileAttachments fileAttachments = new FileAttachments();
		fileAttachments.LoadByPrimaryKey(fileId);
		if (fileAttachments.FileData == null || fileAttachments.FileData.Length == 0)
		{
			throw new System.ApplicationException("Null or empty file in database");
		}
		return fileAttachments.FileData;
	}

	/// <summary>
	/// Selects only metadata columns, so file contents are not loaded for the whole list. Matches
	/// rows by both Record_ID and RecordType, so the same numeric ID under another record type is
	/// not picked up.
	/// </summary>
	private FileAttachments getFileMetaData(int relatedRecordId, string recordType)
	{
		FileAttachments fileAttachments = new FileAttachments();
		fileAttachments.Query.AddResultColumn("FileAttachmentID");
		fileAttachments.Query.AddResultColumn("IsPicture");
		fileAttachments.Query.AddResultColumn("FileName");
		fileAttachments.Query.AddResultColumn("Record_ID");
		fileAttachments.Query.AddResultColumn("RecordType");
		fileAttachments.Where.Record_ID.Value = relatedRecordId;
		fileAttachments.Where.Record_ID.Operator = WhereParameter.Operand.Equal;
		fileAttachments.Where.RecordType.Conjuction = WhereParameter.Conj.And;
		fileAttachments.Where.RecordType.Value = recordType;
		fileAttachments.Where.RecordType.Operator = WhereParameter.Operand.Equal;
		fileAttachments.Query.Load();
		return fileAttachments;
	}

	/// <summary>
	/// Filters on RecordType "Logo" alone, so every logo row is returned whatever its Record_ID.
	/// </summary>
	private FileAttachments GetLogoMetaData()
	{
		FileAttachments fileAttachments = new FileAttachments();
		fileAttachments.Query.AddResultColumn("FileAttachmentID");
		fileAttachments.Query.AddResultColumn("IsPicture");
		fileAttachments.Query.AddResultColumn("FileName");
		fileAttachments.Query.AddResultColumn("Record_ID");
		fileAttachments.Query.AddResultColumn("RecordType");
		fileAttachments.Where.RecordType.Conjuction = WhereParameter.Conj.And;
		fileAttachments.Where.RecordType.Value = "Logo";
		fileAttachments.Where.RecordType.Operator = WhereParameter.Operand.Equal;
		fileAttachments.Query.Load();
		return fileAttachments;
	}

	private void saveFile(byte[] fileData, string filePath)
	{
		FileManager.CreateFile(fileData, filePath);
	}

	/// <summary>
	/// Writes each attachment of one record to folderPath + "//" + type---number---Pic|File---name,
	/// e.g. ".../Asset---A01---Pic---photo.jpg". Duplicate detection keeps the previous Record_ID
	/// (num, starting at -1) and the previous file name (text), compared case-insensitively. When
	/// the name matches, counter num2 is increased and "-NNN" is inserted before the extension.
	/// num2 is never reset in this call, so later duplicates of any name keep counting upward.
	/// </summary>
	private void saveFileFromDatabaseToDisk(int relatedRecordId, string relatedRecordNumber, string recordType, string folderPath)
	{
		string strDelimeter = "---";
		FileAttachments fileMetaData = getFileMetaData(relatedRecordId, recordType);
		fileMetaData.Sort = "RecordType, Record_ID, FileName";
		int num = -1;
		string text = string.Empty;
		int num2 = 0;
		if (fileMetaData.RowCount <= 0)
		{
			return;
		}
		do
		{
			try
			{
				// A different record or a different name resets the tracking. text is not updated
				// to the renamed value, so "a.pdf", "A.pdf", "a.pdf" save as "a.pdf", "A-001.pdf",
				// "a-002.pdf".
				if (fileMetaData.Record_ID != num || (fileMetaData.Record_ID == num && text.ToLowerInvariant() != fileMetaData.FileName.ToLowerInvariant()))
				{
					num = fileMetaData.Record_ID;
					text = fileMetaData.FileName;
				}
				else if (text.ToLowerInvariant() == fileMetaData.FileName.ToLowerInvariant())
				{
					num2++;
					string value = "-" + padString(num2.ToString(), 3, "0", "Begin");
					int num3 = fileMetaData.FileName.LastIndexOf(".", StringComparison.Ordinal);
					// Without a dot the suffix goes at the end: "readme" becomes "readme-001".
					fileMetaData.FileName = fileMetaData.FileName.Insert((num3 != -1) ? num3 : fileMetaData.FileName.Length, value);
					ExceptionLogger.Log(GetLogEntryPrefix() + "Duplicate File Name: " + text + " renamed to " + fileMetaData.FileName + ", for RecordType: " + recordType + ", RecordNumber: " + relatedRecordNumber, _exportLogFile);
				}
				// Commas and "---" are removed from the saved name only; "---" is also the
				// delimiter between the parts of the output file name. The log entry shows the
				// stored name, possibly already renamed, next to the cleaned one.
				string text2 = fileMetaData.FileName;
				if (text2.Contains(","))
				{
					text2 = text2.Replace(",", string.Empty);
					ExceptionLogger.Log(GetLogEntryPrefix() + "Removed comma from file name: " + fileMetaData.FileName + ". Set File name = " + text2, _exportLogFile);
				}
				if (text2.Contains("---"))
				{
					text2 = text2.Replace("---", string.Empty);
					ExceptionLogger.Log(GetLogEntryPrefix() + "Removed 3 dashes from file name: " + fileMetaData.FileName + ". Set File name = " + text2, _exportLogFile);
				}
				// The contents are fetched one file at a time, inside the try block. A failed load
				// or write shows a warning box and the loop goes on to the next row.
				byte[] fileData = getFileByFileId(fileMetaData.FileAttachmentID);
				string path = (fileMetaData.IsPicture ? "Pic" : "File");
				saveFile(fileData, folderPath + "//" + recordType + strDelimeter + relatedRecordNumber + strDelimeter + path + strDelimeter + text2);
			}
			catch (System.OutOfMemoryException)
			{
				// Out-of-memory gets its own message without a file name. Any other exception
				// names the file and shows its message.
				MessageBoxWarning.Show("An out of memory exception occurred while loading a file. The system will continue processing the remaining files.", "Out of memory");
			}
			catch (System.Exception ex2)
			{
				MessageBoxWarning.Show("An exception occurred attempting to save the file named: " + fileMetaData.FileName + ". The system will continue processing the remaining files. Details: " + ex2.Message, "Exception");
			}
		}
		while (fileMetaData.MoveNext());
	}

	/// <summary>
	/// Same output naming and name cleaning as saveFileFromDatabaseToDisk, without duplicate
	/// renaming, so two logos with the same cleaned name map to the same path.
	/// </summary>
	private void SaveLogoFromDatabaseToDisk(string relatedRecordNumber, string recordType, string folderPath)
	{
		string strDelimeter = "---";
		FileAttachments logoMetaData = GetLogoMetaData();
		if (logoMetaData.RowCount <= 0)
		{
			return;
		}
		do
		{
			try
			{
				string text = logoMetaData.FileName;
				if (text.Contains(","))
				{
					text = text.Replace(",", string.Empty);
					ExceptionLogger.Log(GetLogEntryPrefix() + "Removed comma from file name: " + logoMetaData.FileName + ". Set File name = " + text, _exportLogFile);
				}
				if (text.Contains("---"))
				{
					text = text.Replace("---", string.Empty);
					ExceptionLogger.Log(GetLogEntryPrefix() + "Removed 3 dashes from file name: " + logoMetaData.FileName + ". Set File name = " + text, _exportLogFile);
				}
				byte[] fileData = getFileByFileId(logoMetaData.FileAttachmentID);
				string path = (logoMetaData.IsPicture ? "Pic" : "File");
				saveFile(fileData, folderPath + "//" + recordType + strDelimeter + relatedRecordNumber + strDelimeter + path + strDelimeter + text);
			}
			catch (System.OutOfMemoryException)
			{
				MessageBoxWarning.Show("An out of memory exception occurred while loading a file. The system will continue processing the remaining files.", "Out of memory");
			}
			catch (System.Exception ex2)
			{
				MessageBoxWarning.Show("An exception occurred attempting to save the file named: " + logoMetaData.FileName + ". The system will continue processing the remaining files. Details: " + ex2.Message, "Exception");
			}
		}
		while (logoMetaData.MoveNext());
	}

	/// <summary>
	/// Any error while deleting is swallowed, so a locked or unreadable log file never stops
	/// construction.
	/// </summary>
	private void ClearLogFile(FileInfo logFile)
	{
		try
		{
			if (logFile != null && logFile.Exists)
			{
				logFile.Delete();
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Each entry starts with the current local time in the default culture format, followed by a
	/// tab.
	/// </summary>
	private string GetLogEntryPrefix()
	{
		return System.DateTime.Now.ToString() + "\t";
	}
}
