/*
 * Provides the shared machinery for CSV importers. Static members hold the CSV reader, the
 * parallel source and destination column mappings, the error log file, and cached pick-list and
 * vendor tables; each instance holds its entity and its confirmation and warning texts.
 * CopyCsvRowToBusinessEntity turns each mapped cell of the current record into a column value:
 * pick lists, lookups and vendors are resolved to IDs, and String, Byte and Boolean fields are
 * converted. An unresolved pick-list, lookup or vendor value is logged and raises FieldSkipped,
 * and only that column is left unset. AddMissingPickListValues runs before the copy, so that CSV
 * pick-list text already has values to match.
 */
using System;
using System.IO;
using System.Collections;
using TelreRo.Common;
using TelreRo.Common.Csv;
using TelreRo.Common.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;

namespace AssetManager.BLL
{
	public abstract class BusinessEntityImporterBase
	{
		#region Private Variables
		
		/// <summary>
		/// Deleted by ClearImportErrorLog at the start of an import; skipped fields and rows are
		/// logged to it.
		/// </summary>
		private static FileInfo importErrorLog;
		private BusinessEntity businessEntity;
		/// <summary>
		/// Parallel lists: entry i of SourceColumns feeds entry i of DestinationColumns. Every loop
		/// reads both at the same index, so the lists must have the same order and length.
		/// </summary>
		private static ArrayList sourceColumns;
		private static ArrayList destinationColumns;
		private static CachedCsvReader csvFile;
		private string confirmationHeader = "One or more data issues found.";
		private string confirmationQuestion = "Continue with import?";
		private string confirmationYesDetail = "Yes, continue with the import.";
		private string confirmationNoDetail = "No, cancel the import and reconcile the data manually.";
		private string sourceFileErrors;
		private Hashtable sourceFileWarnings;
		private string sourceFileWarningsDetail;
		/// <summary>
		/// Pick-list values filtered in memory. AddMissingPickListValues rebuilds the cache, and
		/// GetPickListValue loads it on first use.
		/// </summary>
		private static PickListValues pickListValues;
		/// <summary>
		/// Loaded on the first vendor lookup and then kept; vendors created by getVendorID are
		/// added to this same list.
		/// </summary>
		private static Vendors vendorList;

		/// <summary>
		/// Raised with null arguments once for each cell that cannot be resolved. It is static, so
		/// handlers hear skips from every importer.
		/// </summary>
		public static event EventHandler FieldSkipped;
		
		#endregion

		#region Constructor(s)

		public BusinessEntityImporterBase() 
        {
		}
		
		#endregion
		
		#region Public Methods

		/// <summary>
		/// Any failure, including a null ImportErrorLog, is swallowed.
		/// </summary>
		public static void ClearImportErrorLog()
		{
			try
			{
				if (importErrorLog.Exists == true)
				{
					importErrorLog.Delete();
				}
			}
			catch {}
		}
		#endregion
		
		#region Protected/Internal Methods

