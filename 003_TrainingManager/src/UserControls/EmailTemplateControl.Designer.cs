namespace TelreRo.TrainingManager.UserControls
{
    partial class EmailTemplateControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.kryptonPanel1 = new Krypton.Toolkit.KryptonPanel();
			this.kryptonLabel7 = new Krypton.Toolkit.KryptonLabel();
			this.kryptonCheckBoxCurrentUser = new Krypton.Toolkit.KryptonCheckBox();
			this.kryptonButtonSetBackToDefault = new Krypton.Toolkit.KryptonButton();
			this.kryptonCheckBoxSupervisors = new Krypton.Toolkit.KryptonCheckBox();
			this.kryptonCheckBoxTrainer = new Krypton.Toolkit.KryptonCheckBox();
			this.kryptonCheckBoxAttendees = new Krypton.Toolkit.KryptonCheckBox();
			this.kryptonLabel5 = new Krypton.Toolkit.KryptonLabel();
			this.kryptonTextBoxCC = new Krypton.Toolkit.KryptonTextBox();
			this.kryptonTextBoxTo = new Krypton.Toolkit.KryptonTextBox();
			this.kryptonTextBoxSubject = new Krypton.Toolkit.KryptonTextBox();
			this.kryptonLabel4 = new Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel3 = new Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel2 = new Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel1 = new Krypton.Toolkit.KryptonLabel();
			this.kryptonTextBoxMessage = new Krypton.Toolkit.KryptonTextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.kryptonLabel7);
			this.kryptonPanel1.Controls.Add(this.kryptonCheckBoxCurrentUser);
			this.kryptonPanel1.Controls.Add(this.kryptonButtonSetBackToDefault);
			this.kryptonPanel1.Controls.Add(this.kryptonCheckBoxSupervisors);
			this.kryptonPanel1.Controls.Add(this.kryptonCheckBoxTrainer);
			this.kryptonPanel1.Controls.Add(this.kryptonCheckBoxAttendees);
			this.kryptonPanel1.Controls.Add(this.kryptonLabel5);
			this.kryptonPanel1.Controls.Add(this.kryptonTextBoxCC);
			this.kryptonPanel1.Controls.Add(this.kryptonTextBoxTo);
			this.kryptonPanel1.Controls.Add(this.kryptonTextBoxSubject);
			this.kryptonPanel1.Controls.Add(this.kryptonLabel4);
			this.kryptonPanel1.Controls.Add(this.kryptonLabel3);
			this.kryptonPanel1.Controls.Add(this.kryptonLabel2);
			this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
			this.kryptonPanel1.Controls.Add(this.kryptonTextBoxMessage);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.PanelBackStyle = Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
			this.kryptonPanel1.Size = new System.Drawing.Size(486, 294);
			this.kryptonPanel1.TabIndex = 0;
			// 
			// kryptonLabel7
			// 
			this.kryptonLabel7.Location = new System.Drawing.Point(4, 58);
			this.kryptonLabel7.Name = "kryptonLabel7";
			this.kryptonLabel7.Size = new System.Drawing.Size(30, 16);
			this.kryptonLabel7.TabIndex = 26;
			this.kryptonLabel7.Values.Text = "CC:";
			// 
			// kryptonCheckBoxCurrentUser
			// 
			this.kryptonCheckBoxCurrentUser.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
			this.kryptonCheckBoxCurrentUser.Location = new System.Drawing.Point(248, 34);
			this.kryptonCheckBoxCurrentUser.Name = "kryptonCheckBoxCurrentUser";
			this.kryptonCheckBoxCurrentUser.Size = new System.Drawing.Size(88, 16);
			this.kryptonCheckBoxCurrentUser.TabIndex = 4;
			this.kryptonCheckBoxCurrentUser.Text = "Current User";
			this.kryptonCheckBoxCurrentUser.Values.Text = "Current User";
			// 
			// kryptonButtonSetBackToDefault
			// 
			this.kryptonButtonSetBackToDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonButtonSetBackToDefault.Location = new System.Drawing.Point(318, 266);
			this.kryptonButtonSetBackToDefault.Name = "kryptonButtonSetBackToDefault";
			this.kryptonButtonSetBackToDefault.Size = new System.Drawing.Size(162, 25);
			this.kryptonButtonSetBackToDefault.TabIndex = 24;
			this.kryptonButtonSetBackToDefault.Values.Text = "Reset To Default Values";
			this.kryptonButtonSetBackToDefault.Click += new System.EventHandler(this.kryptonButtonSetBackToDefault_Click);
			// 
			// kryptonCheckBoxSupervisors
			// 
			this.kryptonCheckBoxSupervisors.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
			this.kryptonCheckBoxSupervisors.Location = new System.Drawing.Point(146, 34);
			this.kryptonCheckBoxSupervisors.Name = "kryptonCheckBoxSupervisors";
			this.kryptonCheckBoxSupervisors.Size = new System.Drawing.Size(83, 16);
			this.kryptonCheckBoxSupervisors.TabIndex = 3;
			this.kryptonCheckBoxSupervisors.Text = "Supervisors";
			this.kryptonCheckBoxSupervisors.Values.Text = "Supervisors";
			// 
			// kryptonCheckBoxTrainer
			// 
			this.kryptonCheckBoxTrainer.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
			this.kryptonCheckBoxTrainer.Location = new System.Drawing.Point(69, 34);
			this.kryptonCheckBoxTrainer.Name = "kryptonCheckBoxTrainer";
			this.kryptonCheckBoxTrainer.Size = new System.Drawing.Size(59, 16);
			this.kryptonCheckBoxTrainer.TabIndex = 2;
			this.kryptonCheckBoxTrainer.Text = "Trainer";
			this.kryptonCheckBoxTrainer.Values.Text = "Trainer";
			// 
			// kryptonCheckBoxAttendees
			// 
			this.kryptonCheckBoxAttendees.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
			this.kryptonCheckBoxAttendees.Location = new System.Drawing.Point(69, 10);
			this.kryptonCheckBoxAttendees.Name = "kryptonCheckBoxAttendees";
			this.kryptonCheckBoxAttendees.Size = new System.Drawing.Size(74, 16);
			this.kryptonCheckBoxAttendees.TabIndex = 0;
			this.kryptonCheckBoxAttendees.Text = "Attendees";
			this.kryptonCheckBoxAttendees.Values.Text = "Attendees";
			// 
			// kryptonLabel5
			// 
			this.kryptonLabel5.Location = new System.Drawing.Point(145, 8);
			this.kryptonLabel5.Name = "kryptonLabel5";
			this.kryptonLabel5.Size = new System.Drawing.Size(17, 16);
			this.kryptonLabel5.TabIndex = 22;
			this.kryptonLabel5.Values.Text = "+";
			// 
			// kryptonTextBoxCC
			// 
			this.kryptonTextBoxCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonTextBoxCC.Location = new System.Drawing.Point(69, 56);
			this.kryptonTextBoxCC.MaxLength = 700;
			this.kryptonTextBoxCC.Name = "kryptonTextBoxCC";
			this.kryptonTextBoxCC.Size = new System.Drawing.Size(411, 20);
			this.kryptonTextBoxCC.TabIndex = 5;
			this.toolTip1.SetToolTip(this.kryptonTextBoxCC, "Enter additional email addresses separated by commas");
			// 
			// kryptonTextBoxTo
			// 
			this.kryptonTextBoxTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonTextBoxTo.Location = new System.Drawing.Point(168, 7);
			this.kryptonTextBoxTo.MaxLength = 700;
			this.kryptonTextBoxTo.Name = "kryptonTextBoxTo";
			this.kryptonTextBoxTo.Size = new System.Drawing.Size(314, 20);
			this.kryptonTextBoxTo.TabIndex = 1;
			this.toolTip1.SetToolTip(this.kryptonTextBoxTo, "Enter additional email addresses separated by commas");
			// 
			// kryptonTextBoxSubject
			// 
			this.kryptonTextBoxSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonTextBoxSubject.Location = new System.Drawing.Point(69, 83);
			this.kryptonTextBoxSubject.MaxLength = 255;
			this.kryptonTextBoxSubject.Name = "kryptonTextBoxSubject";
			this.kryptonTextBoxSubject.Size = new System.Drawing.Size(413, 20);
			this.kryptonTextBoxSubject.TabIndex = 6;
			// 
			// kryptonLabel4
			// 
			this.kryptonLabel4.Location = new System.Drawing.Point(4, 85);
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.Size = new System.Drawing.Size(51, 16);
			this.kryptonLabel4.TabIndex = 18;
			this.kryptonLabel4.Values.Text = "Subject:";
			// 
			// kryptonLabel3
			// 
			this.kryptonLabel3.Location = new System.Drawing.Point(4, 11);
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.Size = new System.Drawing.Size(27, 16);
			this.kryptonLabel3.TabIndex = 16;
			this.kryptonLabel3.Values.Text = "To:";
			// 
			// kryptonLabel2
			// 
			this.kryptonLabel2.Location = new System.Drawing.Point(4, 34);
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.Size = new System.Drawing.Size(30, 16);
			this.kryptonLabel2.TabIndex = 15;
			this.kryptonLabel2.Values.Text = "CC:";
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.Location = new System.Drawing.Point(4, 110);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Size = new System.Drawing.Size(59, 16);
			this.kryptonLabel1.TabIndex = 13;
			this.kryptonLabel1.Values.Text = "Message:";
			// 
			// kryptonTextBoxMessage
			// 
			this.kryptonTextBoxMessage.AcceptsReturn = true;
			this.kryptonTextBoxMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonTextBoxMessage.Location = new System.Drawing.Point(69, 109);
			this.kryptonTextBoxMessage.MaxLength = 3500;
			this.kryptonTextBoxMessage.Multiline = true;
			this.kryptonTextBoxMessage.Name = "kryptonTextBoxMessage";
			this.kryptonTextBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.kryptonTextBoxMessage.Size = new System.Drawing.Size(412, 75);
			this.kryptonTextBoxMessage.TabIndex = 7;
			// 
			// toolTip1
			// 
			this.toolTip1.ShowAlways = true;
			// 
			// EmailTemplateControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.kryptonPanel1);
			this.Name = "EmailTemplateControl";
			this.Size = new System.Drawing.Size(486, 294);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

        #endregion

		private Krypton.Toolkit.KryptonPanel kryptonPanel1;
		private Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSupervisors;
		private Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxTrainer;
		private Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxAttendees;
		private Krypton.Toolkit.KryptonTextBox kryptonTextBoxCC;
		private Krypton.Toolkit.KryptonTextBox kryptonTextBoxTo;
		private Krypton.Toolkit.KryptonTextBox kryptonTextBoxSubject;
		private Krypton.Toolkit.KryptonLabel kryptonLabel4;
		private Krypton.Toolkit.KryptonLabel kryptonLabel3;
		private Krypton.Toolkit.KryptonLabel kryptonLabel2;
		private Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private Krypton.Toolkit.KryptonTextBox kryptonTextBoxMessage;
		private Krypton.Toolkit.KryptonButton kryptonButtonSetBackToDefault;
		private System.Windows.Forms.ToolTip toolTip1;
		private Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxCurrentUser;
		private Krypton.Toolkit.KryptonLabel kryptonLabel7;
		private Krypton.Toolkit.KryptonLabel kryptonLabel5;
    }
}
