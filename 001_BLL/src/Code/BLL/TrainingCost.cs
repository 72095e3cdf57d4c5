using System;
using TelreRo.Common.DAL;



namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///TrainingCost
    ///
    ///This object represents the properties and methods of a 
    ///TrainingCost.
	///<summary>
	[Serializable()]
    public class TrainingCost : TelreRo.TrainingManager.DAL._TRAININGCOST
    {
        /// <summary>
        /// Every instance binds to the shared TelreRo database connection string.
        /// </summary>
        public TrainingCost()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }
    }
}
