/*
 * Loan agreement records bound to the application database connection. Save checks for write
 * access first, unless the caller passes false to the overload.
 */
namespace AssetManager.BLL
{
    public class LoanAgreements : AssetManager.DAL._LoanAgreements
    {
        public LoanAgreements()
        {
            base.ConnectionString =TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
        }

        public override void Save()
        {
            Save(true);
        }

        /// <summary>
        /// Passing false skips the read-only check and goes straight to the base save.
        /// </summary>
        public void Save(bool RequiresAuthorization)
        {
            if (RequiresAuthorization)
            {
                if (!DatabaseSecurity.CheckAuthorizationToModify())
                {
                    throw new AuthorizationFailedException("Cannot save Loan Agreement while logged in with read-only access.");
                }
            }

            base.Save();
        }

        public System.Data.DataRow DataRow => base.DataRow;
    }
}
