using System;
using TelreRo.Common.DAL;



namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///UserGrids
    ///
    ///This object represents the properties and methods of a 
    ///UserGrids.
	///<summary>
	[Serializable()]
    public class UserGrids : TelreRo.TrainingManager.DAL._UserGrids
    {
        /// <summary>
        /// Every instance binds to the shared TelreRo connection string.
        /// </summary>
        public UserGrids()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }
    }
}
