/*
 * Pairs a parameterless Load with two settable results: a list of overdue assets and a personnel
 * email Hashtable.
 */
using System.Collections.Generic;
using System.Collections;

namespace AssetManager.BLL
{
    public interface IOverdueCheckoutReminderDataLoader
    {
        void Load();
        IList<OverdueAsset> OverdueAssets { get; set; }
        Hashtable PersonnelEmail { get; set; }
    }
}
