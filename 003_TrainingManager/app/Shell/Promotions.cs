/*
 * Supplies the promotions a PromotionsManager shows from time to time. Each Promotion names the
 * AppSettings property that remembers when it was last shown, gives its frequency and first-show
 * values, and holds a PromotionForm with its message. The factory hands over the settings as
 * SettingsBase together with the edition, and leaves out the Enterprise Edition promotion when the
 * edition is already Enterprise Edition.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.Common.Services.PromotionsService;

namespace TrainingManager.FactoryModels.Promotions
{
    /// <summary>The promotions PromotionsManager shows now and then, each remembered in its AppSettings date.</summary>
    public class PromotionsFactory : IPromotionsFactory
    {
        private readonly AppSettings settings;

        public PromotionsFactory(AppSettings settings, string appEdition)
        {
            this.settings = settings;
            ApplicationEdition = appEdition;
        }

        public string ApplicationEdition { get; set; }

        public SettingsBase ApplicationSettings => settings;

        /// <summary>
        /// An iterator, so every enumeration creates new Promotion objects and their forms.
        /// </summary>
        public IEnumerable<IPromotion> Promotions
        {
            get
            {
                // nameof keeps the key in step with the AppSettings property it names.
                yield return new Promotion("Asset Manager", nameof(AppSettings.LastAMPopUpShown), 60, 14,
                    "Track your organization's assets with Asset Manager, from the makers of Training Manager.");
                yield return new Promotion("Training Manager Web Edition", nameof(AppSettings.LastTMWebPopUpShown), 45, 7,
                    "Let your staff see their own training records in a web browser with Training Manager Web Edition.");
                // The exact string decides; PromotionsTest passes "Enterprise Edition", so it sees
                // only the first two.
                if (ApplicationEdition != "Enterprise Edition")
                    yield return new Promotion("Training Manager Enterprise Edition", nameof(AppSettings.LastEEPopUpShown), 30, 3,
                        "Share one Training Manager database among many users with the Enterprise Edition.");
            }
        }
    }

    public class Promotion : BasePromotion
    {
        public Promotion(string name, string appSettingsName, int frequency, int showFirstOnDay, string message)
        {
            Name = name;
            AppSettingsName = appSettingsName;
            Frequency = frequency;
            ShowFirstOnDay = showFirstOnDay;
            View = new PromotionForm(name, message);
        }
    }

    public class PromotionForm : KryptonForm, IPromotionForm
    {
        public PromotionForm(string name, string message)
        {
            Text = name;
            Size = new Size(420, 180);
            StartPosition = FormStartPosition.CenterScreen;
            // The label is added before the button, and docking is laid out from the last-added
            // control, so the button takes the bottom and the label fills the rest.
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, Padding = new Padding(12) });
            // The OK result closes the dialog when Close is clicked.
            Controls.Add(new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK });
        }

        /// <summary>Shows the promotion; an integration test (showHandler false) only records it.</summary>
        public void ShowPromotion(bool showHandler)
        {
            // When false, nothing is shown and the form stays hidden.
            if (showHandler)
                ShowDialog();
        }
    }
}
