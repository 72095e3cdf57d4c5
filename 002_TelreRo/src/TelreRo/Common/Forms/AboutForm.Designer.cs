namespace TelreRo.Common.Forms
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.kryptonPanel1 = new Krypton.Toolkit.KryptonPanel();
            this.textBoxDescription = new Krypton.Toolkit.KryptonTextBox();
            this.pictureBoxHeader = new System.Windows.Forms.PictureBox();
            this.kryptonPanel2 = new Krypton.Toolkit.KryptonPanel();
            this.kryptonLinkLabelLocalDataFolder = new Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonLinkLabelConfigFileFolder = new Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonLinkLabelWebsite = new Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonButtonSystemInformation = new Krypton.Toolkit.KryptonButton();
            this.kryptonButtonExport = new Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(89, 16);
            this.buttonOk.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.buttonOk.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(8, 16);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(8);
            this.buttonCancel.Values.Text = "Cancel";
            this.buttonCancel.Visible = false;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.kryptonButtonExport);
            this.panelMiddle.Controls.Add(this.kryptonButtonSystemInformation);
            this.panelMiddle.Controls.Add(this.kryptonLinkLabelWebsite);
            this.panelMiddle.Controls.Add(this.kryptonLinkLabelConfigFileFolder);
            this.panelMiddle.Controls.Add(this.kryptonLinkLabelLocalDataFolder);
            this.panelMiddle.Controls.Add(this.textBoxDescription);
            this.panelMiddle.Controls.Add(this.kryptonPanel2);
            this.panelMiddle.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.panelMiddle.Size = new System.Drawing.Size(536, 294);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 294);
            this.panelBottom.Size = new System.Drawing.Size(536, 58);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = Krypton.Toolkit.PaletteBackStyle.TabOneNote;
            this.kryptonPanel1.Size = new System.Drawing.Size(536, 294);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescription.Location = new System.Drawing.Point(7, 106);
            this.textBoxDescription.Margin = new System.Windows.Forms.Padding(7, 3, 4, 3);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDescription.Size = new System.Drawing.Size(342, 181);
            this.textBoxDescription.TabIndex = 23;
            this.textBoxDescription.TabStop = false;
            this.textBoxDescription.Text = "Description";
            // 
            // pictureBoxHeader
            // 
            this.pictureBoxHeader.BackColor = System.Drawing.Color.White;
            this.pictureBoxHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxHeader.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxHeader.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBoxHeader.Name = "pictureBoxHeader";
            this.pictureBoxHeader.Padding = new System.Windows.Forms.Padding(6);
            this.pictureBoxHeader.Size = new System.Drawing.Size(516, 79);
            this.pictureBoxHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxHeader.TabIndex = 1;
            this.pictureBoxHeader.TabStop = false;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.pictureBoxHeader);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Padding = new System.Windows.Forms.Padding(10);
            this.kryptonPanel2.PanelBackStyle = Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.kryptonPanel2.Size = new System.Drawing.Size(536, 99);
            this.kryptonPanel2.StateNormal.Color1 = System.Drawing.Color.White;
            this.kryptonPanel2.StateNormal.Color2 = System.Drawing.Color.White;
            this.kryptonPanel2.TabIndex = 2;
            // 
            // kryptonLinkLabelLocalDataFolder
            // 
            this.kryptonLinkLabelLocalDataFolder.Location = new System.Drawing.Point(356, 240);
            this.kryptonLinkLabelLocalDataFolder.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kryptonLinkLabelLocalDataFolder.Name = "kryptonLinkLabelLocalDataFolder";
            this.kryptonLinkLabelLocalDataFolder.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLinkLabelLocalDataFolder.Size = new System.Drawing.Size(138, 20);
            this.kryptonLinkLabelLocalDataFolder.StateCommon.LongText.Color1 = System.Drawing.Color.Blue;
            this.kryptonLinkLabelLocalDataFolder.StateCommon.LongText.Color2 = System.Drawing.Color.Blue;
            this.kryptonLinkLabelLocalDataFolder.StateCommon.ShortText.Color1 = System.Drawing.Color.Blue;
            this.kryptonLinkLabelLocalDataFolder.StateCommon.ShortText.Color2 = System.Drawing.Color.Blue;
            this.kryptonLinkLabelLocalDataFolder.TabIndex = 23;
            this.kryptonLinkLabelLocalDataFolder.Values.Text = "Open Local Data Folder";
            this.kryptonLinkLabelLocalDataFolder.LinkClicked += new System.EventHandler(this.kryptonLinkLabelLocalDataFolder_LinkClicked);
            // 
            // kryptonLinkLabelConfigFileFolder
            // 
            this.kryptonLinkLabelConfigFileFolder.Location = new System.Drawing.Point(356, 265);
            this.kryptonLinkLabelConfigFileFolder.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kryptonLinkLabelConfigFileFolder.Name = "kryptonLinkLabelConfigFileFolder";
            this.kryptonLinkLabelConfigFileFolder.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLinkLabelConfigFileFolder.Size = new System.Drawing.Size(140, 20);
            this.kryptonLinkLabelConfigFileFolder.StateCommon.LongText.Color1 = System.Drawing.Color.Blue;
            this.kryptonLinkLabelConfigFileFolder.StateCommon.LongText.Color2 = System.Drawing.Color.Blue;
            this.kryptonLinkLabelConfigFileFolder.StateCommon.ShortText.Color1 = System.Drawing.Color.Blue;
            this.kryptonLinkLabelConfigFileFolder.StateCommon.ShortText.Color2 = System.Drawing.Color.Blue;
            this.kryptonLinkLabelConfigFileFolder.TabIndex = 24;
            this.kryptonLinkLabelConfigFileFolder.Values.Text = "Open Config File Folder";
            this.kryptonLinkLabelConfigFileFolder.LinkClicked += new System.EventHandler(this.kryptonLinkLabelConfigFileFolder_LinkClicked);
            // 
            // kryptonLinkLabelWebsite
            // 
            this.kryptonLinkLabelWebsite.Location = new System.Drawing.Point(356, 215);
            this.kryptonLinkLabelWebsite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kryptonLinkLabelWebsite.Name = "kryptonLinkLabelWebsite";
            this.kryptonLinkLabelWebsite.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLinkLabelWebsite.Size = new System.Drawing.Size(124, 20);
            this.kryptonLinkLabelWebsite.TabIndex = 25;
            this.kryptonLinkLabelWebsite.Values.Text = "www.software-vendor.example";
            this.kryptonLinkLabelWebsite.LinkClicked += new System.EventHandler(this.kryptonLinkLabelWebsite_LinkClicked);
            // 
            // kryptonButtonSystemInformation
            // 
            this.kryptonButtonSystemInformation.AutoSize = true;
            this.kryptonButtonSystemInformation.Location = new System.Drawing.Point(356, 107);
            this.kryptonButtonSystemInformation.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kryptonButtonSystemInformation.Name = "kryptonButtonSystemInformation";
            this.kryptonButtonSystemInformation.Size = new System.Drawing.Size(152, 29);
            this.kryptonButtonSystemInformation.TabIndex = 26;
            this.kryptonButtonSystemInformation.Values.Text = "System Information...";
            this.kryptonButtonSystemInformation.Click += new System.EventHandler(this.kryptonButtonSystemInformation_Click);
            // 
            // kryptonButtonExport
            // 
            this.kryptonButtonExport.AutoSize = true;
            this.kryptonButtonExport.Location = new System.Drawing.Point(356, 143);
            this.kryptonButtonExport.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kryptonButtonExport.Name = "kryptonButtonExport";
            this.kryptonButtonExport.Size = new System.Drawing.Size(152, 29);
            this.kryptonButtonExport.TabIndex = 27;
            this.kryptonButtonExport.Values.Text = "Export All...";
            this.kryptonButtonExport.Visible = false;
            this.kryptonButtonExport.Click += new System.EventHandler(this.kryptonButtonExport_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 352);
            this.Controls.Add(this.kryptonPanel1);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.kryptonPanel1, 0);
            this.Controls.SetChildIndex(this.panelMiddle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private Krypton.Toolkit.KryptonTextBox textBoxDescription;
        private Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabelConfigFileFolder;
        private Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabelLocalDataFolder;
        public System.Windows.Forms.PictureBox pictureBoxHeader;
        private Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabelWebsite;
        private Krypton.Toolkit.KryptonButton kryptonButtonSystemInformation;
        private Krypton.Toolkit.KryptonButton kryptonButtonExport;
    }
}
