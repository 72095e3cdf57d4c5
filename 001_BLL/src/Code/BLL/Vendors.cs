using System;
using TelreRo.Common.DAL;



namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///Vendors
    ///
    ///This object represents the properties and methods of a 
    ///Vendors.
	///<summary>
	[Serializable()]
    public class Vendors : TelreRo.TrainingManager.DAL._Vendors
    {
        /// <summary>
        /// Every instance binds to the shared TelreRo connection string.
        /// </summary>
        public Vendors ()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }
        
    }
}
