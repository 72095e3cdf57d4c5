namespace TelreRo.TrainingManager.Forms
{
    partial class ReassignDirectReportsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private Krypton.Toolkit.KryptonComboBox kryptonComboBoxToSupervisor;
        private Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private Krypton.Toolkit.KryptonComboBox kryptonComboBoxFromSupervisor;
        private System.Windows.Forms.Label labelInstructions;
        private Krypton.Toolkit.KryptonButton kryptonButtonHelp;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonComboBoxFromSupervisor = new Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxToSupervisor = new Krypton.Toolkit.KryptonComboBox();
            this.labelInstructions = new System.Windows.Forms.Label();
            this.kryptonButtonHelp = new Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
            this.panelBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxFromSupervisor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxToSupervisor)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(401, 50);
            this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the example.  ";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // buttonOk
            // 
            this.buttonOk.Values.Text = "Reassign";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.HeaderStyle = Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeader1.Size = new System.Drawing.Size(401, 50);
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = "Reassign Direct Reports";
            this.kryptonHeader1.Values.Image = global::TrainingManagerWindows.Properties.Resources.rebuild32;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.labelInstructions);
            this.panelMiddle.Controls.Add(this.kryptonLabel2);
            this.panelMiddle.Controls.Add(this.kryptonComboBoxToSupervisor);
            this.panelMiddle.Controls.Add(this.kryptonLabel1);
            this.panelMiddle.Controls.Add(this.kryptonComboBoxFromSupervisor);
            this.panelMiddle.Size = new System.Drawing.Size(401, 163);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
            this.panelBottomLeft.Size = new System.Drawing.Size(223, 48);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(223, 2);
            // 
            // kryptonComboBoxFromSupervisor
            // 
            this.kryptonComboBoxFromSupervisor.DropDownWidth = 191;
            this.kryptonComboBoxFromSupervisor.Location = new System.Drawing.Point(114, 79);
            this.kryptonComboBoxFromSupervisor.Name = "kryptonComboBoxFromSupervisor";
            this.kryptonComboBoxFromSupervisor.Size = new System.Drawing.Size(191, 20);
            this.kryptonComboBoxFromSupervisor.TabIndex = 0;
            this.kryptonComboBoxFromSupervisor.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBoxFromSupervisor_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(68, 80);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(40, 16);
            this.kryptonLabel1.TabIndex = 1;
            this.kryptonLabel1.Values.Text = "From:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(68, 107);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(27, 16);
            this.kryptonLabel2.TabIndex = 3;
            this.kryptonLabel2.Values.Text = "To:";
            // 
            // kryptonComboBoxToSupervisor
            // 
            this.kryptonComboBoxToSupervisor.DropDownWidth = 121;
            this.kryptonComboBoxToSupervisor.Location = new System.Drawing.Point(114, 105);
            this.kryptonComboBoxToSupervisor.Name = "kryptonComboBoxToSupervisor";
            this.kryptonComboBoxToSupervisor.Size = new System.Drawing.Size(191, 20);
            this.kryptonComboBoxToSupervisor.TabIndex = 2;
            // 
            // labelInstructions
            // 
            this.labelInstructions.BackColor = System.Drawing.Color.Transparent;
            this.labelInstructions.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInstructions.Location = new System.Drawing.Point(0, 0);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Padding = new System.Windows.Forms.Padding(10);
            this.labelInstructions.Size = new System.Drawing.Size(401, 66);
            this.labelInstructions.TabIndex = 4;
            this.labelInstructions.Text = "FirstName LastName has X direct reports. You may reassign these direct reports to " +
    "another supervisor, or reassign them to \"No Supervisor\", or Cancel this operatio" +
    "n.";
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.AutoSize = true;
            this.kryptonButtonHelp.ButtonStyle = Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(12, 11);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            this.kryptonButtonHelp.TabIndex = 12;
            this.kryptonButtonHelp.Values.Image = global::TrainingManagerWindows.Properties.Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Click += new System.EventHandler( this.kryptonButtonHelp_Click );
            // 
            // ReassignDirectReportsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 263);
            this.Name = "ReassignDirectReportsForm";
            this.Text = "Training Manager";
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
            this.panelBottomLeft.ResumeLayout(false);
            this.panelBottomLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxFromSupervisor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxToSupervisor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
