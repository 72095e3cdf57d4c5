/*
 * Imports vendor records from a mapped CSV file in the same two-pass pattern as the personnel
 * importer. A first pass walks each lookup column's distinct values and the pick lists. A second
 * pass rewinds the file and copies every row into the one shared Vendors entity, updating an
 * existing vendor with the same vendor number when updating is enabled. Per-row failures are
 * rolled back, logged to ImportErrorLog and reported through RecordSkipped without stopping the
 * import.
 */
using System;
using System.Collections;
using TelreRo.Common;
using TelreRo.Common.Csv;
using TelreRo.Common.Services;
using MyGeneration.dOOdads;

namespace AssetManager.BLL;

public class VendorImporter : BusinessEntityImporterBase, IBusinessEntityImporter
{
    /// <summary>
    /// Set once by the constructor; when false, every row is saved as a new vendor.
    /// </summary>
    private bool updateMatchingRecords;

    #region Events

    public event EventHandler RecordImported;

    public event EventHandler RecordSkipped;

    public event EventHandler ImportStarted;

    public event EventHandler ImportCompleted;

    #endregion

    public VendorImporter(bool UpdateMatchingRecords)
    {
        // One Vendors instance is reused for all rows; each query or AddNew flushes it first.
        BusinessEntity = new Vendors();
        updateMatchingRecords = UpdateMatchingRecords;
    }

    public void BeginImporting()
    {
        try
        {
            ClearImportErrorLog();

            ImportStarted?.Invoke(null, null);

            // iterate through the csv file colums
            // check if a lookuptable needs adding (exception if missing)
            // check if a picklist needs adding (exception if missing)
            // add missing values to picklist
            addDependentFieldValues(CsvFile);

            // re-iterate through the csv file, coping the row data to the business entity and save the record
            fillFromCsv();
        }
        finally
        {
            // Raised from finally, so completion is reported even when the lookup pass throws.
            ImportCompleted?.Invoke(null, null);
        }
    }

    private void addDependentFieldValues(CachedCsvReader CsvFile)
    {
        addMissingLookUpValues();
        AddMissingPickListValues(CsvFile);
    }

    private void addMissingLookUpValues()
    {
        // Destination and source column lists are read at the same index and must line up.
        for (var i = 0; i < DestinationColumns.Count; i++)
        {
            var fi = (DestinationFieldInfo)DestinationColumns[i];

            var si = (SourceFieldInfo)SourceColumns[i];

            if (fi.FieldType != "Lookup")
            {
                continue;
            }

            var distinctCsvValues = CsvFile.GetDistinctValues(si.FieldNumber);

            foreach (var csvFieldValue in distinctCsvValues)
            {
                var paramValue = csvFieldValue.ToString().Trim();
                // For example, "  Acme Supplies " with a limit of 4 is looked up as "Acme".
                if (paramValue.Length > fi.MaxFieldLength)
                {
                    paramValue = paramValue.Remove(fi.MaxFieldLength);
                }

                try
                {
                    SchemaVersion.CaseInsensitiveLookupValue(fi.SourceTable, fi.SourceDisplayField, paramValue,
                        fi.SourceValueField);
                }
                catch (MissingLookUpException)
                {
                    // Receives the raw CSV value, not the trimmed and shortened lookup value.
                    addLookupValue(fi, csvFieldValue);
                }
            }
        }
    }

    private void addLookupValue(DestinationFieldInfo fi, object fieldValue)
    {
    }

    private void fillFromCsv()
    {
        CsvFile.MoveToStart();

        while (CsvFile.ReadNextRecord())
        {
            try
            {
                // Read inside the try for each row; it is empty when the column is unmapped or
                // blank, which skips matching.
                var vendorNumber = getStringValue("Vendor Number");

                var saveAsAddNew = true;
                // Existing vendors are matched only on an exact VendorNumber, and only when
                // updating is on.
                if (updateMatchingRecords && vendorNumber.Length > 0)
                {
                    ((Vendors)BusinessEntity).FlushData();
                    ((Vendors)BusinessEntity).Where.VendorNumber.Value = vendorNumber;
                    ((Vendors)BusinessEntity).Where.VendorNumber.Operator = WhereParameter.Operand.Equal;
                    ((Vendors)BusinessEntity).Where.VendorNumber.Conjuction = WhereParameter.Conj.And;
                    ((Vendors)BusinessEntity).Query.Load();
                    saveAsAddNew = ((Vendors)BusinessEntity).RowCount == 0;
                }

                // With no match, the entity is cleared and a new row gets its defaults before the
                // CSV values are copied.
                if (saveAsAddNew)
                {
                    ((Vendors)BusinessEntity).FlushData();
                    ((Vendors)BusinessEntity).AddNew();
                    setDefaultValues();
                }

                CopyCsvRowToBusinessEntity(BusinessEntity);

                // New records that got a VendorNumber from the CSV have AutoBarcode turned off;
                // updated records keep their setting.
                if (saveAsAddNew && !((Vendors)BusinessEntity).IsColumnNull("VendorNumber"))
                {
                    ((Vendors)BusinessEntity).AutoBarcode = false;
                }

                ((Vendors)BusinessEntity).DateUpdated = DateTime.Now;
                BusinessEntity.Save();
                RecordImported?.Invoke(null, null);
            }
            catch (Exception ex)
            {
                var erMessage = ex.Message;
                // Discards the failed row's pending changes so they don't leak into the next row,
                // then logs the message and continues.
                BusinessEntity.RejectChanges();

                ExceptionLogger.Log(erMessage, ImportErrorLog);
                RecordSkipped?.Invoke(null, null);
            }
        }
    }

    /// <summary>
    /// Runs only for new records, so updated vendors keep their DateCreated.
    /// </summary>
    private void setDefaultValues()
    {
        ((Vendors)BusinessEntity).DateCreated = DateTime.Now;
    }

    public bool CheckSourceFile()
    {
        SourceFileErrors = string.Empty;
        SourceFileWarnings = new Hashtable();
        SourceFileWarningsDetail = string.Empty;

        try
        {
            // Passes when either the vendor number or the vendor name column is mapped.
            if (!isColumnMapped("Vendor Number") && !isColumnMapped("Vendor Name"))
            {
                SourceFileErrors =
                    "The Vendor Name or Vendor Number field must be mapped. Please map the vendor field(s) on the Field Mapping tab and then try again.";
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            // Any error during the check is shown in a message box and returned as a failed check.
            var dialogMessageBoxCaption = "Cannot begin import.";
            var strError = "Cannot begin importing due to field mapping or data issues." + System.Environment.NewLine +
                           "Additional information: " +
                           ex.Message;
            new MessageBoxService().ShowInformation(strError, dialogMessageBoxCaption);
            return false;
        }
    }

    private string getStringValue(string ColumnName)
    {
        // Returns the trimmed cell of the current record, or an empty string when the column is
        // unmapped, so the reader is never indexed with -1.
        return isColumnMapped(ColumnName) ? CsvFile[getSourceColumnNumber(ColumnName)].ToString().Trim() : string.Empty;
    }

    private bool isColumnMapped(string ColumnName)
    {
        var paramNumber = getSourceColumnNumber(ColumnName);

        //check if the value exists in Source Columns
        return (paramNumber != -1);
    }

    private void addDefaultLookupValues()
    {
    }
}
