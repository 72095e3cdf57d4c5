// dOOdads BusinessEntityCustomizationFileGenerator
// Dated 12/1/2014

using System;
using System.Linq;
using TelreRo.Common.DAL;
using TelreRo.TrainingManager.DAL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	public class ExemptTraining : _EXEMPTTRAINING
	{        
        public ExemptTraining()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public override DateTime COMPLETIONDATE
        {
            get
            {
                // A null date reads as DateTime.MinValue, which callers can test instead of null.
                return this.IsColumnNull(ColumnNames.COMPLETIONDATE) ? System.DateTime.MinValue : base.COMPLETIONDATE;
            }
            set
            {
                base.COMPLETIONDATE = value;
            }
        }
        /// <summary>
        /// Gets / sets option for CourseVersion. Is -1 if it is loaded from the DB and the column is null, since using the auto generated dOOdads logic
        /// will cast the value of NULL as 0 when logging SQL statements, which will not match anything in the database because it really is NULL in production.
        /// It shows as null before any db logic is handled, it is only upon logging or interfacing with the db that it is cast.
        /// </summary>
        public override int COURSEVERSION
        {
            get
            {
                return this.IsColumnNull(ColumnNames.COURSEVERSION) ? -1 : base.COURSEVERSION;
            }
            set
            {
                // Assigning -1 stores -1, which the getter cannot tell apart from null.
                base.COURSEVERSION = value;
            }
        }
	}
}
