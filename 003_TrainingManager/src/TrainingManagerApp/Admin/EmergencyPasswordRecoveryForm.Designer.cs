namespace TelreRo.TrainingManager.Forms
{
    partial class EmergencyPasswordRecoveryForm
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
            components = new System.ComponentModel.Container();
            kryptonManager = new Krypton.Toolkit.KryptonManager(components);
            kryptonPanel = new Krypton.Toolkit.KryptonPanel();
            groupBoxActions = new System.Windows.Forms.GroupBox();
            labelChanges = new System.Windows.Forms.Label();
            kryptonButtonViewLog = new Krypton.Toolkit.KryptonButton();
            kryptonButtonSaveChanges = new Krypton.Toolkit.KryptonButton();
            kryptonButtonClose = new Krypton.Toolkit.KryptonButton();
            kryptonBorderEdge1 = new Krypton.Toolkit.KryptonBorderEdge();
            groupBoxAccountInformation = new System.Windows.Forms.GroupBox();
            kryptonLabel4 = new Krypton.Toolkit.KryptonLabel();
            kryptonCheckBoxAdministrator = new Krypton.Toolkit.KryptonCheckBox();
            kryptonLabel3 = new Krypton.Toolkit.KryptonLabel();
            textBoxConfirmNewPassword = new System.Windows.Forms.TextBox();
            kryptonLabel2 = new Krypton.Toolkit.KryptonLabel();
            kryptonLabel1 = new Krypton.Toolkit.KryptonLabel();
            textBoxNewPassword = new System.Windows.Forms.TextBox();
            textBoxLogin = new System.Windows.Forms.TextBox();
            comboBoxAccount = new System.Windows.Forms.ComboBox();
            kryptonLabelAccount = new Krypton.Toolkit.KryptonLabel();
            labelHeader = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel).BeginInit();
            kryptonPanel.SuspendLayout();
            groupBoxActions.SuspendLayout();
            groupBoxAccountInformation.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonPanel
            // 
            kryptonPanel.Controls.Add(groupBoxActions);
            kryptonPanel.Controls.Add(kryptonButtonClose);
            kryptonPanel.Controls.Add(kryptonBorderEdge1);
            kryptonPanel.Controls.Add(groupBoxAccountInformation);
            kryptonPanel.Controls.Add(labelHeader);
            kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            kryptonPanel.Location = new System.Drawing.Point(0, 0);
            kryptonPanel.Name = "kryptonPanel";
            kryptonPanel.PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            kryptonPanel.Size = new System.Drawing.Size(495, 345);
            kryptonPanel.TabIndex = 0;
            // 
            // groupBoxActions
            // 
            groupBoxActions.BackColor = System.Drawing.Color.Transparent;
            groupBoxActions.Controls.Add(labelChanges);
            groupBoxActions.Controls.Add(kryptonButtonViewLog);
            groupBoxActions.Controls.Add(kryptonButtonSaveChanges);
            groupBoxActions.Location = new System.Drawing.Point(338, 76);
            groupBoxActions.Name = "groupBoxActions";
            groupBoxActions.Size = new System.Drawing.Size(142, 182);
            groupBoxActions.TabIndex = 4;
            groupBoxActions.TabStop = false;
            groupBoxActions.Text = "Actions";
            // 
            // labelChanges
            // 
            labelChanges.Location = new System.Drawing.Point(6, 109);
            labelChanges.Name = "labelChanges";
            labelChanges.Size = new System.Drawing.Size(130, 60);
            labelChanges.TabIndex = 6;
            labelChanges.Text = "Note: All changes will be logged.";
            // 
            // kryptonButtonViewLog
            // 
            kryptonButtonViewLog.AutoSize = true;
            kryptonButtonViewLog.Location = new System.Drawing.Point(25, 66);
            kryptonButtonViewLog.Name = "kryptonButtonViewLog";
            kryptonButtonViewLog.PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            kryptonButtonViewLog.Size = new System.Drawing.Size(90, 25);
            kryptonButtonViewLog.TabIndex = 5;
            kryptonButtonViewLog.Text = "View Log";
            kryptonButtonViewLog.Values.ExtraText = "";
            kryptonButtonViewLog.Values.Image = null;
            kryptonButtonViewLog.Values.ImageStates.ImageCheckedNormal = null;
            kryptonButtonViewLog.Values.ImageStates.ImageCheckedPressed = null;
            kryptonButtonViewLog.Values.ImageStates.ImageCheckedTracking = null;
            kryptonButtonViewLog.Values.Text = "View Log";
            kryptonButtonViewLog.Click += kryptonButtonViewLog_Click;
            // 
            // kryptonButtonSaveChanges
            // 
            kryptonButtonSaveChanges.AutoSize = true;
            kryptonButtonSaveChanges.Location = new System.Drawing.Point(25, 35);
            kryptonButtonSaveChanges.Name = "kryptonButtonSaveChanges";
            kryptonButtonSaveChanges.PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            kryptonButtonSaveChanges.Size = new System.Drawing.Size(90, 25);
            kryptonButtonSaveChanges.TabIndex = 4;
            kryptonButtonSaveChanges.Text = "Save Changes";
            kryptonButtonSaveChanges.Values.ExtraText = "";
            kryptonButtonSaveChanges.Values.Image = null;
            kryptonButtonSaveChanges.Values.ImageStates.ImageCheckedNormal = null;
            kryptonButtonSaveChanges.Values.ImageStates.ImageCheckedPressed = null;
            kryptonButtonSaveChanges.Values.ImageStates.ImageCheckedTracking = null;
            kryptonButtonSaveChanges.Values.Text = "Save Changes";
            kryptonButtonSaveChanges.Click += kryptonButtonSaveChanges_Click;
            // 
            // kryptonButtonClose
            // 
            kryptonButtonClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            kryptonButtonClose.AutoSize = true;
            kryptonButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            kryptonButtonClose.Location = new System.Drawing.Point(393, 308);
            kryptonButtonClose.Name = "kryptonButtonClose";
            kryptonButtonClose.PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            kryptonButtonClose.Size = new System.Drawing.Size(90, 25);
            kryptonButtonClose.TabIndex = 3;
            kryptonButtonClose.Text = "Close";
            kryptonButtonClose.Values.ExtraText = "";
            kryptonButtonClose.Values.Image = null;
            kryptonButtonClose.Values.ImageStates.ImageCheckedNormal = null;
            kryptonButtonClose.Values.ImageStates.ImageCheckedPressed = null;
            kryptonButtonClose.Values.ImageStates.ImageCheckedTracking = null;
            kryptonButtonClose.Values.Text = "Close";
            // 
            // kryptonBorderEdge1
            // 
            kryptonBorderEdge1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            kryptonBorderEdge1.Location = new System.Drawing.Point(0, 301);
            kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            kryptonBorderEdge1.PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            kryptonBorderEdge1.Size = new System.Drawing.Size(492, 1);
            kryptonBorderEdge1.TabIndex = 2;
            kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // groupBoxAccountInformation
            // 
            groupBoxAccountInformation.BackColor = System.Drawing.Color.Transparent;
            groupBoxAccountInformation.Controls.Add(kryptonLabel4);
            groupBoxAccountInformation.Controls.Add(kryptonCheckBoxAdministrator);
            groupBoxAccountInformation.Controls.Add(kryptonLabel3);
            groupBoxAccountInformation.Controls.Add(textBoxConfirmNewPassword);
            groupBoxAccountInformation.Controls.Add(kryptonLabel2);
            groupBoxAccountInformation.Controls.Add(kryptonLabel1);
            groupBoxAccountInformation.Controls.Add(textBoxNewPassword);
            groupBoxAccountInformation.Controls.Add(textBoxLogin);
            groupBoxAccountInformation.Controls.Add(comboBoxAccount);
            groupBoxAccountInformation.Controls.Add(kryptonLabelAccount);
            groupBoxAccountInformation.Location = new System.Drawing.Point(12, 76);
            groupBoxAccountInformation.Name = "groupBoxAccountInformation";
            groupBoxAccountInformation.Size = new System.Drawing.Size(316, 182);
            groupBoxAccountInformation.TabIndex = 1;
            groupBoxAccountInformation.TabStop = false;
            groupBoxAccountInformation.Text = "Account Information";
            // 
            // kryptonLabel4
            // 
            kryptonLabel4.Location = new System.Drawing.Point(6, 140);
            kryptonLabel4.Name = "kryptonLabel4";
            kryptonLabel4.PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            kryptonLabel4.Size = new System.Drawing.Size(80, 16);
            kryptonLabel4.TabIndex = 9;
            kryptonLabel4.Text = "Administrator:";
            kryptonLabel4.Values.ExtraText = "";
            kryptonLabel4.Values.Image = null;
            kryptonLabel4.Values.Text = "Administrator:";
            // 
            // kryptonCheckBoxAdministrator
            // 
            kryptonCheckBoxAdministrator.Checked = true;
            kryptonCheckBoxAdministrator.CheckState = System.Windows.Forms.CheckState.Checked;
            kryptonCheckBoxAdministrator.Location = new System.Drawing.Point(117, 141);
            kryptonCheckBoxAdministrator.Name = "kryptonCheckBoxAdministrator";
            kryptonCheckBoxAdministrator.Size = new System.Drawing.Size(19, 13);
            kryptonCheckBoxAdministrator.TabIndex = 8;
            kryptonCheckBoxAdministrator.Values.ExtraText = "";
            kryptonCheckBoxAdministrator.Values.Image = null;
            kryptonCheckBoxAdministrator.Values.Text = "";
            kryptonCheckBoxAdministrator.CheckedChanged += kryptonCheckBoxAdministrator_CheckedChanged;
            // 
            // kryptonLabel3
            // 
            kryptonLabel3.Location = new System.Drawing.Point(6, 114);
            kryptonLabel3.Name = "kryptonLabel3";
            kryptonLabel3.PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            kryptonLabel3.Size = new System.Drawing.Size(106, 16);
            kryptonLabel3.TabIndex = 7;
            kryptonLabel3.Text = "Confirm Password:";
            kryptonLabel3.Values.ExtraText = "";
            kryptonLabel3.Values.Image = null;
            kryptonLabel3.Values.Text = "Confirm Password:";
            // 
            // textBoxConfirmNewPassword
            // 
            textBoxConfirmNewPassword.Location = new System.Drawing.Point(117, 114);
            textBoxConfirmNewPassword.MaxLength = 50;
            textBoxConfirmNewPassword.Name = "textBoxConfirmNewPassword";
            textBoxConfirmNewPassword.PasswordChar = '*';
            textBoxConfirmNewPassword.Size = new System.Drawing.Size(135, 20);
            textBoxConfirmNewPassword.TabIndex = 6;
            textBoxConfirmNewPassword.TextChanged += textBox_TextChanged;
            // 
            // kryptonLabel2
            // 
            kryptonLabel2.Location = new System.Drawing.Point(6, 62);
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            kryptonLabel2.Size = new System.Drawing.Size(41, 16);
            kryptonLabel2.TabIndex = 5;
            kryptonLabel2.Text = "Login:";
            kryptonLabel2.Values.ExtraText = "";
            kryptonLabel2.Values.Image = null;
            kryptonLabel2.Values.Text = "Login:";
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.Location = new System.Drawing.Point(6, 88);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            kryptonLabel1.Size = new System.Drawing.Size(89, 16);
            kryptonLabel1.TabIndex = 4;
            kryptonLabel1.Text = "New Password:";
            kryptonLabel1.Values.ExtraText = "";
            kryptonLabel1.Values.Image = null;
            kryptonLabel1.Values.Text = "New Password:";
            // 
            // textBoxNewPassword
            // 
            textBoxNewPassword.Location = new System.Drawing.Point(117, 88);
            textBoxNewPassword.MaxLength = 50;
            textBoxNewPassword.Name = "textBoxNewPassword";
            textBoxNewPassword.PasswordChar = '*';
            textBoxNewPassword.Size = new System.Drawing.Size(135, 20);
            textBoxNewPassword.TabIndex = 3;
            textBoxNewPassword.TextChanged += textBox_TextChanged;
            // 
            // textBoxLogin
            // 
            textBoxLogin.Location = new System.Drawing.Point(117, 62);
            textBoxLogin.MaxLength = 50;
            textBoxLogin.Name = "textBoxLogin";
            textBoxLogin.Size = new System.Drawing.Size(135, 20);
            textBoxLogin.TabIndex = 2;
            textBoxLogin.TextChanged += textBox_TextChanged;
            // 
            // comboBoxAccount
            // 
            comboBoxAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxAccount.FormattingEnabled = true;
            comboBoxAccount.Location = new System.Drawing.Point(117, 35);
            comboBoxAccount.Name = "comboBoxAccount";
            comboBoxAccount.Size = new System.Drawing.Size(193, 21);
            comboBoxAccount.TabIndex = 1;
            comboBoxAccount.SelectedIndexChanged += comboBoxAccount_SelectedIndexChanged;
            // 
            // kryptonLabelAccount
            // 
            kryptonLabelAccount.Location = new System.Drawing.Point(6, 35);
            kryptonLabelAccount.Name = "kryptonLabelAccount";
            kryptonLabelAccount.PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            kryptonLabelAccount.Size = new System.Drawing.Size(89, 16);
            kryptonLabelAccount.TabIndex = 0;
            kryptonLabelAccount.Text = "Select Account:";
            kryptonLabelAccount.Values.ExtraText = "";
            kryptonLabelAccount.Values.Image = null;
            kryptonLabelAccount.Values.Text = "Select Account:";
            // 
            // labelHeader
            // 
            labelHeader.BackColor = System.Drawing.Color.Transparent;
            labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelHeader.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelHeader.Location = new System.Drawing.Point(0, 0);
            labelHeader.Name = "labelHeader";
            labelHeader.Padding = new System.Windows.Forms.Padding(5);
            labelHeader.Size = new System.Drawing.Size(495, 64);
            labelHeader.TabIndex = 0;
            labelHeader.Text = "Use this form for emergency password recovery and account management if you have lost access to all application system administrator accounts.";
            // 
            // EmergencyPasswordRecoveryForm
            // 
            AcceptButton = kryptonButtonSaveChanges;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(495, 345);
            Controls.Add(kryptonPanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EmergencyPasswordRecoveryForm";
            PaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Emergency Password Recovery";
            FormClosing += EmergencyPasswordRecoveryForm_FormClosing;
            ((System.ComponentModel.ISupportInitialize)kryptonPanel).EndInit();
            kryptonPanel.ResumeLayout(false);
            kryptonPanel.PerformLayout();
            groupBoxActions.ResumeLayout(false);
            groupBoxActions.PerformLayout();
            groupBoxAccountInformation.ResumeLayout(false);
            groupBoxAccountInformation.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private Krypton.Toolkit.KryptonManager kryptonManager;
        private Krypton.Toolkit.KryptonPanel kryptonPanel;
        private Krypton.Toolkit.KryptonButton kryptonButtonClose;
        private Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private System.Windows.Forms.GroupBox groupBoxAccountInformation;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.GroupBox groupBoxActions;
        private Krypton.Toolkit.KryptonButton kryptonButtonViewLog;
        private Krypton.Toolkit.KryptonButton kryptonButtonSaveChanges;
        private System.Windows.Forms.TextBox textBoxLogin;
        private System.Windows.Forms.ComboBox comboBoxAccount;
        private Krypton.Toolkit.KryptonLabel kryptonLabelAccount;
        private Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxAdministrator;
        private Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.TextBox textBoxConfirmNewPassword;
        private Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.TextBox textBoxNewPassword;
        private System.Windows.Forms.Label labelChanges;
    }
}
