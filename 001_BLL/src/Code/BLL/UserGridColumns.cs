using System;
using TelreRo.Common.DAL;



namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///UserGridColumns
    ///
    ///This object represents the properties and methods of a 
    ///UserGridColumns.
	///<summary>
	[Serializable()]
    public class UserGridColumns : TelreRo.TrainingManager.DAL._UserGridColumns
    {
        /// <summary>
        /// Every instance binds to the shared TelreRo database connection string.
        /// </summary>
        public UserGridColumns ()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }

     }
}
