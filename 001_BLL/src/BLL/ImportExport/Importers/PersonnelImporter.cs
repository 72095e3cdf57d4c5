/*
 * Imports personnel records from a mapped CSV file in two passes over the CsvFile and column maps
 * inherited from BusinessEntityImporterBase. BeginImporting first adds any lookup and pick-list
 * values the rows will need. It then rewinds the file and copies each row into one shared
 * Personnel entity, either as a new record or over an existing one found by personnel number or
 * email. A row that fails is rolled back, logged to ImportErrorLog and reported through
 * RecordSkipped, and the next row is still processed. CheckSourceFile separately verifies that at
 * least one identifying column is mapped; BeginImporting does not call it.
 */
using System;
using System.Collections;
using TelreRo.Common;
using TelreRo.Common.Csv;
using TelreRo.Common.Services;
using MyGeneration.dOOdads;

namespace AssetManager.BLL;

public class PersonnelImporter : BusinessEntityImporterBase, IBusinessEntityImporter
{
    /// <summary>
    /// Set once by the constructor; when false, fillFromCsv never queries for existing rows and
    /// every CSV row becomes a new record.
    /// </summary>
    private bool updateMatchingRecords;

    #region Events

    /// <summary>
    /// Raised once per saved row, with null sender and arguments; RecordSkipped is raised instead
    /// when a row fails.
    /// </summary>
    public event EventHandler RecordImported;

    public event EventHandler RecordSkipped;

    public event EventHandler ImportStarted;

    public event EventHandler ImportCompleted;

    #endregion

