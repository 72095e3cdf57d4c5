/*
 * Holds one process-wide hashtable of encrypted key dates, created and loaded once before KeyData
 * is first used.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using MyGeneration.dOOdads;
using System.Security.Cryptography;

namespace TelreRo.TrainingManager.BLL
{
    public static partial class KeyData
    {
        private static System.Collections.Hashtable encryptedKeyDates;

        static KeyData()
        {
            encryptedKeyDates = new System.Collections.Hashtable();
            // Runs after the assignment above, so loadData works on an existing, empty table.
            loadData();
        }

        public static System.Collections.Hashtable EncryptedKeyDates
        {
            get
            {
                return encryptedKeyDates;
            }

            set
            {
                // Swaps the shared table for all callers; null is stored as given.
                encryptedKeyDates = value;
            }
        }
    }
}
