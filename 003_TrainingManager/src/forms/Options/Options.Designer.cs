namespace TelreRo.TrainingManager.Forms
{
	partial class Options
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageReports = new System.Windows.Forms.TabPage();
			this.reportOptions1 = new TelreRo.Common.Forms.Controls.ReportOptions();
			this.tabPageCompanyLogo = new System.Windows.Forms.TabPage();
			this.logoControl1 = new TelreRo.Common.Forms.Controls.LogoControl();
			this.tabPageAuditTrail = new System.Windows.Forms.TabPage();
			this.auditTrailControl1 = new TelreRo.TrainingManager.UserControls.AuditTrailControl();
			this.tabPageEmailTemplate = new System.Windows.Forms.TabPage();
			this.emailTemplate1 = new TelreRo.TrainingManager.UserControls.EmailTemplateControl();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.kryptonButtonHelp = new Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
			this.panelMiddle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
			this.panelBottomLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageReports.SuspendLayout();
			this.tabPageCompanyLogo.SuspendLayout();
			this.tabPageAuditTrail.SuspendLayout();
			this.tabPageEmailTemplate.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Size = new System.Drawing.Size(564, 50);
			this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the example" +
	".  ";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Values.Text = "Cancel";
			// 
			// buttonOk
			// 
			this.buttonOk.Values.Text = "Ok";
			// 
			// kryptonHeader1
			// 
			this.kryptonHeader1.HeaderStyle = Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeader1.Size = new System.Drawing.Size(564, 50);
			this.kryptonHeader1.Values.Description = " ";
			this.kryptonHeader1.Values.Heading = " Options";
			this.kryptonHeader1.Values.Image = global::TrainingManagerWindows.Properties.Resources.misc32;
			// 
			// panelMiddle
			// 
			this.panelMiddle.Controls.Add(this.tabControl1);
			this.panelMiddle.Size = new System.Drawing.Size(564, 359);
			// 
			// panelBottomLeft
			// 
			this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
			this.panelBottomLeft.Size = new System.Drawing.Size(386, 48);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(386, 2);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageReports);
			this.tabControl1.Controls.Add(this.tabPageCompanyLogo);
			this.tabControl1.Controls.Add(this.tabPageAuditTrail);
			this.tabControl1.Controls.Add(this.tabPageEmailTemplate);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.ImageList = this.imageList1;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(564, 359);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPageReports
			// 
			this.tabPageReports.Controls.Add(this.reportOptions1);
			this.tabPageReports.ImageIndex = 1;
			this.tabPageReports.Location = new System.Drawing.Point(4, 23);
			this.tabPageReports.Name = "tabPageReports";
			this.tabPageReports.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageReports.Size = new System.Drawing.Size(556, 332);
			this.tabPageReports.TabIndex = 1;
			this.tabPageReports.Text = "Reports";
			this.tabPageReports.UseVisualStyleBackColor = true;
			// 
			// reportOptions1
			// 
			this.reportOptions1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportOptions1.Location = new System.Drawing.Point(3, 3);
			this.reportOptions1.Name = "reportOptions1";
			this.reportOptions1.ReportFilter = null;
			this.reportOptions1.SelectedFooter = "";
			this.reportOptions1.SelectedHeader = "";
			this.reportOptions1.ShowLogo = false;
			this.reportOptions1.Size = new System.Drawing.Size(550, 326);
			this.reportOptions1.TabIndex = 0;
			// 
			// tabPageCompanyLogo
			// 
			this.tabPageCompanyLogo.Controls.Add(this.logoControl1);
			this.tabPageCompanyLogo.ImageIndex = 3;
			this.tabPageCompanyLogo.Location = new System.Drawing.Point(4, 23);
			this.tabPageCompanyLogo.Name = "tabPageCompanyLogo";
			this.tabPageCompanyLogo.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCompanyLogo.Size = new System.Drawing.Size(423, 125);
			this.tabPageCompanyLogo.TabIndex = 2;
			this.tabPageCompanyLogo.Text = "Company Logo";
			this.tabPageCompanyLogo.UseVisualStyleBackColor = true;
			// 
			// logoControl1
			// 
			this.logoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.logoControl1.Location = new System.Drawing.Point(3, 3);
			this.logoControl1.LogoChanged = false;
			this.logoControl1.LogoName = null;
			this.logoControl1.Name = "logoControl1";
			this.logoControl1.Size = new System.Drawing.Size(417, 119);
			this.logoControl1.TabIndex = 0;
			// 
			// tabPageAuditTrail
			// 
			this.tabPageAuditTrail.Controls.Add(this.auditTrailControl1);
			this.tabPageAuditTrail.ImageIndex = 2;
			this.tabPageAuditTrail.Location = new System.Drawing.Point(4, 23);
			this.tabPageAuditTrail.Name = "tabPageAuditTrail";
			this.tabPageAuditTrail.Size = new System.Drawing.Size(423, 125);
			this.tabPageAuditTrail.TabIndex = 3;
			this.tabPageAuditTrail.Text = "Audit Trail";
			this.tabPageAuditTrail.UseVisualStyleBackColor = true;
			// 
			// auditTrailControl1
			// 
			this.auditTrailControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.auditTrailControl1.Location = new System.Drawing.Point(0, 0);
			this.auditTrailControl1.Name = "auditTrailControl1";
			this.auditTrailControl1.Size = new System.Drawing.Size(423, 125);
			this.auditTrailControl1.TabIndex = 0;
			// 
			// tabPageEmailTemplate
			// 
			this.tabPageEmailTemplate.Controls.Add(this.emailTemplate1);
			this.tabPageEmailTemplate.ImageIndex = 0;
			this.tabPageEmailTemplate.Location = new System.Drawing.Point(4, 23);
			this.tabPageEmailTemplate.Name = "tabPageEmailTemplate";
			this.tabPageEmailTemplate.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageEmailTemplate.Size = new System.Drawing.Size(556, 332);
			this.tabPageEmailTemplate.TabIndex = 4;
			this.tabPageEmailTemplate.Text = "Email Template";
			this.tabPageEmailTemplate.UseVisualStyleBackColor = true;
			// 
			// emailTemplate1
			// 
			this.emailTemplate1.AutoSize = true;
			this.emailTemplate1.CCTo = "";
			this.emailTemplate1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.emailTemplate1.IsDirty = false;
			this.emailTemplate1.Location = new System.Drawing.Point(3, 3);
			this.emailTemplate1.Message = "";
			this.emailTemplate1.Name = "emailTemplate1";
			this.emailTemplate1.SendTo = "";
			this.emailTemplate1.Size = new System.Drawing.Size(550, 326);
			this.emailTemplate1.Subject = "";
			this.emailTemplate1.TabIndex = 0;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "email.png");
			this.imageList1.Images.SetKeyName(1, "view_text16.png");
			this.imageList1.Images.SetKeyName(2, "EditTableHS.png");
			this.imageList1.Images.SetKeyName(3, "kgpg_photo.png");
			// 
			// kryptonButtonHelp
			// 
			this.kryptonButtonHelp.AutoSize = true;
			this.kryptonButtonHelp.ButtonStyle = Krypton.Toolkit.ButtonStyle.LowProfile;
			this.kryptonButtonHelp.Location = new System.Drawing.Point(12, 14);
			this.kryptonButtonHelp.Name = "kryptonButtonHelp";
			this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
			this.kryptonButtonHelp.TabIndex = 12;
			this.kryptonButtonHelp.Values.Image = global::TrainingManagerWindows.Properties.Resources.help16;
			this.kryptonButtonHelp.Values.Text = "";
			this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
			// 
			// Options
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(564, 459);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Options";
			((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
			this.panelMiddle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
			this.panelBottomLeft.ResumeLayout(false);
			this.panelBottomLeft.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPageReports.ResumeLayout(false);
			this.tabPageCompanyLogo.ResumeLayout(false);
			this.tabPageAuditTrail.ResumeLayout(false);
			this.tabPageEmailTemplate.ResumeLayout(false);
			this.tabPageEmailTemplate.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		public TelreRo.Common.Forms.Controls.ReportOptions reportOptions1;
		public TelreRo.Common.Forms.Controls.LogoControl logoControl1;
		private System.Windows.Forms.TabPage tabPageReports;
		private System.Windows.Forms.TabPage tabPageCompanyLogo;
		private System.Windows.Forms.TabPage tabPageAuditTrail;
		private TelreRo.TrainingManager.UserControls.AuditTrailControl auditTrailControl1;
		private System.Windows.Forms.TabPage tabPageEmailTemplate;
		private TelreRo.TrainingManager.UserControls.EmailTemplateControl emailTemplate1;
		private System.Windows.Forms.ImageList imageList1;
		private Krypton.Toolkit.KryptonButton kryptonButtonHelp;
	}
}
