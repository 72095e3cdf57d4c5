/*
 * Shows a license-key dialog for one product id, validates the typed key as it changes, and saves
 * it through LicenseManager. The constructor only sets the product id, the optional help links and
 * an empty License; the Load handler fills the header, builds the product-name table and hides any
 * link row whose URL is null or empty. Each text change writes the text into lic and enables the
 * button only when lic reports a Full license. Otherwise the key is also tried against the other
 * product ids to warn about a key for another edition. The button's caption doubles as its mode:
 * "Change Key" unlocks the box, any other caption saves lic and closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    public class LicenseForm : KZFormBase
    {
        /// <summary>
        /// Created with an empty key for ProductID; every keystroke reassigns its KeyValue, and
        /// this same object is what the button saves.
        /// </summary>
        private License lic;
        private string purchaselink;
        private string cantfindkeylink;
        private string cantenterkeylink;
        private int productid;
        /// <summary>
        /// Product id to display name, filled on Load; checkAlternateProductKey reads it, so it is
        /// null until the form has loaded.
        /// </summary>
        private Hashtable productNames;
        private IContainer components;
        private Krypton.Toolkit.KryptonManager kryptonManager;
        private Krypton.Toolkit.KryptonPanel kryptonPanel;
        private PictureBox pictureBox1;
        private TextBox textBoxLicenseKey;
        private Krypton.Toolkit.KryptonButton buttonEnterLicenseKey;
        private Krypton.Toolkit.KryptonLabel labelKeyInstructions;
        private Krypton.Toolkit.KryptonLabel labelCantEnterKey;
        private Krypton.Toolkit.KryptonLinkLabel linkLabelPurchase;
        private Krypton.Toolkit.KryptonLabel labelPurchase;
        private Krypton.Toolkit.KryptonLinkLabel linkLabelKeyHelp;
        private Controls.KZLabel labelHeader;
        private Krypton.Toolkit.KryptonLinkLabel linkLabelCantFindKey;
        private Krypton.Toolkit.KryptonLabel labelCantFindKey;

        public LicenseForm(int productId, string purchaseLink, string cantFindKeyLink, string cantEnterKeyLink)
        {
            InitializeComponent();

            this.ProductID = productId;
            this.PurchaseLink = purchaseLink;
            this.CantEnterKeyLink = cantEnterKeyLink;
            this.CantFindKeyLink = cantFindKeyLink;
            lic = new License(string.Empty, this.ProductID);
        }

        /// <summary>
        /// Leaves all three link fields null, so on Load every purchase and help row is hidden.
        /// </summary>
        public LicenseForm(int productId)
        {
            InitializeComponent();
            this.ProductID = productId;
            lic = new License(string.Empty, this.ProductID);
        }


        /// <summary>
        /// Runs from the Load event, after the constructor has set ProductID and the links.
        /// </summary>
        private void initializeLicenseKeyFormProperties()
        {
            labelHeader.Text = AboutForm.AssemblyTitle;
            initializeProductNames();
            this.labelPurchase.Visible = !string.IsNullOrEmpty(PurchaseLink);
            this.linkLabelPurchase.Visible = !string.IsNullOrEmpty(PurchaseLink);
            this.labelCantEnterKey.Visible = !string.IsNullOrEmpty(CantEnterKeyLink);
            this.linkLabelKeyHelp.Visible = !string.IsNullOrEmpty(CantEnterKeyLink);
            this.labelCantFindKey.Visible = !string.IsNullOrEmpty(CantFindKeyLink);
            this.linkLabelCantFindKey.Visible = !string.IsNullOrEmpty(CantFindKeyLink);
            // disable key entry if license is known
            if (LicenseManager.CurrentLicense.Type == LicenseType.Full)
            {
                // Setting Text raises TextChanged, so checkLicenseKey runs here and may set the
                // caption to "Ok"; the lines below must follow to put the read-only "Change Key"
                // state back.
                this.textBoxLicenseKey.Text = LicenseManager.CurrentLicense.KeyValue;
                this.textBoxLicenseKey.Enabled = false;
                this.buttonEnterLicenseKey.Enabled = true;
                this.buttonEnterLicenseKey.Text = "Change Key";
                this.labelKeyInstructions.Text = "License Key";
            }
        }

        private void checkLicenseKey()
        {
            try
            {
                // The assignment happens before the Type check, so lic always carries the latest
                // text, including partial keys.
                lic.KeyValue = this.textBoxLicenseKey.Text;
                // Enable the Enter Key button only is a full of the correct edition key is entered
                if (lic.Type != LicenseType.Full)
                {
                    buttonEnterLicenseKey.Enabled = false;
                    buttonEnterLicenseKey.Text = "Enter License Key";
                    // Only a key that is not Full for this product is tested against the other
                    // editions.
                    checkAlternateProductKey();
                }
                else
                {
                    buttonEnterLicenseKey.Enabled = true;
                    buttonEnterLicenseKey.Text = "Ok";
                }
            }
            catch (FormatException exception)
            {
                MessageBoxInformation.Show("The license key does not appear to be a valid number. It should be a 9 digit number. Technical information: " + exception.Message, "Invalid license key");
                if (this.textBoxLicenseKey.Text.Length > 0) // remove last character entered, it is not a number!
                {
                    // Assigning Text raises TextChanged again, so the shortened text is re-checked
                    // at once; the caret is then moved to the end so typing continues there.
                    this.textBoxLicenseKey.Text = this.textBoxLicenseKey.Text.Substring(0, this.textBoxLicenseKey.Text.Length - 1);
                    this.textBoxLicenseKey.SelectionStart = this.textBoxLicenseKey.Text.Length;
                }
            }
        }

        private void checkAlternateProductKey()
        {
            // Keys shorter than 9 characters are skipped, so no warning appears while a key is
            // still being typed.
            if (textBoxLicenseKey.Text.Length < 9)
            {
                return;
            }
            try
            {
                // Loops over every id in the table, including this form's own id, and may show one
                // dialog per matching id.
                foreach (int otherProductId in productNames.Keys)
                {
                    License switchKeyCheckLicense = new License(textBoxLicenseKey.Text, otherProductId);
                    // Needs both a Full result for that id and key text that begins with the id's
                    // digits, e.g. a key starting with "7" can only match id 7, "Vehicle Manager
                    // Professional Edition".
                    if (switchKeyCheckLicense.Type == LicenseType.Full &&
                        lic.KeyValue.StartsWith(otherProductId.ToString()))
                    {
                        WrongKeyMessage wrongKeyMessage = new WrongKeyMessage();
                        wrongKeyMessage.LicensedSoftwareName = productNames[otherProductId].ToString();
                        // If ProductID is not a key in the table the indexer returns null and
                        // ToString throws; the empty catch below then ends the loop silently.
                        wrongKeyMessage.InstalledSoftwareName = productNames[this.productid].ToString();
                        wrongKeyMessage.ShowDialog();
                    }
                }
            }
            catch { }
        }

        private void initializeProductNames()
        {
            // A fresh table on each Load, so the Clear call has nothing to remove.
            productNames = new Hashtable();
            productNames.Clear();
            productNames.Add(1, "Home Manager");
            productNames.Add(6, "Vehicle Manager Home Edition");
            productNames.Add(7, "Vehicle Manager Professional Edition");
            productNames.Add(8, "Vehicle Manager Fleet Edition");
            productNames.Add(9, "Vehicle Manager Fleet Network Edition");
            productNames.Add(10, "Asset Manager Standard Edition");
            productNames.Add(11, "Asset Manager Enterprise Edition");
            productNames.Add(12, "Training Manager Standard Edition");
            productNames.Add(13, "Training Manager Enterprise Edition");
            productNames.Add(14, "Maintenance Manager Standard Edition");
            productNames.Add(15, "Maintenance Manager Enterprise Edition");
        }


        private void textBoxLicenseKey_TextChanged(object sender, EventArgs e)
        {
            checkLicenseKey();
        }

        private void buttonEnterLicenseKey_Click(object sender, EventArgs e)
        {
            // Persist the new license key
            if (buttonEnterLicenseKey.Text == "Change Key")
            {
                // Unlocks the box while the button stays enabled with "Ok"; clicking again saves
                // the key loaded at startup unless the text is changed.
                this.textBoxLicenseKey.Enabled = true;
                buttonEnterLicenseKey.Text = "Ok";
            }
            else
            {
                // Saves lic as it stands, which the enabled state limits to a Full key for this
                // product or the key shown on Load.
                LicenseManager.SaveLicense(lic);
                this.Close();
            }
        }

        private void linkLabelPurchase_LinkClicked(object sender, EventArgs e)
        {
            Common.DefaultBrowser.Open(PurchaseLink);
        }

        private void linkLabelKeyHelp_LinkClicked(object sender, EventArgs e)
        {
            Common.DefaultBrowser.Open(CantEnterKeyLink);
        }

        private void linkLabelLostKey_LinkClicked(object sender, EventArgs e)
        {
            Common.DefaultBrowser.Open(CantFindKeyLink);
        }

        private void textBoxLicenseKey_KeyUp(object sender, KeyEventArgs e)
        {
            // press enter to accept
            if (e.KeyCode == Keys.Enter && this.buttonEnterLicenseKey.Enabled == true)
            {
                // The click handler ignores its arguments, so passing null is enough to save or
                // unlock exactly as a mouse click would.
                buttonEnterLicenseKey_Click(null, null);
            }
        }

        public int ProductID
        {
            get
            {
                return productid;
            }
            set
            {
                productid = value;
            }
        }

        public string CantFindKeyLink
        {
            get
            {
                return cantfindkeylink;
            }
            set
            {
                cantfindkeylink = value;
            }
        }

        public string CantEnterKeyLink
        {
            get
            {
                return cantenterkeylink;
            }
            set
            {
                cantenterkeylink = value;
            }
        }

        public string PurchaseLink
        {
            get
            {
                return purchaselink;
            }
            set
            {
                purchaselink = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the KryptonManager created in InitializeComponent, so disposing it
            // releases that manager too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form initalizeComponents

        /// <summary>
        /// Hooked to Load in InitializeComponent; controls exist by then, so their text and
        /// visibility can be set.
        /// </summary>
        private void LicenseForm_Load(object sender, EventArgs e)
        {
            this.initializeLicenseKeyFormProperties();
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.kryptonManager = new Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new Krypton.Toolkit.KryptonPanel();
            this.linkLabelCantFindKey = new Krypton.Toolkit.KryptonLinkLabel();
            this.labelCantFindKey = new Krypton.Toolkit.KryptonLabel();
            this.labelHeader = new TelreRo.Common.Forms.Controls.KZLabel();
            this.linkLabelKeyHelp = new Krypton.Toolkit.KryptonLinkLabel();
            this.labelCantEnterKey = new Krypton.Toolkit.KryptonLabel();
            this.linkLabelPurchase = new Krypton.Toolkit.KryptonLinkLabel();
            this.labelPurchase = new Krypton.Toolkit.KryptonLabel();
            this.pictureBox1 = new PictureBox();
            this.textBoxLicenseKey = new TextBox();
            this.buttonEnterLicenseKey = new Krypton.Toolkit.KryptonButton();
            this.labelKeyInstructions = new Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.linkLabelCantFindKey);
            this.kryptonPanel.Controls.Add(this.labelCantFindKey);
            this.kryptonPanel.Controls.Add(this.labelHeader);
            this.kryptonPanel.Controls.Add(this.linkLabelKeyHelp);
            this.kryptonPanel.Controls.Add(this.labelCantEnterKey);
            this.kryptonPanel.Controls.Add(this.linkLabelPurchase);
            this.kryptonPanel.Controls.Add(this.labelPurchase);
            this.kryptonPanel.Controls.Add(this.pictureBox1);
            this.kryptonPanel.Controls.Add(this.textBoxLicenseKey);
            this.kryptonPanel.Controls.Add(this.buttonEnterLicenseKey);
            this.kryptonPanel.Controls.Add(this.labelKeyInstructions);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(399, 218);
            this.kryptonPanel.TabIndex = 0;
            // 
            // linkLabelCantFindKey
            // 
            this.linkLabelCantFindKey.Location = new System.Drawing.Point(235, 184);
            this.linkLabelCantFindKey.Name = "linkLabelCantFindKey";
            this.linkLabelCantFindKey.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Silver;
            this.linkLabelCantFindKey.Size = new System.Drawing.Size(114, 18);
            this.linkLabelCantFindKey.StateCommon.LongText.Color1 = System.Drawing.Color.Blue;
            this.linkLabelCantFindKey.StateCommon.LongText.Color2 = System.Drawing.Color.Blue;
            this.linkLabelCantFindKey.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.linkLabelCantFindKey.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.linkLabelCantFindKey.TabIndex = 10;
            this.linkLabelCantFindKey.Values.Text = "Click here for help";
            this.linkLabelCantFindKey.LinkClicked += new System.EventHandler(this.linkLabelLostKey_LinkClicked);
            // 
            // labelCantFindKey
            // 
            this.labelCantFindKey.Location = new System.Drawing.Point(81, 186);
            this.labelCantFindKey.Name = "labelCantFindKey";
            this.labelCantFindKey.Size = new System.Drawing.Size(148, 16);
            this.labelCantFindKey.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelCantFindKey.TabIndex = 9;
            this.labelCantFindKey.Values.Text = "Can't find your license key?";
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelHeader.Location = new System.Drawing.Point(71, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(316, 68);
            this.labelHeader.TabIndex = 8;
            this.labelHeader.Text = "Application";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHeader.UseAlternateForeColor = false;
            // 
            // linkLabelKeyHelp
            // 
            this.linkLabelKeyHelp.Location = new System.Drawing.Point(235, 160);
            this.linkLabelKeyHelp.Name = "linkLabelKeyHelp";
            this.linkLabelKeyHelp.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Silver;
            this.linkLabelKeyHelp.Size = new System.Drawing.Size(114, 18);
            this.linkLabelKeyHelp.StateCommon.LongText.Color1 = System.Drawing.Color.Blue;
            this.linkLabelKeyHelp.StateCommon.LongText.Color2 = System.Drawing.Color.Blue;
            this.linkLabelKeyHelp.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.linkLabelKeyHelp.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.linkLabelKeyHelp.TabIndex = 7;
            this.linkLabelKeyHelp.Values.Text = "Click here for help";
            this.linkLabelKeyHelp.LinkClicked += new System.EventHandler(this.linkLabelKeyHelp_LinkClicked);
            // 
            // labelCantEnterKey
            // 
            this.labelCantEnterKey.Location = new System.Drawing.Point(74, 162);
            this.labelCantEnterKey.Name = "labelCantEnterKey";
            this.labelCantEnterKey.Size = new System.Drawing.Size(155, 16);
            this.labelCantEnterKey.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelCantEnterKey.TabIndex = 6;
            this.labelCantEnterKey.Values.Text = "Can't enter your license key?";
            // 
            // linkLabelPurchase
            // 
            this.linkLabelPurchase.Location = new System.Drawing.Point(235, 138);
            this.linkLabelPurchase.Name = "linkLabelPurchase";
            this.linkLabelPurchase.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Silver;
            this.linkLabelPurchase.Size = new System.Drawing.Size(106, 18);
            this.linkLabelPurchase.StateCommon.LongText.Color1 = System.Drawing.Color.Blue;
            this.linkLabelPurchase.StateCommon.LongText.Color2 = System.Drawing.Color.Blue;
            this.linkLabelPurchase.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.linkLabelPurchase.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.linkLabelPurchase.TabIndex = 5;
            this.linkLabelPurchase.Values.Text = "Click here to buy";
            this.linkLabelPurchase.LinkClicked += new System.EventHandler(this.linkLabelPurchase_LinkClicked);
            // 
            // labelPurchase
            // 
            this.labelPurchase.Location = new System.Drawing.Point(91, 140);
            this.labelPurchase.Name = "labelPurchase";
            this.labelPurchase.Size = new System.Drawing.Size(138, 16);
            this.labelPurchase.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelPurchase.TabIndex = 4;
            this.labelPurchase.Values.Text = "Don't have a license key?";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::TelreRo.Common.Properties.Resources.password;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 55);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // textBoxLicenseKey
            // 
            this.textBoxLicenseKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxLicenseKey.Location = new System.Drawing.Point(75, 93);
            this.textBoxLicenseKey.Name = "textBoxLicenseKey";
            this.textBoxLicenseKey.Size = new System.Drawing.Size(154, 22);
            this.textBoxLicenseKey.TabIndex = 0;
            this.textBoxLicenseKey.TextChanged += new System.EventHandler(this.textBoxLicenseKey_TextChanged);
            this.textBoxLicenseKey.KeyUp += new KeyEventHandler(this.textBoxLicenseKey_KeyUp);
            // 
            // buttonEnterLicenseKey
            // 
            this.buttonEnterLicenseKey.AutoSize = true;
            this.buttonEnterLicenseKey.Enabled = false;
            this.buttonEnterLicenseKey.Location = new System.Drawing.Point(235, 92);
            this.buttonEnterLicenseKey.Name = "buttonEnterLicenseKey";
            this.buttonEnterLicenseKey.Size = new System.Drawing.Size(111, 23);
            this.buttonEnterLicenseKey.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonEnterLicenseKey.TabIndex = 1;
            this.buttonEnterLicenseKey.Values.Text = "Enter license key";
            this.buttonEnterLicenseKey.Click += new System.EventHandler(this.buttonEnterLicenseKey_Click);
            // 
            // labelKeyInstructions
            // 
            this.labelKeyInstructions.Location = new System.Drawing.Point(74, 71);
            this.labelKeyInstructions.Name = "labelKeyInstructions";
            this.labelKeyInstructions.Size = new System.Drawing.Size(157, 16);
            this.labelKeyInstructions.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelKeyInstructions.TabIndex = 0;
            this.labelKeyInstructions.Values.Text = "Enter your license key below:";
            // 
            // LicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 218);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License Key";
            this.Load += new System.EventHandler(this.LicenseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
