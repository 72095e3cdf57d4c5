using DAL;
using DAL.DbObj;
using MyGeneration.dOOdads;
using System.Collections;
using System.Numerics;

namespace BLL
{
    public static partial class KeyData
    {
        public static Hashtable EncryptedKeyDates { get; set; }

        static KeyData()
        {
            EncryptedKeyDates = new Hashtable();

            LoadData();
        }

    }
}
