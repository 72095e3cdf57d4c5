/*
 * Manages course categories, which form a parent and child tree. Save checks modify rights, stamps
 * UTC dates and a shared audit transaction ID on added and changed rows, and blocks any parent
 * link that would create a cycle. It then saves, records audit details, and raises a static event.
 * Static helpers look up child categories through a stored procedure and resolve a category name
 * from its ID.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.Common;
using System.Collections.Specialized;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;
using FirebirdSql.Data.FirebirdClient;
namespace TelreRo.TrainingManager.BLL
{
	public class CourseCategory : _CourseCategory
	{
		

        /// <summary>
        /// Static, so every handler hears saves from every CourseCategory instance.
        /// </summary>
        public static event System.EventHandler CourseCategorySaved;
        private string auditSource = "Data Entry";


        public CourseCategory()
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
        

        public string AuditSource
        {
            get
            {
                return this.auditSource;
            }
            set
            {
                this.auditSource = value;
            }
        }


        /// <summary>
        /// Names longer than 50 characters are cut to their first 50. A 60-character name keeps
        /// characters 1 to 50.
        /// </summary>
        public override string CourseCategoryName
        {
            get
            {
                return base.CourseCategoryName;
            }

            set
            {
                if (value.Length > 50)
                {
                    base.CourseCategoryName = value.Substring(0,50);
                }
                else
                {
                    base.CourseCategoryName = value;
                }
            }
        }


        public override void Save()
        {
            // Simple user authorization check
            Authorization.CheckModifyPriviliges();

            // All added and modified rows in one Save share this transaction ID, so the audit log
            // groups them as one entry.
            int AuditTranID = AuditTrailLog.UniqueID;
            int deletedTranID = AuditTranID;
            bool hasChanges = false;

             if (this.DataRow.RowState != DataRowState.Deleted)
            {
                base.Rewind();
             }
            do
            {
            
                switch (this.DataRow.RowState)
                {
                    case DataRowState.Added:
                        DateCreated = DateTime.UtcNow;
                        DateUpdated = DateTime.UtcNow;
                        this.TransactionID = AuditTranID;
                        hasChanges = true;
                        
                        break;

                    case DataRowState.Modified:                        
                        DateUpdated = DateTime.UtcNow;
                        this.TransactionID = AuditTranID;
                        hasChanges = true;
                        break;

                    case DataRowState.Deleted:
                        int cCourseCategoryID = Convert.ToInt32(this.DataRow["CourseCategoryID", DataRowVersion.Original]);
                        // Holds the transaction ID from the deleted row's original values, so its
                        // audit entry is updated separately.
                        deletedTranID = Convert.ToInt32(this.DataRow["TransactionID", DataRowVersion.Original]);

                        break;

                    case DataRowState.Unchanged:
                        // In a do-while loop, continue jumps to the MoveNext test, so unchanged
                        // rows skip both the stamping and the cycle check.
                        continue;
                }

                // Rows without an ID yet are skipped, because no existing category can point to
                // them as a parent.
                if (this.DataRow.RowState != DataRowState.Deleted &&
                            !this.IsColumnNull("CourseCategoryID"))
                    this.checkForRecursion(this.CourseCategoryID, this.ParentCourseCategory_ID);
            }
            while (this.MoveNext());

            base.Save();

            // When no deletion supplied a different transaction, the batch ID is logged. When a
            // deleted row had its own transaction, that ID is logged too.
            if (hasChanges || deletedTranID == AuditTranID)
                AuditTrailLog.UpdateLogEntryWithUserDetails(AuditTranID, this.AuditSource);
            if (deletedTranID != AuditTranID)
                AuditTrailLog.UpdateLogEntryWithUserDetails(deletedTranID, this.AuditSource);

            // Fire Event for whoever is listening that data has been saved.
            if (CourseCategorySaved != null)
            {
                // Passes null for the event args, so handlers should rely only on the sender.
                CourseCategorySaved(this, null);
            }
           
        
        }       


        /// <summary>
        /// Calls the GETCHILDCATEGORIES stored procedure for one parent ID and returns a hashtable
        /// whose keys and values are both the child IDs. A repeated ID from the reader would make
        /// Add throw.
        /// </summary>
        public Hashtable GetChildCategoriesHashTable(int ParentCategoryID)
        {
            ListDictionary parms = new ListDictionary();
            parms.Add(new FbParameter("PARENTCATEGORYID", FbDbType.Integer, 0), ParentCategoryID);
            using (FbDataReader fb = (FbDataReader)LoadFromSqlReader("GETCHILDCATEGORIES", parms))
            {
                Hashtable hash = new Hashtable();
                while (fb.Read())
                {
                    int i = (int)fb["CHILDCATEGORYID"];
                    hash.Add(i, i);
                }
                fb.Close();

                return hash;
            }
        }      
        

        private static Hashtable childCategories = new Hashtable();
        

        public static IdList GetChildCategories(int CourseCategoryID)
        {
            return RecurseChildCategories(null, CourseCategoryID);
        }


        /// <summary>
        /// Uses a temporary CourseCategory just to reach the connection, then copies the hashtable
        /// values into an IdList. The order follows hashtable enumeration, not the procedure's row
        /// order.
        /// </summary>
        private static IdList RecurseChildCategories(DataTable ChildCategories, int CourseCategoryID)
        {
            IdList array = new IdList();
            CourseCategory category = new CourseCategory();
            Hashtable hash = category.GetChildCategoriesHashTable(CourseCategoryID);

            foreach (int i in hash.Values)
            {
                array.Add(i);
            }
            
            return array;

        }


        /// <summary>
        /// -1 means no category. That value, and an ID with no matching row, both return an empty
        /// string.
        /// </summary>
        public static string GetCourseCategoryNameByID(int CourseCategoryID)
        {
            string retVal = string.Empty;
            if (CourseCategoryID != -1)
            {
                CourseCategory cc = new CourseCategory();
                cc.LoadByPrimaryKey(CourseCategoryID);
                if (cc.RowCount > 0)
                {
                    retVal = cc.CourseCategoryName;
                }
            }

            return retVal;
        
        }

        



        /// <summary>
        /// Walks down from itemID, one query per category, and fails if proposedParentID appears
        /// anywhere in that subtree. Example: category 1 has child 2, and 2 has child 3; proposing
        /// 3 as the parent of 1 loads the children of 1, finds 2, recurses into 2, finds 3 and
        /// throws.
        /// </summary>
        private void checkForRecursion(int itemID, int proposedParentID)
        {
            if (itemID == proposedParentID)
            {
                throw new RecursiveCourseCategoryException();
            }

            CourseCategory category = new CourseCategory();
            category.Where.ParentCourseCategory_ID.Value = itemID;
            category.Where.ParentCourseCategory_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            category.Query.Load();


            if (category.RowCount == 0)
            {
                return;
            }

            do
            {
                if (proposedParentID == category.CourseCategoryID)
                {
                    throw new RecursiveCourseCategoryException("A Course Category cannot be set to a subcategory of itself.");
                }

                checkForRecursion(category.CourseCategoryID, proposedParentID);
            }
            while (category.MoveNext());
 
        }
	}


    /// <summary>
    /// Thrown by Save when a category would become its own ancestor. A direct self-parent throws it
    /// without a message.
    /// </summary>
    public class RecursiveCourseCategoryException : System.ApplicationException
    {
        public RecursiveCourseCategoryException() {}

        public RecursiveCourseCategoryException(string s) : base(s) {}

        public RecursiveCourseCategoryException(string s, Exception ex) : base(s, ex) {}
    }    

}
