/*
 * Gathers overdue checkouts and personnel email addresses through an injected loader and turns
 * them into one reminder email. Load must run before OverDueCheckoutReminderMessage is read,
 * because the property hands the loaded lists straight to OverdueCheckoutMessageBuilder. Each read
 * of the property builds a new message from whatever Load last stored.
 */
using System.Collections;
using System.Collections.Generic;
using TelreRo.Common.Services.EmailClientService;

namespace AssetManager.BLL
{
    public class OverdueCheckOutReminder
    {
        private readonly IOverdueCheckoutReminderDataLoader _dataLoader;

        public OverdueCheckOutReminder(IOverdueCheckoutReminderDataLoader dataLoader)
        {
            _dataLoader = dataLoader;
        }

        public Hashtable PersonnelEmails { get; private set; }

        public IList<OverdueAsset> OverdueAssets { get; private set; }

        public EmailClientMessage OverDueCheckoutReminderMessage => new OverdueCheckoutMessageBuilder(OverdueAssets, PersonnelEmails).GetOverdueCheckoutMessage();

        public void Load()
        {
            _dataLoader.Load();
            OverdueAssets = _dataLoader.OverdueAssets;
            PersonnelEmails = _dataLoader.PersonnelEmail;
        }
    }
}
