/*
 * Tells the user that the key bought on the given date does not cover this version and how many
 * more times the reminder can be skipped. Below the text it lays out three links, each opening its
 * URL in the default browser. Every link keeps its 25-pixel slot but is hidden when its URL is
 * null or empty, so gaps can remain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    public class UpdateLicenseKeyForm : TwoPanelFormBase
    {
        public UpdateLicenseKeyForm(int daysToSkip, int productId, DateTime oldKeyPurchaseDate, string purchaseUrl, string moreInformationUrl, string oldVersionsUrl)
        {
            Text = "Update License Key";
            ClientSize = new Size(460, 220);
            var info = new KryptonWrapLabel
            {
                AutoSize = false,
                Location = new Point(10, 10),
                Size = new Size(440, 80),
                Text = $"Your license key was purchased on {oldKeyPurchaseDate:d} and is not valid for this version of {Application.ProductName}. " +
                       $"Please purchase a license update. You can skip this reminder {daysToSkip} more times.",
            };
            panelMiddle.Controls.Add(info);
            int top = 95;
            foreach (var (text, url) in new[] { ("Purchase a license update", purchaseUrl), ("More information", moreInformationUrl), ("Download an older version", oldVersionsUrl) })
            {
                var link = new KryptonLinkLabel { Text = text, Location = new Point(10, top), Visible = !string.IsNullOrEmpty(url) };
                // Each foreach iteration has its own url variable, so every handler opens its own
                // link.
                link.LinkClicked += (s, e) => DefaultBrowser.Open(url);
                panelMiddle.Controls.Add(link);
                top += 25;
            }
            // Only the Close button is shown.
            buttonCancel.Visible = false;
            buttonOk.Text = "Close";
        }
    }
}