		/// <summary>
		/// Writes the current CSV record into the entity's current row, one mapping at a time.
		/// </summary>
		public static void CopyCsvRowToBusinessEntity(MyGeneration.dOOdads.BusinessEntity businessEntity)
		{
			for (int i = 0; i < SourceColumns.Count; i++)
			{
				DestinationFieldInfo destinationField = (DestinationFieldInfo)DestinationColumns[i];
				SourceFieldInfo sourceField = (SourceFieldInfo)SourceColumns[i];
				object sourceFieldValue = CsvFile[sourceField.FieldNumber];
				string destinationFieldName = string.Empty;

				// Blank or whitespace-only cells are skipped, so they never overwrite a value the
				// entity already holds.
				if (!string.IsNullOrEmpty(sourceFieldValue.ToString().Trim()))
				{
					try
					{
						switch (destinationField.FieldType)
						{
							// The text is cut to MaxFieldLength and trimmed, then replaced by its
							// PickListValueID, which is written to the ForeignKey column.
							case "PickList":
								if (sourceFieldValue.ToString().Length > destinationField.MaxFieldLength)
								{
									sourceFieldValue = sourceFieldValue.ToString().Remove(destinationField.MaxFieldLength);
								}
									
								sourceFieldValue = GetPickListValue(sourceFieldValue.ToString().Trim(), destinationField);
								destinationFieldName = destinationField.ForeignKey;
								break;
							case "Lookup":
								if (sourceFieldValue.ToString().Length > destinationField.MaxFieldLength)
								{
									sourceFieldValue = sourceFieldValue.ToString().Remove(destinationField.MaxFieldLength);
								}
									
								sourceFieldValue = SchemaVersion.CaseInsensitiveLookupValue(destinationField.SourceTable, 
																							destinationField.SourceDisplayField, 
																							sourceFieldValue.ToString(),
																							destinationField.SourceValueField);
								destinationFieldName = destinationField.ForeignKey;
								break;
							// Custodian columns are never copied; fillFromCsv handles the
							// custodian through check-out.
							case "Custodian":
								continue;
							// A vendor that resolves to -1 is turned into a
							// MissingLookUpException, so it is handled the same way as an
							// unresolved lookup.
							case "Vendor":
								int id = getVendorID(sourceFieldValue.ToString());
								
								if (id != -1)
								{
									sourceFieldValue = id;
									destinationFieldName = destinationField.ForeignKey;
								}
								else
								{
									throw new MissingLookUpException("Could not find Vendor");
								}
								break;
							default:
								destinationFieldName = destinationField.FieldName;
								break;
						}
					}
					catch (MissingLookUpException me)
					{
						ExceptionLogger.Log(me.Message, ImportErrorLog);
						
						if (FieldSkipped != null) {FieldSkipped(null, null);}
						continue;
					}
					catch (MissingPickListException me)
					{
						ExceptionLogger.Log(me.Message, ImportErrorLog);
						
						if (FieldSkipped != null) {FieldSkipped(null, null);}
						
						continue;
					}
					
					// Example: a 72-character text keeps its first 50 characters, because
					// MaxFieldLength is fixed at 50.
					if (destinationField.FieldType == "String")
					{
						sourceFieldValue = sourceFieldValue.ToString().Trim();
						
						if (sourceFieldValue.ToString().Length > destinationField.MaxFieldLength)
						{
							sourceFieldValue = sourceFieldValue.ToString().Remove(destinationField.MaxFieldLength);
						}
					}
					
					// For Personnel entities the text is first wrapped as RTF; every Byte field is
					// then stored as the byte array from Utilities.ConvertStringToByteArray.
					if (destinationField.FieldType == "Byte")
					{
						if (businessEntity is Personnel)
						{
							sourceFieldValue = PlainTextToRtf(sourceFieldValue.ToString());
						}

						sourceFieldValue = Utilities.ConvertStringToByteArray(sourceFieldValue.ToString());
					}

					if (destinationField.FieldType == "Boolean")
					{
						// 'no' and 'false' in any case, and '0', become 0; any other non-blank
						// text, such as 'yes', 'x' or '2', becomes 1.
						if (sourceFieldValue.ToString().ToLower().Trim() == "no" ||
							sourceFieldValue.ToString().ToLower().Trim() == "false" || 
							sourceFieldValue.ToString().Trim() == "0")
						{
							sourceFieldValue = 0;
						}
						else
						{
							sourceFieldValue = 1;
						}
					}
					
					// For PickList, Lookup and Vendor fields the column name is the ForeignKey, so
					// the resolved ID is stored there.
					businessEntity.SetColumn(destinationFieldName, sourceFieldValue);
					

				}
			}
		}
		#endregion
		
		#region Public Properties
		
		public static FileInfo ImportErrorLog
		{
			get {return importErrorLog;}
			set {importErrorLog = value;}
		}
		
		public string ConfirmationHeader
		{
			get {return confirmationHeader;}
			set {confirmationHeader = value;}
		}
		
		public string ConfirmationQuestion
		{
			get {return confirmationQuestion;}
			set {confirmationQuestion = value;}
		}
		
		public string ConfirmationYesDetail
		{
			get {return confirmationYesDetail;}
			set {confirmationYesDetail = value;}
		}
		
		public string ConfirmationNoDetail
		{
			get {return confirmationNoDetail;}
			set {confirmationNoDetail = value;}
		}
		
		public BusinessEntity BusinessEntity
		{
			get {return businessEntity;}
			set {businessEntity = value;}
		}
		
		public static CachedCsvReader CsvFile
		{
			get {return csvFile;}
			set {csvFile = value;}
		}
		
		public static ArrayList SourceColumns
		{
			get {return sourceColumns;}
			set {sourceColumns = value;}
		}
		
		public static ArrayList DestinationColumns
		{
			get {return destinationColumns;}
			set {destinationColumns = value;}
		}
		
		public string SourceFileErrors
		{
			get {return sourceFileErrors;}
			set {sourceFileErrors = value;}
		}
		
