/*
 * Creates a shared hashtable of encrypted key dates, then calls LoadData once on first use.
 */
using MyGeneration.dOOdads;
using System.Collections;

namespace BLL
{
    public static partial class KeyData
    {
        public static Hashtable EncryptedKeyDates { get; set; }

        static KeyData()
        {
            EncryptedKeyDates = new Hashtable();

            // Runs after the table is assigned, so LoadData sees a non-null table.
            LoadData();
        }

    }
}
