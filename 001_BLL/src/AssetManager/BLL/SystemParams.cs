/*
 * Extends _SystemParams with write rules and database lookups on the shared TelreRo connection.
 * Save refuses read-only sessions with AuthorizationFailedException, and both save paths stamp
 * UpdatedDateTime before the base write. Two static helpers each create a throwaway instance, run
 * a scalar SQL call and cast its result to DateTime.
 */
#region Using directives

using System;
using System.Collections.Specialized;
using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
    public class SystemParams : AssetManager.DAL._SystemParams
    {
        public SystemParams()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
        }

        public override void Save()
        {

            if(!DatabaseSecurity.CheckAuthorizationToModify())
                throw new AuthorizationFailedException("Cannot save System Parameter record while logged in with read-only access");

            UpdatedDateTime = DateTime.Now; 
            base.Save();
        }

        /// <summary>This method allows saving when logged in with no authorization.
        ///  It will always save regardless of logged in user, so should only be called
        ///  when logging in with default admin account.</summary>
        public void SaveAsAdministrator()
        {
            UpdatedDateTime = DateTime.Now;
            base.Save();
        }

        public static DateTime GetDatabaseServerTime()
        {
            SystemParams sp = new SystemParams();

            // The scalar result is cast directly to DateTime, so any result that is not a DateTime
            // throws on the cast.
            DateTime serverTime = (DateTime)sp.LoadFromSqlScalar("PL_CURRENTTIMESTAMP");

            return serverTime;
        }

        public static DateTime GetDataChangeTime(AppDataChangeType dataChangeKey)
        {
            SystemParams sp = new SystemParams();

            ListDictionary parameters = new ListDictionary();

            parameters.Clear();
            // The enum's name is the key: AppDataChangeType.VendorRowsChanged passes
            // "VendorRowsChanged".
            parameters.Add("@in_parameterkey", dataChangeKey.ToString());
            DateTime dataTime = (DateTime)sp.LoadFromSqlScalar("PL_GETPARAMVALUEASTIMESTAMP", parameters);

            return dataTime;
        }
    }
}
