/*
 * Thin business classes over generated data classes for custom fields, file attachments, import
 * templates and labels, several of which only set the connection string. FileAttachments adds a
 * helper tempID column to number rows added in memory, and drops it again before saving.
 * ImportTemplateItems replaces a template's field mapping by deleting the old rows and then adding
 * new ones. Labels fills in layout defaults whenever a row is added.
 */
using System.Collections;
using System.Collections.Specialized;
using System.IO;

using TelreRo.Common;
using TelreRo.Common.DAL;
using MyGeneration.dOOdads;
using DAL = AssetManager.DAL;
using BLL;


namespace AssetManager.BLL
{
    public class Fields : DAL._Fields
    {
        public Fields()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

    }

    public class FieldTemplateFields : DAL._FieldTemplateFields
    {
        public FieldTemplateFields()
        {

        }
    }

    public class FieldTemplates : DAL._FieldTemplates
    {
        public FieldTemplates()
        {
        }
    }

    public class FileAttachments : DAL._FileAttachments
    {
        public FileAttachments()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Stored as the text "true" or "false"; the stored value is trimmed before comparing, and
        /// any other text reads as false.
        /// </summary>
        public bool IsPicture
        {
            get
            {
                return base.IsPicture.Trim() == "true";
            }
            set
            {
                if (value)
                {
                    base.IsPicture = "true";
                }
                else
                {
                    base.IsPicture = "false";
                }
            }
        }

        /// <summary>
        /// Returns only the name part, so "C:\docs\a.pdf" reads as "a.pdf"; a path that is too
        /// long, or one that still fails after sanitizing, comes back unchanged. The setter stores
        /// the value as given.
        /// </summary>
        public override string FileName
        {
            get
            {
                System.IO.FileInfo file;
                try
                {
                    file = new System.IO.FileInfo(base.FileName);
                    return file.Name;
                }
                catch (PathTooLongException)
                {
                    return base.FileName;
                }
                catch (System.ArgumentException)
                {
                    // This can happen when the file being returned has illegal characters
                    // Ex: The filename returned by brother vendor printer contains a colon :, and System.IO.FileInfo
                    // doesn't like that and throws an exception
                    try
                    {
                        file = new System.IO.FileInfo(Utilities.SanitizeFilename(base.FileName, string.Empty));
                        return file.Name;
                    }
                    catch (System.Exception)
                    {
                        return base.FileName;
                    }
                }
            }
            set
            {
                base.FileName = value;
            }
        }

        /// <summary>
        /// Next temporary number to hand out; it restarts at 0 whenever the tempID column is added
        /// again.
        /// </summary>
        private int tempid;

        /// <summary>
        /// Returns -1 when the current row has no tempID or is not in the table.
        /// </summary>
        public int TemporaryID
        {
            get
            {
                addTempColumnIfMissing();
                try
                {
                    if (DataRow["tempID"] == System.DBNull.Value)
                        return -1;
                }
                catch (System.Data.RowNotInTableException)
                {
                    return -1;
                }
                return System.Convert.ToInt32(DataRow["tempID"]);
            }
        }

        public override byte[] FileData
        {
            get
            {
                return base.FileData;
            }
            set
            {
                // Null is refused so FileData never holds a null array set through this property;
                // an empty array is accepted.
                if (value == null)
                {
                    throw new NullFileDataException("FileData cannot be set to a null value.");
                }
                base.FileData = value;
            }
        }


        /// <summary>
        /// Rows added on one instance are numbered 0, 1, 2 and so on; after Save drops the column,
        /// the next AddNew starts again at 0.
        /// </summary>
        public override void AddNew()
        {
            base.AddNew();
            addTempColumnIfMissing();
            DataRow["tempID"] = tempid;
            tempid++;
        }

        public override void Save()
        {
            if (!DatabaseSecurity.CheckAuthorizationToModify())
            {
                throw new AuthorizationFailedException("Cannot save File Attachment while logged in with read-only access");
            }
            // The helper column is dropped before base.Save, so TemporaryID values are gone after
            // saving.
            if (DataTable.Columns.Contains("tempID"))
            {
                DataTable.Columns.Remove(DataTable.Columns["tempID"]);
            }
            base.Save();
        }

