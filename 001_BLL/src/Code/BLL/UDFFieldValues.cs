using System;
using TelreRo.Common.DAL;



namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///UDFFieldValues
    ///
    ///This object represents the properties and methods of a 
    ///UDFFieldValues.
	///<summary>
	[Serializable()]
    public class UDFFieldValues : TelreRo.TrainingManager.DAL._UDFFieldValues
    {
        /// <summary>
        /// Every instance binds to the shared TelreRo database connection string.
        /// </summary>
        public UDFFieldValues ()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }
    }
}
