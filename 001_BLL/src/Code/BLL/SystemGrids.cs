using System;
using TelreRo.Common.DAL;



namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///SystemGrids
    ///
    ///This object represents the properties and methods of a 
    ///SystemGrids.
	///<summary>
	[Serializable()]
    public class SystemGrids : TelreRo.TrainingManager.DAL._SystemGrids
    {
        /// <summary>
        /// Every instance binds to the shared TelreRo connection string.
        /// </summary>
        public SystemGrids ()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }
    }
}
