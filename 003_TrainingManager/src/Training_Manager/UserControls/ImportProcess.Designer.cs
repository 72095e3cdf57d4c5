namespace TelreRo.TrainingManager.UserControls
{
	partial class ImportProcess
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar progressBarImportProcess;
		private System.Windows.Forms.Label labelImportedRecords;
		private System.Windows.Forms.Label labelSkippedRecords;
		private System.Windows.Forms.GroupBox groupBoxImportSummary;
		private System.Windows.Forms.Label labelTotalRecordsToImport;
		private System.Windows.Forms.GroupBox groupBoxInstructions;
		private System.Windows.Forms.Label labelImportStatus;
		private Krypton.Toolkit.KryptonButton kryptonButtonImportErrors;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelNote;
		private Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabelMoreInformation;
		private Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxOverwrite;

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.progressBarImportProcess = new System.Windows.Forms.ProgressBar();
			this.labelImportedRecords = new System.Windows.Forms.Label();
			this.labelSkippedRecords = new System.Windows.Forms.Label();
			this.groupBoxImportSummary = new System.Windows.Forms.GroupBox();
			this.kryptonButtonImportErrors = new Krypton.Toolkit.KryptonButton();
			this.labelImportStatus = new System.Windows.Forms.Label();
			this.labelTotalRecordsToImport = new System.Windows.Forms.Label();
			this.groupBoxInstructions = new System.Windows.Forms.GroupBox();
			this.labelMessage = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelNote = new System.Windows.Forms.Label();
			this.kryptonLinkLabelMoreInformation = new Krypton.Toolkit.KryptonLinkLabel();
			this.kryptonCheckBoxOverwrite = new Krypton.Toolkit.KryptonCheckBox();
			this.groupBoxImportSummary.SuspendLayout();
			this.groupBoxInstructions.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// progressBarImportProcess
			// 
			this.progressBarImportProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBarImportProcess.Location = new System.Drawing.Point(16, 280);
			this.progressBarImportProcess.Name = "progressBarImportProcess";
			this.progressBarImportProcess.Size = new System.Drawing.Size(436, 23);
			this.progressBarImportProcess.TabIndex = 0;
			this.progressBarImportProcess.Visible = false;
			// 
			// labelImportedRecords
			// 
			this.labelImportedRecords.AutoSize = true;
			this.labelImportedRecords.Location = new System.Drawing.Point(6, 63);
			this.labelImportedRecords.Name = "labelImportedRecords";
			this.labelImportedRecords.Size = new System.Drawing.Size(98, 13);
			this.labelImportedRecords.TabIndex = 2;
			this.labelImportedRecords.Text = "Imported records: 0";
			// 
			// labelSkippedRecords
			// 
			this.labelSkippedRecords.AutoSize = true;
			this.labelSkippedRecords.Location = new System.Drawing.Point(6, 76);
			this.labelSkippedRecords.Name = "labelSkippedRecords";
			this.labelSkippedRecords.Size = new System.Drawing.Size(96, 13);
			this.labelSkippedRecords.TabIndex = 3;
			this.labelSkippedRecords.Text = "Skipped records: 0";
			// 
			// groupBoxImportSummary
			// 
			this.groupBoxImportSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxImportSummary.Controls.Add(this.kryptonButtonImportErrors);
			this.groupBoxImportSummary.Controls.Add(this.labelImportStatus);
			this.groupBoxImportSummary.Controls.Add(this.labelTotalRecordsToImport);
			this.groupBoxImportSummary.Controls.Add(this.labelSkippedRecords);
			this.groupBoxImportSummary.Controls.Add(this.labelImportedRecords);
			this.groupBoxImportSummary.Location = new System.Drawing.Point(16, 155);
			this.groupBoxImportSummary.Name = "groupBoxImportSummary";
			this.groupBoxImportSummary.Size = new System.Drawing.Size(436, 100);
			this.groupBoxImportSummary.TabIndex = 4;
			this.groupBoxImportSummary.TabStop = false;
			this.groupBoxImportSummary.Text = "Import Summary";
			// 
			// kryptonButtonImportErrors
			// 
			this.kryptonButtonImportErrors.AutoSize = true;
			this.kryptonButtonImportErrors.Location = new System.Drawing.Point(209, 19);
			this.kryptonButtonImportErrors.Name = "kryptonButtonImportErrors";
			this.kryptonButtonImportErrors.Size = new System.Drawing.Size(146, 25);
			this.kryptonButtonImportErrors.TabIndex = 6;
			this.kryptonButtonImportErrors.Values.Text = "View import error log...";
			this.kryptonButtonImportErrors.Visible = false;
			this.kryptonButtonImportErrors.Click += new System.EventHandler(this.kryptonButtonImportErrors_Click);
			// 
			// labelImportStatus
			// 
			this.labelImportStatus.AutoSize = true;
			this.labelImportStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelImportStatus.Location = new System.Drawing.Point(6, 25);
			this.labelImportStatus.Name = "labelImportStatus";
			this.labelImportStatus.Size = new System.Drawing.Size(151, 13);
			this.labelImportStatus.TabIndex = 5;
			this.labelImportStatus.Text = "Import status: Not started";
			// 
			// labelTotalRecordsToImport
			// 
			this.labelTotalRecordsToImport.AutoSize = true;
			this.labelTotalRecordsToImport.Location = new System.Drawing.Point(6, 50);
			this.labelTotalRecordsToImport.Name = "labelTotalRecordsToImport";
			this.labelTotalRecordsToImport.Size = new System.Drawing.Size(149, 13);
			this.labelTotalRecordsToImport.TabIndex = 4;
			this.labelTotalRecordsToImport.Text = "Total Source Record Count: 0";
			// 
			// groupBoxInstructions
			// 
			this.groupBoxInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxInstructions.Controls.Add(this.labelMessage);
			this.groupBoxInstructions.Location = new System.Drawing.Point(16, 3);
			this.groupBoxInstructions.Name = "groupBoxInstructions";
			this.groupBoxInstructions.Size = new System.Drawing.Size(436, 70);
			this.groupBoxInstructions.TabIndex = 6;
			this.groupBoxInstructions.TabStop = false;
			this.groupBoxInstructions.Text = "Import Instructions";
			// 
			// labelMessage
			// 
			this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMessage.Location = new System.Drawing.Point(3, 16);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(430, 51);
			this.labelMessage.TabIndex = 6;
			this.labelMessage.Text = "Confirm the settings on the Import Source and Field Mapping tabs, and then click the Import button below.";
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.kryptonLinkLabelMoreInformation);
			this.groupBox1.Controls.Add(this.kryptonCheckBoxOverwrite);
			this.groupBox1.Controls.Add(this.labelNote);
			this.groupBox1.Location = new System.Drawing.Point(16, 79);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(436, 70);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Update Settings";
			// 
			// labelNote
			// 
			this.labelNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelNote.Location = new System.Drawing.Point(3, 16);
			this.labelNote.Name = "labelNote";
			this.labelNote.Size = new System.Drawing.Size(430, 51);
			this.labelNote.TabIndex = 6;
			this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// kryptonLinkLabelMoreInformation
			// 
			this.kryptonLinkLabelMoreInformation.Location = new System.Drawing.Point(170, 30);
			this.kryptonLinkLabelMoreInformation.Name = "kryptonLinkLabelMoreInformation";
			this.kryptonLinkLabelMoreInformation.Size = new System.Drawing.Size(103, 16);
			this.kryptonLinkLabelMoreInformation.TabIndex = 8;
			this.kryptonLinkLabelMoreInformation.Values.Text = "(More Information)";
			this.kryptonLinkLabelMoreInformation.LinkClicked += new System.EventHandler(this.kryptonLinkLabelMoreInformation_LinkClicked);
			// 
			// kryptonCheckBoxOverwrite
			// 
			this.kryptonCheckBoxOverwrite.Location = new System.Drawing.Point(9, 31);
			this.kryptonCheckBoxOverwrite.Name = "kryptonCheckBoxOverwrite";
			this.kryptonCheckBoxOverwrite.Size = new System.Drawing.Size(150, 16);
			this.kryptonCheckBoxOverwrite.TabIndex = 7;
			this.kryptonCheckBoxOverwrite.Values.Text = "Update matching records";
			// 
			// ImportProcess
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBoxInstructions);
			this.Controls.Add(this.groupBoxImportSummary);
			this.Controls.Add(this.progressBarImportProcess);
			this.Name = "ImportProcess";
			this.Size = new System.Drawing.Size(464, 303);
			this.Load += new System.EventHandler(this.ImportProcess_Load);
			this.groupBoxImportSummary.ResumeLayout(false);
			this.groupBoxImportSummary.PerformLayout();
			this.groupBoxInstructions.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
