/*
 * Load reads the overdue assets from AllAssetsFieldsView and the personnel email table from
 * Personnel, replacing both properties on each call. OverdueAsset is the plain record type for
 * each overdue item.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace AssetManager.BLL
{
    public class OverdueCheckoutReminderDataLoader : IOverdueCheckoutReminderDataLoader
    {
        public void Load()
        {
            OverdueAssets = new AllAssetsFieldsView().GetOverdueAssets();
            PersonnelEmail = new Personnel().GetPersonnelEmailHashTable();
        }

        public IList<OverdueAsset> OverdueAssets { get; set; }
        public Hashtable PersonnelEmail { get; set; }
    }

    public class OverdueAsset
    {
        public string AssetName { get; set; }
        public DateTime DueDate { get; set; }
        public string Custodian { get; set; }
        /// <summary>
        /// Key used to find the custodian's address in the personnel email table.
        /// </summary>
        public int CustodianPersonnelId { get; set; }
    }
}
