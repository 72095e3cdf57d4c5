/*
 * Loads course catalog rows that include notes, then adds display columns computed in memory. One
 * column holds the notes blob decoded to text. Another holds the course document version, matched
 * on course ID and current course version from a lookup built from every CourseDocumentVersions
 * row. The added columns exist only in the loaded DataTable.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.Common;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;
using FirebirdSql.Data.FirebirdClient;
namespace TelreRo.TrainingManager.BLL
{
	public class CourseCatalogWithNotes : _COURSECATALOGWITHNOTES
	{
        public CourseCatalogWithNotes()
        {
            ConnectionString = TelreRoDatabase.ConnectionString;        
        }

        public DataRow DataRow
		{
			get
			{
				return base.DataRow;
			}
        }

        /// <summary>
        /// Adds the NotesString column once, then fills it for every row. Null notes become an
        /// empty string, so the grid never shows DBNull.
        /// </summary>
        public void ConvertNotesFromBlobsToStrings()
        {

            if (this.RowCount == 0)
            {
                return;
            }

            base.Rewind();

            if (!DefaultView.Table.Columns.Contains("NotesString"))
            {
                AddColumn("NotesString", Type.GetType("System.String"));
            }

            // Walks DataTable.Rows directly rather than the object's cursor, so the earlier Rewind
            // does not limit which rows are processed.
            foreach (DataRow r in base.DataTable.Rows)
            {
                if (r["Notes"] != DBNull.Value && r["Notes"] != null)
                {
                    r["NotesString"] = Utilities.ConvertByteArrayToString((byte[])r["Notes"]);
                }
                else
                {
                    r["NotesString"] = string.Empty;
                }
            }

        }


        /// <summary>
        /// Maps "courseId-version" to a document version string. It is rebuilt on each
        /// AddCourseDocVersion call.
        /// </summary>
        private Hashtable courseDocumentVersionHashTable;


        public void AddCourseDocVersion()
        {

            if (this.RowCount == 0)
            {
                return;
            }

            // The lookup is reloaded from the whole CourseDocumentVersions table every time, so it
            // reflects edits saved since the previous call.
            loadVersionHistoryHashTable();

            if (!DefaultView.Table.Columns.Contains("CourseDocVersion"))
            {
                AddColumn("CourseDocVersion", Type.GetType("System.String"));
            }

            base.Rewind();
            foreach (DataRow row in base.DataTable.Rows)
            {
                int cID = Convert.ToInt32(row["COURSEID"]);
                int cVersion = Convert.ToInt32(row["CURRENTCOURSEVERSION"]);

                // A course whose ID and version pair has no entry gets a null lookup result in
                // this column.
                row["CourseDocVersion"] = getCurrentCourseDocVersion(cID, cVersion);
            }

        }

        private string getCurrentCourseDocVersion(int CourseID, int CourseVersion)
        {
            // The key format must match loadVersionHistoryHashTable exactly. For example, course
            // 12 at version 3 becomes "12-3".
            return (string)this.courseDocumentVersionHashTable[CourseID.ToString() + "-" + CourseVersion.ToString()];
        }

        private void loadVersionHistoryHashTable()
        {
            this.courseDocumentVersionHashTable = new Hashtable();

            string key;
            CourseDocumentVersions cdv = new CourseDocumentVersions();
            cdv.LoadAll();

            if (cdv.RowCount > 0)
            {
                do
                {
                    key = cdv.COURSE_ID.ToString() + "-" + cdv.COURSEVERSION.ToString();
                    // Hashtable.Add throws on a repeated key, so two version rows for the same
                    // course and version stop the load.
                    this.courseDocumentVersionHashTable.Add(key, cdv.COURSEDOCVERSION);
                }
                while (cdv.MoveNext());
            }
        }



        public void ConvertUTCToLocalTime()
        {
            if (this.RowCount == 0)
            {
                return;
            }

            base.Rewind();
            do
            {
                this.DATECREATED = DATECREATED.ToLocalTime();
                this.DATEUPDATED = DATEUPDATED.ToLocalTime();
            }
            while (base.MoveNext());
        }

        
        /// <summary>
        /// Runs SQL that has no parameters by passing an empty argument array.
        /// </summary>
        public void LoadFromRawSql(string sql)
        {
            base.LoadFromRawSql(sql, new object [] { });
        }

    }
}
