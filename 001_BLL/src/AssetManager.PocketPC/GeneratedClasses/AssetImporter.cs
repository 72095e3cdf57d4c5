/*
 * Imports asset rows from a mapped CSV file into the Assets table, and first adds any lookup and
 * pick-list values the file needs. BeginImporting clears the shared error log and raises
 * ImportStarted. It then adds the missing Lookup rows and pick-list values and walks every CSV
 * record in fillFromCsv; ImportCompleted is raised even if a step throws. For each record it
 * either updates an existing asset, found by barcode or description, or adds a new one with
 * defaults. It then copies the mapped columns through the base class and checks the asset out to
 * the custodian named in the row. A row that throws is logged and reported through RecordSkipped,
 * and the loop goes on with the next row. The CSV reader, the column mappings and the error log
 * are static base-class members, so they must be set before BeginImporting.
 */
using System;
using System.Collections;
using TelreRo.Common;
using TelreRo.Common.Data;
using TelreRo.Common.Services;
using MyGeneration.dOOdads;
using AssetManager.BLL;

namespace AssetManager.BLL
{
	/// <summary>
	/// Adds the asset-specific row logic and custodian check-out on top of the shared CSV copying
	/// in BusinessEntityImporterBase.
	/// </summary>
	public class AssetImporter : BusinessEntityImporterBase, IBusinessEntityImporter
	{
		/// <summary>
		/// When true, fillFromCsv first looks for an existing asset to overwrite; when false, every
		/// row becomes a new asset.
		/// </summary>
		private bool updateMatchingRecords;
		/// <summary>
		/// Cached personnel rows that getPersonnelID filters in memory rather than querying once
		/// per row. It is static, so each constructor call replaces the cache shared by all
		/// importers.
		/// </summary>
		private static Personnel personnelList;

		#region Constructor(s)
		
		/// <summary>
		/// The single Assets object set here is reused for every CSV row, so each row must flush or
		/// reload it before use.
		/// </summary>
		public AssetImporter(bool UpdateMatchingRecords) 
		{
			BusinessEntity = new Assets();
			this.updateMatchingRecords = UpdateMatchingRecords;
			loadPersonnel();
		}
		
		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Events pass null sender and args. ImportCompleted is raised from finally, so listeners
		/// see it even when adding lookup or pick-list values throws before any row is read.
		/// </summary>
		public void BeginImporting() 
		{
			try
			{
				ClearImportErrorLog();
				if (this.ImportStarted != null) {this.ImportStarted(null, null);}
				addDependentFieldValues(CsvFile);
				fillFromCsv();
			}
			finally
			{
				if (this.ImportCompleted != null) {this.ImportCompleted(null, null);}
			}
		}
		
		/// <summary>
		/// Passes when either Barcode or Description is mapped. The error and warning state is
		/// reset first, so a caller never reads text left from an earlier check. An exception from
		/// the mapping test is shown in a message box and reported as false instead of being
		/// rethrown.
		/// </summary>
		public bool CheckSourceFile()
		{
			SourceFileErrors = string.Empty;
			SourceFileWarnings = new Hashtable();
			SourceFileWarningsDetail = string.Empty;

			try
			{
				if (!isColumnMapped("Barcode") && !isColumnMapped("Description"))
				{
					SourceFileErrors = "The Asset Barcode or Description field must be mapped. Please map the asset field(s) on the Field Mapping tab and then try again.";
					return false;
				}

				return true;
			}
			catch (Exception err)
			{
				string caption = "Cannot begin import.";
				string message = "Cannot begin importing due to field mapping or data issues." + 
								 System.Environment.NewLine + 
								 "Additional information: " + err.Message;
				new MessageBoxService().ShowInformation(message, caption);
				return false;
			}
		}
		
		#endregion

		#region Private Methods
		
		/// <summary>
		/// Must run before fillFromCsv, because CopyCsvRowToBusinessEntity only resolves text that
		/// already exists as a lookup row or pick-list value and skips the field otherwise.
		/// </summary>
		private void addDependentFieldValues(TelreRo.Common.Csv.CachedCsvReader CsvFile)
		{
			addMissingLookUpValues();
			AddMissingPickListValues(CsvFile);
		}
		
