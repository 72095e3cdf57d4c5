using System;
using TelreRo.Common.DAL;



namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///UserGridColumnFieldsView
    ///
    ///This object represents the properties and methods of a 
    ///UserGridColumnFieldsView.
	///<summary>
	[Serializable()]
    public class UserGridColumnFieldsView : TelreRo.TrainingManager.DAL._USERGRIDCOLUMNFIELDSVIEW
    {
        /// <summary>
        /// Every instance binds to the shared TelreRo database connection string.
        /// </summary>
        public UserGridColumnFieldsView ()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }
    }
}
