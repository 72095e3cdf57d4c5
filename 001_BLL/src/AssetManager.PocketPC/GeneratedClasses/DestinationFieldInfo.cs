/*
 * Describes one destination column of an import mapping. It gives the entity field and label the
 * column targets and its type; for Lookup, PickList and Vendor fields it also gives where the ID
 * comes from and which foreign-key column receives it.
 */
namespace AssetManager.BLL
{
	public class DestinationFieldInfo
	{
		#region Private Variables
		private string recordType;
		private string fieldName;
		private string fieldLabel;
		/// <summary>
		/// The importers compare this with the exact strings 'Lookup', 'PickList', 'Custodian',
		/// 'Vendor', 'String', 'Byte' and 'Boolean'; any other type is copied without conversion.
		/// </summary>
		private string fieldType;
		/// <summary>
		/// These three values are the table and field arguments passed with the text to
		/// SchemaVersion.CaseInsensitiveLookupValue for Lookup fields.
		/// </summary>
		private string sourceTable;
		private string sourceDisplayField;
		private string sourceValueField;
		/// <summary>
		/// The column written in place of FieldName for PickList, Lookup and Vendor fields.
		/// </summary>
		private string foreignKey;
		private int pickListID;
		#endregion

		#region Constructor(s)
		public DestinationFieldInfo() {}
		#endregion

		#region Public Properties
		public string RecordType
		{
			get {return recordType;}
			set {recordType = value;}
		}
		
		public string FieldName
		{
			get {return fieldName;}
			set {fieldName = value;}
		}
		
		public string FieldLabel
		{
			get {return fieldLabel;}
			set {fieldLabel = value;}
		}
		
		public string FieldType
		{
			get {return fieldType;}
			set {fieldType = value;}
		}
		
		public string SourceTable
		{
			get {return sourceTable;}
			set {sourceTable = value;}
		}
		
		public string SourceDisplayField
		{
			get {return sourceDisplayField;}
			set {sourceDisplayField = value;}
		}
		
		public string SourceValueField
		{
			get {return sourceValueField;}
			set {sourceValueField = value;}
		}
		
		public int PickListID
		{
			get {return pickListID;}
			set {pickListID = value;}
		}
		
		public string ForeignKey
		{
			get {return foreignKey;}
			set {foreignKey = value;}
		}
		
		/// <summary>
		/// Fixed at 50 for every field, with no setter. It is used to cut lookup, pick-list and
		/// string values.
		/// </summary>
		public int MaxFieldLength
		{
			get {return 50;}
		}
		#endregion
	}
}