        /// <summary>
        /// Runs the PD_FILEATTACHMENTS stored procedure with the given ID and returns the result of
        /// LoadFromSqlNoExec.
        /// </summary>
        public static int DeleteFile(int FileAttachmentID)
        {
            ListDictionary queryParameters = new ListDictionary();
            queryParameters.Add(AssetManager.DAL._FileAttachments.Parameters.FileAttachmentID, FileAttachmentID);

            FileAttachments query = new FileAttachments();
            return query.LoadFromSqlNoExec("PD_FILEATTACHMENTS", queryParameters);
        }

        public void LoadFromRawSql(string sql)
        {
           base.LoadFromRawSql(sql, []);
        }

        private void addTempColumnIfMissing()
        {
            if (!DataTable.Columns.Contains("tempID"))
            {
                DataTable.Columns.Add("tempID", System.Type.GetType("System.Int32"));
                tempid = 0;
            }
        }
    }

    public class ImportTemplateItems : DAL._ImportTemplateItems
    {
        public ImportTemplateItems()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Pairs source and destination columns by index; each destination must be a
        /// DestinationFieldInfo, or the cast throws. The old mapping is deleted and saved in its
        /// own Save call before the new rows are added and saved.
        /// </summary>
        public static void SaveFieldMapping(System.Collections.ArrayList sourceColumns, System.Collections.ArrayList destinationColumns, int importTemplateID)
        {
            if (sourceColumns.Count != destinationColumns.Count)
            {
                throw new System.Exception("Source and destination column counts are not equal.");
            }

            deleteImportTemplateItems(importTemplateID);

            ImportTemplateItems templateItems = new ImportTemplateItems();

            for (int i = 0; i < sourceColumns.Count; i++)
            {
                templateItems.AddNew();
                templateItems.ImportTemplate_ID = importTemplateID;
                templateItems.ImportFieldName = System.Convert.ToString(sourceColumns[i]);
                templateItems.SystemFieldName = System.Convert.ToString(((DestinationFieldInfo)destinationColumns[i]).FieldName);
            }

            templateItems.Save();
        }

        /// <summary>
        /// Marks every item of the template as deleted and saves; with no items, the Save call
        /// still runs on an empty set.
        /// </summary>
        private static void deleteImportTemplateItems(int templateID)
        {
            ImportTemplateItems templateItems = new ImportTemplateItems();
            templateItems.Where.ImportTemplate_ID.Value = templateID;
            templateItems.Where.ImportTemplate_ID.Operator = WhereParameter.Operand.Equal;
            templateItems.Query.Load();
            if (templateItems.RowCount > 0)
            {
                do
                {
                    templateItems.MarkAsDeleted();
                }
                while (templateItems.MoveNext());
            }
            templateItems.Save();
        }
    }

    public class ImportTemplates : DAL._ImportTemplates
    {
        public ImportTemplates()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }
    }

    public class Labels : DAL._LABELS
    {
        public Labels()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Sets spacing, margins and size to 1, portrait and metric to 0, and three labels across,
        /// for each row created through AddNew.
        /// </summary>
        private void setDefaultValues()
        {
            HORIZONTALSPACING = 1.0M;
            VERTICALSPACING = 1.0M;
            ISMETRIC = 0;
            ISPORTRAIT = 0;
            LABELHEIGHT = 1.0M;
            LABELWIDTH = 1.0M;
            NUMBERACROSS = 3;
            RIGHTMARGIN = 1.0M;
            LEFTMARGIN = 1.0M;
            TOPMARGIN = 1.0M;
        }
        public override void AddNew()
        {
            base.AddNew();
            setDefaultValues();
        }
    }

    public class LabelVendors : DAL._LABELVENDORS
    {
        public LabelVendors()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }
    }
}
