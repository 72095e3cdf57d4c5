/*
 * Extends _SystemLog so that each row created through AddNew is stamped with the local time,
 * machine name and user name before the caller sets other values.
 */
#region Using directives

using System;
using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class SystemLog : AssetManager.DAL._SystemLog
	{
        public SystemLog()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;;
        }

        public override void AddNew()
        {
            base.AddNew();
            SetDefaultValues();
        }

        private void SetDefaultValues()
        {
            CreatedDateTime = DateTime.Now;

            // If an Environment lookup throws, the value falls back to "Unknown", so a failed
            // lookup does not stop AddNew.
            try
            {
                MachineName = System.Environment.MachineName;
            }
            catch
            {
                MachineName = "Unknown";
            }

            try
            {
                MachineUser = System.Environment.UserName;
            }
            catch
            {
                MachineUser = "Unknown";
            }
        }
    
	}
}