    public PersonnelImporter(bool UpdateMatchingRecords)
    {
        // One Personnel instance is reused for every row: each query or AddNew flushes its data
        // first, so it only ever holds the current row's record.
        BusinessEntity = new Personnel();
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
            // Raised from finally, so listeners see completion even when the lookup pass throws
            // and the exception leaves BeginImporting.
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
        // DestinationColumns and SourceColumns are read at the same index, so position i in both
        // lists must describe the same mapping.
        for (var i = 0; i < DestinationColumns.Count; i++)
        {
            var fi = (DestinationFieldInfo)DestinationColumns[i];

            var si = (SourceFieldInfo)SourceColumns[i];

            if (fi.FieldType != "Lookup")
            {
                continue;
            }

            // Each distinct value in the mapped column is checked once, not once per row.
            var distinctCsvValues = CsvFile.GetDistinctValues(si.FieldNumber);

            foreach (var csvFieldValue in distinctCsvValues)
            {
                var paramValue = csvFieldValue.ToString().Trim();
                // The value is trimmed and cut to the field's maximum length before the lookup;
                // for example, "  Field Engineers " with a limit of 5 is looked up as "Field".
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
                    // The raw CSV value, not the trimmed and shortened one, is passed on;
                    // addLookupValue trims it itself.
                    addLookupValue(fi, csvFieldValue);
                }
            }
        }
    }

    private void addLookupValue(DestinationFieldInfo fi, object fieldValue)
    {
        // Only the PersonnelGroup lookup can be created here. Any other missing lookup throws,
        // which escapes BeginImporting before any row is imported.
        if (fi.FieldName == "PersonnelGroup")
        {
            // Blank values and the name "All Groups" are never created as groups.
            if (!string.IsNullOrEmpty(fieldValue.ToString()) && fieldValue.ToString() != "All Groups")
            {
                var groups = new PersonnelGroupsRepository();

                groups.AddNew();

                groups.PersonnelGroupName = fieldValue.ToString().Trim();
                // New groups are created at the top level, with parent id 0.
                groups.ParentPersonnelGroup_ID = 0;
                groups.DateCreated = DateTime.Now;
                groups.DateUpdated = DateTime.Now;

                groups.Save();
            }
        }
        else
        {
            throw new Exception("The field name for the specified lookup value was not found.");
        }
    }


    private void fillFromCsv()
    {
        // Column numbers are resolved once; -1 means the column is not mapped, which disables
        // matching on it.
        var personnelNumber = getSourceColumnNumber("Personnel Number");
        var emailAddress = getSourceColumnNumber("Email Address");
        // Rewinds the shared reader so this pass starts from the first record whatever its current
        // position.
        CsvFile.MoveToStart();

        while (CsvFile.ReadNextRecord())
        {
            try
            {
                var saveAsAddNew = true;

                if (updateMatchingRecords)
                {
                    // Matching tries the personnel number against PersonnelBarcode first.
                    if (personnelNumber != -1)
                    {
                        ((Personnel)BusinessEntity).FlushData();
                        ((Personnel)BusinessEntity).Where.PersonnelBarcode.Value =
                            CsvFile[personnelNumber].ToString().Trim();
                        ((Personnel)BusinessEntity).Where.PersonnelBarcode.Operator = WhereParameter.Operand.Equal;
                        ((Personnel)BusinessEntity).Query.Load();
                        saveAsAddNew = ((Personnel)BusinessEntity).RowCount == 0;
                    }

                    // Email is tried only when the number gave no match or is unmapped, and the
                    // email cell is not blank. A match on either leaves the found record loaded,
                    // so the copy below overwrites it.
                    if (emailAddress != -1 && saveAsAddNew)
                    {
                        var emailAddressValue = CsvFile[emailAddress].ToString().Trim();
                        if (!string.IsNullOrEmpty(emailAddressValue))
                        {
                            ((Personnel)BusinessEntity).FlushData();
                            ((Personnel)BusinessEntity).Where.EmailAddress.Value = emailAddressValue;
                            ((Personnel)BusinessEntity).Where.EmailAddress.Operator = WhereParameter.Operand.Equal;
                            ((Personnel)BusinessEntity).Query.Load();
                            saveAsAddNew = ((Personnel)BusinessEntity).RowCount == 0;
                        }
                    }
                }

                // With no match, or with updating off, the entity is cleared and a fresh row is
                // added with default values.
                if (saveAsAddNew)
                {
                    ((Personnel)BusinessEntity).FlushData();
                    ((Personnel)BusinessEntity).AddNew();
                    setDefaultValues();
                }

                CopyCsvRowToBusinessEntity(BusinessEntity);

                // A group left null by the column mapping is stored as 0.
                if (((Personnel)BusinessEntity).IsColumnNull("PersonnelGroup_ID"))
                {
                    ((Personnel)BusinessEntity).PersonnelGroup_ID = 0;
                }

                // New records that got a PersonnelBarcode from the CSV have AutoBarcode turned
                // off; updated records keep their setting.
                if (saveAsAddNew && !((Personnel)BusinessEntity).IsColumnNull("PersonnelBarcode"))
                {
                    ((Personnel)BusinessEntity).AutoBarcode = false;
                }

                ((Personnel)BusinessEntity).DateUpdated = DateTime.Now;
                BusinessEntity.Save();
                RecordImported?.Invoke(null, null);
            }
            catch (Exception ex)
            {
                var erMessage = ex.Message;
                // Any failure in this row, including a save error, discards the entity's pending
                // changes so they don't carry into the next row. The message is then logged and
                // the loop moves on.
                BusinessEntity.RejectChanges();

                ExceptionLogger.Log(erMessage, ImportErrorLog);
                RecordSkipped?.Invoke(null, null);
            }
        }
    }

    /// <summary>
    /// Runs only for new records, so DateCreated of updated records is left unchanged; Status_ID is
    /// set to the fixed value 15.
    /// </summary>
    private void setDefaultValues()
    {
        ((Personnel)BusinessEntity).DateCreated = DateTime.Now;
        ((Personnel)BusinessEntity).Status_ID = 15;
    }

    public bool CheckSourceFile()
    {
        // Clears the results of any earlier check before validating.
        SourceFileErrors = string.Empty;
        SourceFileWarnings = new Hashtable();
        SourceFileWarningsDetail = string.Empty;

        try
        {
            // Passes when at least one of the three identifying columns is mapped.
            if (!isColumnMapped("Personnel Number") && !isColumnMapped("First Name") && !isColumnMapped("Last Name"))
            {
                SourceFileErrors =
                    "The Personnel Number, First Name, or Last Name fields must be mapped. Please map the personnel field(s) on the Field Mapping tab and then try again.";
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            // Any error while checking is shown to the user in a message box and reported as a
            // failed check.
            var dialogMessageBoxCaption = "Cannot begin import.";
            var strError = "Cannot begin importing due to field mapping or data issues." + System.Environment.NewLine +
                           "Additional information: " +
                           ex.Message;
            new MessageBoxService().ShowInformation(strError, dialogMessageBoxCaption);
            return false;
        }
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
