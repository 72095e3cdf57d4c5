namespace BLL
{
    public static partial class KeyData
    {
        /// <summary>Reading key dates needs the maker's key decryption, which is not rebuilt: no key date is known, so
        /// the cache stays empty (no key is ever valid here).</summary>
        private static void LoadData()
        {
        }
    }
}
