using System;
using TelreRo.Common.DAL;



namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///TranscriptTrainerView
    ///
    ///This object represents the properties and methods of a 
    ///TranscriptTrainerView.
	///<summary>
	[Serializable()]
    public class TranscriptTrainerView : TelreRo.TrainingManager.DAL._TRANSCRIPTTRAINERVIEW
    {
        /// <summary>
        /// Every instance binds to the shared TelreRo database connection string.
        /// </summary>
        public TranscriptTrainerView()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }
    }
}