		/// <summary>
		/// Created on first read, so callers never see null.
		/// </summary>
		public Hashtable SourceFileWarnings
		{
			get
			{
				if (sourceFileWarnings == null)
				{
					sourceFileWarnings = new Hashtable();
				}
				return sourceFileWarnings;
			}
			set {sourceFileWarnings = value;}
		}
		
		public string SourceFileWarningsDetail
		{
			get {return sourceFileWarningsDetail;}
			set {sourceFileWarningsDetail = value;}
		}
		#endregion

		#region Private/Protected Methods

		/// <summary>
		/// Matches on FieldLabel rather than FieldName and returns the first match's source column
		/// number, or -1 when no label matches.
		/// </summary>
		protected int getSourceColumnNumber(string DestinationFieldLabel)
		{
			for (int i = 0; i < DestinationColumns.Count; i++)
			{
				DestinationFieldInfo destinationField = (DestinationFieldInfo)DestinationColumns[i];
				SourceFieldInfo sourceField = (SourceFieldInfo)SourceColumns[i];

				if (destinationField.FieldLabel == DestinationFieldLabel)
				{
					return sourceField.FieldNumber;
				}
			}

			return -1;
		}
		#endregion

		#region Data Type Utilities
		/// <summary>
		/// Loads every pick-list value. For each PickList column whose PickListID is not 7, 8 or 9,
		/// it adds each distinct non-empty CSV value (trimmed, then cut to MaxFieldLength) that has
		/// no DisplayText match in that pick list. The cache is reloaded at the end so
		/// GetPickListValue sees the added rows.
		/// </summary>
		protected static void AddMissingPickListValues(CachedCsvReader CsvFile)
		{
			pickListValues = new PickListValues();
			pickListValues.LoadAll();

			for (int i = 0; i < DestinationColumns.Count; i++)
			{
				DestinationFieldInfo destinationField = (DestinationFieldInfo)DestinationColumns[i];
				SourceFieldInfo sourceField = (SourceFieldInfo)SourceColumns[i];
				
				if (destinationField.FieldType == "PickList" && destinationField.PickListID != 7 && destinationField.PickListID != 8 && destinationField.PickListID != 9)
				{
					ArrayList distinctSourcePickListValues = CsvFile.GetDistinctValues(sourceField.FieldNumber);
					
					foreach (object o in distinctSourcePickListValues)
					{
						string fieldValue = o.ToString().Trim();
						
						if (fieldValue.Length > destinationField.MaxFieldLength)
						{
							fieldValue = fieldValue.Remove(destinationField.MaxFieldLength);
						}
							
						pickListValues.Filter = "PickList_ID = " + destinationField.PickListID.ToString() + 
												" AND DisplayText = '" + Utilities.EscapeApostrophes(fieldValue) + "'";
					
						//if no values exist add the distinct values to the pick list.
						if (pickListValues.RowCount < 1 && !string.IsNullOrEmpty(fieldValue))
						{
							pickListValues.AddNew();
							pickListValues.PickList_ID = destinationField.PickListID;
							pickListValues.DisplayText = fieldValue;
							pickListValues.Save();
						}
					}
				}
			}
			
			//reload the picklist values now that we have added all of the distinct values from the source file
			pickListValues = new PickListValues();
			pickListValues.LoadAll();
		}
		
		/// <summary>
		/// Throws MissingPickListException when no DisplayText in the field's pick list matches,
		/// which CopyCsvRowToBusinessEntity turns into a skipped field.
		/// </summary>
		public static int GetPickListValue(string sourceColumnValue, DestinationFieldInfo fieldInfo)
		{
			if (pickListValues == null)
			{
				pickListValues = new PickListValues();
				pickListValues.LoadAll();
			}
			
			pickListValues.Filter = "PickList_ID = " + fieldInfo.PickListID.ToString() + 
									" AND DisplayText = '" + Utilities.EscapeApostrophes(sourceColumnValue) + "'";
			
			if (pickListValues.RowCount == 0)
			{
				throw new MissingPickListException("The pick list value '" + sourceColumnValue + "' was not found in the [" + fieldInfo.FieldName + "] field.");
			}
			
			return pickListValues.PickListValueID;
		}
		#endregion

		#region Vendor Utilities
		
