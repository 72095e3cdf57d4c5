/*
 * Builds a single reminder email from a list of overdue assets and a table mapping personnel ids
 * to email addresses. Every custodian with a usable address becomes a recipient, and the body
 * lists all overdue assets for all custodians.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using TelreRo.Common.Services.EmailClientService;

namespace AssetManager.BLL
{
    public class OverdueCheckoutMessageBuilder
    {
        private readonly IList<OverdueAsset> _overdueAssets;
        private readonly Hashtable _personnelEmail;

        public OverdueCheckoutMessageBuilder(IList<OverdueAsset> overdueAssets,
            Hashtable personnelEmail)
        {
            _personnelEmail = personnelEmail;
            _overdueAssets = overdueAssets;
        }

        public EmailClientMessage GetOverdueCheckoutMessage()
        {
            return SetEmailProperties(new EmailClientMessage());
        }

        private EmailClientMessage SetEmailProperties(EmailClientMessage message)
        {
            // Only a repeat of the previous asset's custodian is skipped. Ids 4, 4, 7, 4 add
            // emails for 4, 7 and then 4 again, so one address per custodian needs the list
            // grouped by custodian.
            var previousId = -1;
            // An empty list returns a message with no recipients, body or subject.
            if (_overdueAssets.Count > 0)
            {
                foreach (var overdueAsset in _overdueAssets)
                {
                    if (overdueAsset.CustodianPersonnelId == previousId)
                    {
                        continue;
                    }

                    previousId = overdueAsset.CustodianPersonnelId;
                    var email = GetPersonnelEmail(overdueAsset.CustodianPersonnelId);

                    // Ids missing from the table, and null or blank addresses, add no recipient.
                    if (!string.IsNullOrWhiteSpace(email))
                    {
                        message.EmailTo.Add(email);
                    }
                }

                message.EmailBody = GetEmailBody();
                message.EmailSubject = GetEmailSubject();
            }

            return message;
        }

        private string GetPersonnelEmail(int personnelId)
        {
            return _personnelEmail.ContainsKey(personnelId) ? _personnelEmail[personnelId]?.ToString() : string.Empty;
        }

        private string GetEmailBody()
        {
            var tmpEmail = "This is a reminder that you have an item checked out which is currently overdue or due today:" +
                        Environment.NewLine + Environment.NewLine;

            foreach (var overdueAsset in _overdueAssets)
            {
                string emailAssetLine;
                string strDueDate;

                // The time of day is dropped, and the date is printed in the current culture's
                // short format.
                var DateDue = Convert.ToDateTime(overdueAsset.DueDate, CultureInfo.InvariantCulture).Date;
                strDueDate = DateDue.ToShortDateString();

                var strPersonnelName = overdueAsset.Custodian;

                var strAssetName = overdueAsset.AssetName;
                // Each asset adds one line of the form custodian, colon, tab, asset name and
                // "(DUE: date)", followed by a newline.
                emailAssetLine = strPersonnelName + ":\t" + strAssetName + " (DUE: " + strDueDate + ")" + Environment.NewLine;

                tmpEmail += emailAssetLine;

            }

            return tmpEmail;
        }

        private string GetEmailSubject()
        {
            return "Check Out Reminder";
        }
    }
}
