/*
 * Information dialog showing the installed product name, version and the given product id. It has
 * a link that opens the vendor website in the default browser and a button that raises
 * BackupClicked for the owner to handle. Only a Close button is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    public class CheckForUpdatesForm : TwoPanelFormBase
    {
        public event EventHandler BackupClicked;

        public CheckForUpdatesForm(int productId)
        {
            Text = "Check for Updates";
            ClientSize = new Size(460, 200);
            var info = new KryptonWrapLabel
            {
                AutoSize = false,
                Location = new Point(10, 10),
                Size = new Size(440, 80),
                Text = $"{Application.ProductName} version {Application.ProductVersion} (product {productId}) is installed." + System.Environment.NewLine +
                       "Newer versions can be downloaded from the vendor's website. Back up your database before installing an update.",
            };
            var website = new KryptonLinkLabel { Text = "www.software-vendor.example", Location = new Point(10, 95) };
            var backup = new KryptonButton { Text = "Backup Database...", Location = new Point(10, 120), Size = new Size(150, 25) };
            website.LinkClicked += (s, e) => DefaultBrowser.Open("https://www.software-vendor.example");
            // The form performs no backup itself: the button does nothing unless a handler is
            // subscribed to BackupClicked.
            backup.Click += (s, e) => BackupClicked?.Invoke(this, EventArgs.Empty);
            panelMiddle.Controls.AddRange(new Control[] { info, website, backup });
            buttonCancel.Visible = false;
            buttonOk.Text = "Close";
            AddHelpButton();
        }
    }
}