		/// <summary>
		/// Returns a VendorID, or -1 when the identifier type is unknown or the filter finds no
		/// row. Only the name form creates a missing vendor; numbers and IDs are never created.
		/// </summary>
		private static int getVendorID(string VendorIdentifier) 
		{
			if (vendorList == null) 
			{
				loadVendors();
			}
			
			switch (getVendorIDType(VendorIdentifier)) 
			{
				case VendorIdentifierType.VendorNumber:
					vendorList.Filter = "VendorNumber = '" + Utilities.EscapeApostrophes(VendorIdentifier) + "'";
					break;
				case VendorIdentifierType.VendorName:
					vendorList.Filter = "VendorName = '" + Utilities.EscapeApostrophes(VendorIdentifier) + "'";
					
					//if no matching vendor name exists, create a new vendor record to link to the lookup field.
					if (vendorList.RowCount == 0)
					{
						vendorList.AddNew();
						vendorList.VendorName = VendorIdentifier;
						vendorList.AutoBarcode = true;
						vendorList.Save();
					}
					break;
				case VendorIdentifierType.VendorID:
					// Needs no quotes, because getVendorIDType returns VendorID only for text made
					// of exactly three digits.
					vendorList.Filter = "VendorID = " + VendorIdentifier;
					break;
				case VendorIdentifierType.Unknown:
					return -1;
			}
			
			if (vendorList.RowCount > 0)
			{
				return vendorList.VendorID;
			}

			return -1;
		}
		
		private enum VendorIdentifierType
		{
			VendorID,
			VendorNumber,
			VendorName,
			Unknown
		}
		
		/// <summary>
		/// Examples: '123' is a VendorID, and '12345' is a VendorNumber. 'A1' has one digit in two
		/// characters, so it is a VendorNumber; this means a name containing any digit is looked up
		/// as a number and never created. A name with no digits is a VendorName. '12' and empty
		/// text fall through to Unknown.
		/// </summary>
		private static VendorIdentifierType getVendorIDType(string VendorIdentifier)
		{
			int numericCount = countDigits(VendorIdentifier);
			
			if (numericCount == 3 && VendorIdentifier.Length == 3)
			{
				return VendorIdentifierType.VendorID;
			}
			else if (numericCount > 3 && numericCount == VendorIdentifier.Length)
			{
				return VendorIdentifierType.VendorNumber;
			}
			else if (numericCount == 6 && VendorIdentifier.StartsWith("VND"))
			{
				return VendorIdentifierType.VendorNumber;
			}
			else if (numericCount > 0 && numericCount < VendorIdentifier.Length)
			{
				return VendorIdentifierType.VendorNumber;
			}
			else if (numericCount == 0 && VendorIdentifier.Length > 0)
			{
				return VendorIdentifierType.VendorName;
			}
			else
			{
				return VendorIdentifierType.Unknown;
			}
		}
		
		/// <summary>
		/// Char.IsDigit counts any Unicode decimal digit, not only 0 to 9.
		/// </summary>
		private static int countDigits(string Identifier)
		{
			int digitCount = 0;

			foreach (char c in Identifier) 
			{
				if (Char.IsDigit(c)) 
				{
					digitCount += 1;
				}
			}
			
			return digitCount;
		}
		
		private static void loadVendors()
		{
			vendorList = new Vendors();
			vendorList.LoadAll();
		}
		#endregion
		
		#region Test
		/// <summary>
		/// Backslashes are escaped before braces, so the backslashes added for braces are not
		/// doubled. Example: 'a{b}' becomes 'a\{b\}'. Only Environment.NewLine sequences are turned
		/// into \par.
		/// </summary>
		public static string PlainTextToRtf(string plainText)
		{
			string rtf = plainText.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}");
			return @"{\rtf1\ansi{\fonttbl\f0\fnil Microsoft Sans Serif;}\f0\pard " + 
					rtf.Replace(System.Environment.NewLine, " \\par ") + 
					" }";
		}
		#endregion
	}

	/// <summary>
	/// Signals pick-list text with no matching value; CopyCsvRowToBusinessEntity catches it per
	/// field.
	/// </summary>
	public class MissingPickListException : ApplicationException
	{
		public MissingPickListException() {}
		public MissingPickListException(string s) : base(s) {}
		public MissingPickListException(string s, Exception ex) : base(s, ex) {}
	}
	
	/// <summary>
	/// Signals an unresolved lookup or vendor. addMissingLookUpValues treats it as a value to add,
	/// and CopyCsvRowToBusinessEntity treats it as a field to skip.
	/// </summary>
	public class MissingLookUpException : ApplicationException
	{
		public MissingLookUpException() {}
		public MissingLookUpException(string s) : base(s) {}
		public MissingLookUpException(string s, Exception ex) : base(s, ex) {}
	}
}
