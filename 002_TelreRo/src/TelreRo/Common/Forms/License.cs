using System;

namespace TelreRo.Common
{
    public enum LicenseType { Trial, Full }

    // The maker's key check is not rebuilt: no key is valid, every licence is a trial.
    public class License
    {
        private string keyValue;

        public License(string keyValue, int productId)
        {
            ProductId = productId;
            KeyValue = keyValue;
        }

        public int ProductId { get; }
        public LicenseType Type => LicenseType.Trial;
        public bool IsCurrent => true; // a trial has no old key to renew
        public DateTime OldKeyPurchaseDate => DateTime.MinValue;

        public string KeyValue
        {
            get => keyValue;
            set
            {
                if (!string.IsNullOrEmpty(value)) ulong.Parse(value);
                keyValue = value;
            }
        }
    }
}
