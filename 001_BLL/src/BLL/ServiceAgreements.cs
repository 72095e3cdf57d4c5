/*
 * Service agreements with trimmed descriptions and a Yes/No auto-numbering flag that assigns a
 * random number to records without an id. FormatBarcode turns that number into an SVC code.
 */
namespace AssetManager.BLL
{
    public class ServiceAgreements : AssetManager.DAL._ServiceAgreements
    {
        public ServiceAgreements()
        {
            base.ConnectionString =TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
        }

        public override string? Description
        {
            get
            {
                return base.Description.Trim();
            }

            set
            {
                base.Description = value;
            }
        }

        public bool AutoBarcode
        {
            get
            {
                // An empty stored flag counts as on.
                if (base.AutoBarcode == "Yes" || string.IsNullOrEmpty(base.AutoBarcode))
                {
                    return true;
                }

                return false;
            }

            set
            {
                if (value)
                {
                    base.AutoBarcode = "Yes";
                    // Only records without a ServiceAgreementID get a random number from 0 to
                    // 9999998, which has at most seven digits.
                    if (string.IsNullOrEmpty(this.s_ServiceAgreementID))
                    {
                        this.ServiceAgreementNumber = new System.Random().Next(9999999).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    base.AutoBarcode = "No";
                }
            }
        }

        public void FormatBarcode()
        {
            // Number 1234 becomes "SVC0001234"; the length limit stops an already formatted
            // ten-character number from being prefixed again.
            if (this.AutoBarcode && this.ServiceAgreementNumber.Length <= 7)
            {
                this.ServiceAgreementNumber = "SVC" + this.ServiceAgreementNumber.PadLeft(7, '0');
            }
        }

        public override void AddNew()
        {
            base.AddNew();

            // New agreements get both timestamps set to the current local time.
            DateCreated = System.DateTime.Now;
            DateUpdated = System.DateTime.Now;
        }
    }
}
