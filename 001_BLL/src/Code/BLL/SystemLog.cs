/*
 * Log entry rows that fill in their creation time and the machine and user names whenever a new
 * row is added, using Unknown if either name cannot be read.
 */
using System;
using TelreRo.Common.DAL;
using TelreRo;


namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///SystemLog
    ///
    ///This object represents the properties and methods of a 
    ///SystemLog.
	///<summary>
	[Serializable()]
    public class SystemLog : TelreRo.TrainingManager.DAL._SystemLog
    {
        public SystemLog ()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }

        public override void AddNew()
        {
            base.AddNew();
            // Runs after base.AddNew so the defaults land on the newly added row.
            this.setDefaultValues();
        }

        private void setDefaultValues()
        {
            // Local time, not UTC.
            this.CreatedDateTime = DateTime.Now;
            // Each environment lookup can throw, so each has its own fallback.
            try
            {
                this.MachineName = System.Environment.MachineName;
            }
            catch 
            {
                this.MachineName = "Unknown";
            }
            try
            {
                this.MachineUser = System.Environment.UserName;
            }
            catch
            {
                this.MachineUser = "Unknown";
            }
        }
    }
}