		/// <summary>
		/// For each Lookup column, checks every distinct CSV value through
		/// SchemaVersion.CaseInsensitiveLookupValue. Only a MissingLookUpException causes the value
		/// to be added. DestinationColumns and SourceColumns are read at the same index i, so both
		/// lists must describe the same mapping in the same order.
		/// </summary>
		private void addMissingLookUpValues()
		{
			for (int i = 0; i < DestinationColumns.Count; i++)
			{
				DestinationFieldInfo destinationField = (DestinationFieldInfo)DestinationColumns[i];
				SourceFieldInfo sourceField = (SourceFieldInfo)SourceColumns[i];

				if (destinationField.FieldType == "Lookup")
				{
					ArrayList distinctSourceLookUpValues = CsvFile.GetDistinctValues(sourceField.FieldNumber);

					foreach (object o in distinctSourceLookUpValues)
					{
						string fieldValue = o.ToString().Trim();
						
						// With the fixed MaxFieldLength of 50, a 60-character value keeps its
						// first 50 characters, the same cut CopyCsvRowToBusinessEntity applies
						// before resolving it.
						if (fieldValue.Length > destinationField.MaxFieldLength)
						{
							fieldValue = fieldValue.Remove(destinationField.MaxFieldLength);
						}
						
						try
						{
							SchemaVersion.CaseInsensitiveLookupValue(destinationField.SourceTable, 
																	 destinationField.SourceDisplayField, 
																	 fieldValue,
																	 destinationField.SourceValueField);
						}
						catch (MissingLookUpException)
						{
							addLookupValue(destinationField, fieldValue);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Adds a top-level row (parent ID 0) for the AssetType and Location fields only, and never
		/// adds empty text or the names 'All Types' and 'All Locations'. Any other field name
		/// throws a plain Exception, which addMissingLookUpValues does not catch, so the import
		/// stops before any record is read.
		/// </summary>
		private void addLookupValue(DestinationFieldInfo fi, object fieldValue)
		{
			switch (fi.FieldName)
			{
				case "AssetType":
					if (!string.IsNullOrEmpty(fieldValue.ToString()) && fieldValue.ToString() != "All Types")
					{	
						AssetGroupsRepository ag = new AssetGroupsRepository();
						ag.AddNew();
						ag.AssetGroupName = fieldValue.ToString();
						ag.ParentAssetGroup_ID = 0;
						ag.AutoBarcode = true;
						ag.DateCreated = DateTime.Now;
						ag.DateUpdated = DateTime.Now;
						ag.Save();
					}
					break;
				case "Location":
					if (!string.IsNullOrEmpty(fieldValue.ToString()) && fieldValue.ToString() != "All Locations")
					{
						AssetLocationsRepository al = new AssetLocationsRepository();
						al.AddNew();
						al.LocationName = fieldValue.ToString();
						al.ParentLocation_ID = 0;
						al.DateCreated = DateTime.Now;
						al.DateUpdated = DateTime.Now;
						al.Save();
					}
					break;
				default:
					throw new Exception("The field name for the specified lookup value was not found.");
			}
		}
		
		/// <summary>
		/// Reads records one at a time from the shared reader; the Move call restarts it at the
		/// first record.
		/// </summary>
		private void fillFromCsv() 
		{
			CsvFile.MoveToStart();
			
			while (CsvFile.ReadNextRecord()) 
			{
				try
				{
					// Values are read as trimmed text. An unmapped column gives an empty string,
					// and an unmapped or unparsable Due Date gives DateTime.MinValue.
					string tenativeAssetBarcode = getStringValue("Barcode");
					string tenativeCustodian = getStringValue("Custodian");
					DateTime tenativeDueDate = getDateTimeValue("Due Date");
					string tenativeAssetName = getStringValue("Description");
					bool addNewRecord = true;

					//AssetBarcode is not unique (but should be), so if a duplicate barcode is detected
					//then flag it for updating and not a new record.
					if (string.IsNullOrEmpty(tenativeAssetName))
					{
						throw new ApplicationException("The asset description cannot be empty.");
					}
					
					// A barcode match is used whenever at least one asset has that barcode. A name
					// match is used only when exactly one asset has that name, so two assets with
					// the same description lead to a new record.
					if (updateMatchingRecords)
					{
						BusinessEntity.FlushData();
						((Assets)BusinessEntity).Where.AssetBarcode.Value = tenativeAssetBarcode;
						((Assets)BusinessEntity).Where.AssetBarcode.Operator = WhereParameter.Operand.Equal;
						((Assets)BusinessEntity).Where.AssetBarcode.Conjuction = WhereParameter.Conj.And;
						BusinessEntity.Query.Load();
						addNewRecord = BusinessEntity.RowCount == 0;

						//if no record is found with the current Asset Barcode, try the Asset Name.
						if (addNewRecord)
						{
							BusinessEntity.FlushData();
							((Assets)BusinessEntity).Where.AssetName.Value = tenativeAssetName;
							((Assets)BusinessEntity).Where.AssetName.Operator = WhereParameter.Operand.Equal;
							((Assets)BusinessEntity).Where.AssetName.Conjuction = WhereParameter.Conj.And;
							BusinessEntity.Query.Load();
							addNewRecord = BusinessEntity.RowCount != 1;
						}

					}

					// Defaults are set before the CSV copy, so any mapped column overrides them.
					if (addNewRecord)
					{
						BusinessEntity.FlushData();
						BusinessEntity.AddNew();
						setDefaultValues();
					}
	
					CopyCsvRowToBusinessEntity(this.BusinessEntity);
					
					// A new asset whose barcode came from the CSV has AutoBarcode turned off;
					// existing assets keep their setting.
					if (addNewRecord && !BusinessEntity.IsColumnNull("AssetBarcode"))
					{
						((Assets)BusinessEntity).AutoBarcode = false;
					}
					// Without a custodian, any due date copied from the row is cleared; the
					// check-out below sets it again when a custodian is named.
					if (BusinessEntity.IsColumnNull("Custodian_Personnel_ID"))
					{
						BusinessEntity.SetColumnNull("DueDate");
					}
	
					((Assets)BusinessEntity).DateUpdated = DateTime.Now;
					// Saved before the custodian step, so a failure there, such as an unknown
					// person, is logged as a skipped row after the asset data has already been
					// written.
					BusinessEntity.Save();
					
					//Check out this asset to the custodian unless it is already checked out to that custodian
					if (!string.IsNullOrEmpty(tenativeCustodian))
					{
						int personnelID = -1;
						bool custodianUnchanged = false;
						
						//if the current asset is checked out
						if (((Assets)BusinessEntity).IsCheckedOut == "true")
						{
							// An unknown custodian throws MissingPersonException here, before any
							// check-in history is written.
							personnelID = getPersonnelID(tenativeCustodian);
							
							//if the custodian has been changed
							if (((Assets)BusinessEntity).Custodian_Personnel_ID != personnelID)
							{
								//check-in the current custodian's copy of the asset
								AssetHistory ah = new AssetHistory();
								ah.AddNew();
								ah.Asset_ID = ((Assets)BusinessEntity).AssetID;
								ah.Personnel_ID = ((Assets)BusinessEntity).Custodian_Personnel_ID;
								ah.DateCreated = DateTime.Now;
								ah.EntryType = "CheckIn";
								ah.Description = "Automatic check-in of asset number: " + 
												 ((Assets)BusinessEntity).AssetBarcode + 
												 " (" + 
												 ((Assets)BusinessEntity).AssetName + 
												 ").";
								ah.Save();
								
								//update the asset record with the new Custodian info
								((Assets)BusinessEntity).IsCheckedOut = "false";
								BusinessEntity.SetColumnNull("CheckOutDate");
								BusinessEntity.SetColumnNull("Custodian_Personnel_ID");
								BusinessEntity.SetColumnNull("DueDate");
								BusinessEntity.Save();
							}
							else
							{
								custodianUnchanged = true;
							}
						}
						
						// Reached for an asset that was not checked out or was just checked in.
						// getPersonnelID is called again because the first branch runs only for
						// checked-out assets.
						if (!custodianUnchanged)
						{
							personnelID = getPersonnelID(tenativeCustodian);
							((Assets)BusinessEntity).Custodian_Personnel_ID = personnelID;
							((Assets)BusinessEntity).CheckOutDate = DateTime.Now;
							((Assets)BusinessEntity).IsCheckedOut = "true";
							
							// When the row gives no usable Due Date, the loan runs one year from
							// the import time.
							if (tenativeDueDate > DateTime.MinValue)
							{
								((Assets)BusinessEntity).DueDate = tenativeDueDate;
							}
							else
							{
								((Assets)BusinessEntity).DueDate = DateTime.Now.AddYears(1);
							}
							
							BusinessEntity.Save();
							
							//add a history record linking the personnel to this asset
							AssetHistory ah_checkedOut = new AssetHistory();
							ah_checkedOut.AddNew();
							ah_checkedOut.Asset_ID = ((Assets)BusinessEntity).AssetID;
							ah_checkedOut.Personnel_ID = ((Assets)BusinessEntity).Custodian_Personnel_ID;
							ah_checkedOut.DateCreated = DateTime.Now;
							ah_checkedOut.EntryType = "CheckOut";
							ah_checkedOut.Comments = "Check-out performed during import operation.";
							ah_checkedOut.Description = "Check-out asset: " + ((Assets)BusinessEntity).AssetName + " (" + 
																		 ((Assets)BusinessEntity).AssetBarcode + "), to " +
																		 ((Assets)BusinessEntity).CustodianForDisplayNameOnly.LongDisplayName;
							ah_checkedOut.Save();
						}
					}
					
					if (this.RecordImported != null) {this.RecordImported(null, null);}
				}
				catch (Exception err) 
				{
					// Any exception from a row, including an empty description or an unknown
					// custodian, discards the entity's unsaved changes and is logged to the shared
					// error log; the while loop then continues with the next record.
					string errorMessage = err.Message;
					BusinessEntity.RejectChanges();
					ExceptionLogger.Log(errorMessage, ImportErrorLog);
					if (this.RecordSkipped != null) {this.RecordSkipped(null, null);}
				}
			}
		}
		
		/// <summary>
		/// Used only for new assets; mapped CSV columns copied afterwards replace these values.
		/// </summary>
		private void setDefaultValues()
		{
			((Assets)BusinessEntity).DateCreated = DateTime.Now;
			((Assets)BusinessEntity).IncludeInAudit = true;
			((Assets)BusinessEntity).IsCheckedOut = "false";
			BusinessEntity.SetColumnNull("LoanAgreement_ID");
			((Assets)BusinessEntity).DEPRECIATIONMETHOD_ID = -1;
			((Assets)BusinessEntity).RECOVERYPERIOD = 5;
		}
		
		private void updateWarnings()
		{
			ConfirmationQuestion = "Truncate data automatically and continue import?";
		}
		
		#endregion
		
		#region Data Type Utilities
	
		/// <summary>
		/// Reads the current record's cell for the source column mapped to this destination label.
		/// </summary>
		private string getStringValue(string ColumnName)
		{
			if (isColumnMapped(ColumnName))
			{
				return CsvFile[getSourceColumnNumber(ColumnName)].ToString().Trim();
			}
			
			return string.Empty;
		}
		
		/// <summary>
		/// Uses DateTime.Parse with the current culture. Callers test for a value greater than
		/// DateTime.MinValue to tell whether a date was given.
		/// </summary>
		private DateTime getDateTimeValue(string ColumnName)
		{
			DateTime dueDate = DateTime.MinValue;

			if (isColumnMapped(ColumnName))
			{
				string dueDateText = CsvFile[getSourceColumnNumber(ColumnName)].ToString().Trim();

				try
				{
					dueDate = DateTime.Parse(dueDateText);
				}
				catch {}
			}

			return dueDate;
		}

		/// <summary>
		/// A label counts as mapped when getSourceColumnNumber finds it and so returns something
		/// other than -1.
		/// </summary>
		private bool isColumnMapped(string ColumnName)
		{
			return getSourceColumnNumber(ColumnName) != -1;
		}
		
		private void addDefaultLookupValues()
		{
		}
		
		#endregion
		
		#region Lookup Value Utilities
	
		/// <summary>
		/// Turns custodian text into a PersonnelID by filtering the cached list; getIDType picks
		/// the form. 'B100' filters on PersonnelBarcode. 'Last, First' or 'Last First' tries
		/// LastName = first part and FirstName = second part, then the reverse, using only the
		/// first two parts. For 'Last, First (B100)', the text between the first '(' and the last
		/// character is used: the length is 18 and '(' is at 12, so Substring(13, 4) gives 'B100'.
		/// When nothing matches, MissingPersonException is thrown.
		/// </summary>
		private static int getPersonnelID(string PersonnelIdentifier)
		{
			//personnel filter order:
			//	PersonnelBarcode = 							--personnel id
			//	FirstName = and LastName =					--[name],[space],[name]
			//	or LastName = and FirstName =				--[name],[comma],[name]
			//	or PersonnelBarcode = 						--[name],[space or comma],[name],[space],personnel id
			string[] listedNameParts = new string[] {};

			if (personnelList == null)
			{
				loadPersonnel();
			}

			PersonnelIdentifierType identifierType = getIDType(PersonnelIdentifier);

			switch (identifierType)
			{
				case PersonnelIdentifierType.UnknownType:
					throw new MissingPersonException("Could not find " + PersonnelIdentifier + ".");
				case PersonnelIdentifierType.PersonnelNumber:
					personnelList.Filter = "PersonnelBarcode = '" + Utilities.EscapeApostrophes(PersonnelIdentifier) + "'";
					break;
				case PersonnelIdentifierType.NameCommaName:
					PersonnelIdentifier = PersonnelIdentifier.Trim();
					listedNameParts = PersonnelIdentifier.Split(',');
					break;
				case PersonnelIdentifierType.NameSpaceName:
					listedNameParts = PersonnelIdentifier.Split(' ');
					break;
				case PersonnelIdentifierType.NameAndNumber:
					PersonnelIdentifier = PersonnelIdentifier.Trim();
					int personnelBarcodeLocation = PersonnelIdentifier.IndexOf("(");
					string assetNumberString = PersonnelIdentifier.Substring(personnelBarcodeLocation + 1, PersonnelIdentifier.Length - personnelBarcodeLocation - 2);
					personnelList.Filter = "PersonnelBarcode = '" + Utilities.EscapeApostrophes(assetNumberString) + "'";
					break;
			}
			
			if (identifierType == PersonnelIdentifierType.NameCommaName || identifierType == PersonnelIdentifierType.NameSpaceName)
			{
				personnelList.Filter = "LastName = '" + Utilities.EscapeApostrophes(listedNameParts[0].Trim()) +
									   "' AND " + 
									   "FirstName = '" + Utilities.EscapeApostrophes(listedNameParts[1].Trim()) + "'";
									   
				//try the names the other way if no records are found
				if (personnelList.RowCount == 0)
				{
					personnelList.Filter = "FirstName = '" + Utilities.EscapeApostrophes(listedNameParts[0].Trim()) +
									   "' AND " + 
									   "LastName = '" + Utilities.EscapeApostrophes(listedNameParts[1].Trim()) + "'";
				}
			}
			
			if (personnelList.RowCount == 0)
			{
				throw new MissingPersonException("Could not find " + PersonnelIdentifier + ".");
			}

			return personnelList.PersonnelID;
		}
		
		/// <summary>
		/// The four accepted custodian text forms, plus UnknownType for text that cannot be
		/// resolved.
		/// </summary>
		private enum PersonnelIdentifierType
		{
			PersonnelNumber,
			NameCommaName,
			NameSpaceName,
			NameAndNumber,
			UnknownType
		}
		
		/// <summary>
		/// Tests run in order on trimmed text. Empty text is unknown. Text with no space and no
		/// comma is a personnel number. A comma together with both '(' and ')' means name and
		/// number, and a comma otherwise means name-comma-name. So 'First Last (B100)', which has
		/// no comma, is split on spaces as a plain name.
		/// </summary>
		private static PersonnelIdentifierType getIDType(string PersonnelIdentifier)
		{
			PersonnelIdentifier = PersonnelIdentifier.Trim();

			if (string.IsNullOrEmpty(PersonnelIdentifier))
			{
				return PersonnelIdentifierType.UnknownType;
			}
			else if (!PersonnelIdentifier.Contains(" ") && !PersonnelIdentifier.Contains(","))
			{
				return PersonnelIdentifierType.PersonnelNumber;
			}
			else if (PersonnelIdentifier.Contains(","))
			{
				if (PersonnelIdentifier.Contains("(") && PersonnelIdentifier.Contains(")"))
				{
					return PersonnelIdentifierType.NameAndNumber;
				}
				else
				{
					return PersonnelIdentifierType.NameCommaName;
				}
			}
			else if (PersonnelIdentifier.Contains(" "))
			{
				return PersonnelIdentifierType.NameSpaceName;
			}
			else
			{
				return PersonnelIdentifierType.UnknownType;
			}
		}
		
		/// <summary>
		/// Loads only the four columns that getPersonnelID filters on and returns. People added
		/// after the load are not found until the cache is loaded again.
		/// </summary>
		private static void loadPersonnel()
		{
			personnelList = new Personnel();
			personnelList.Query.AddResultColumn("PersonnelID");
			personnelList.Query.AddResultColumn("FirstName");
			personnelList.Query.AddResultColumn("LastName");
			personnelList.Query.AddResultColumn("PersonnelBarcode");
			personnelList.Query.Load();
		}
		
		#endregion
		
		#region Events
		
		/// <summary>
		/// Raised with null sender and args: RecordImported after a row and its check-out are
		/// saved, RecordSkipped from the row's catch.
		/// </summary>
		public event EventHandler RecordImported;
		public event EventHandler RecordSkipped;
		public event EventHandler ImportStarted;
		public event EventHandler ImportCompleted;
		
		#endregion
	}
}
