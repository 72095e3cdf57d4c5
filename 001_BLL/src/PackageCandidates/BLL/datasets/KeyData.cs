/*
 * Keeps a shared static Hashtable from encrypted key values to dates; addKeyDate keeps the first
 * date for a value and needs the table assigned.
 */
namespace BLL
{
    using System.Collections;
    using KZCommon.v3.Security;

    public static partial class KeyData
    {
        public static Hashtable EncryptedKeyDates { get; set; }

        private static void addKeyDate(string encryptedKeyValue, DateTime keyDate)
        {
            if (!EncryptedKeyDates.ContainsKey(encryptedKeyValue))
            {
                EncryptedKeyDates.Add(encryptedKeyValue, keyDate);
            }
        }
    }
}
