namespace TelreRo.TrainingManager.Forms
{
    partial class PersonnelGroupForm
    {
        private System.ComponentModel.IContainer components = null;

        private Krypton.Toolkit.KryptonManager kryptonManager;
        private Krypton.Toolkit.KryptonPanel kryptonPanel;
        private System.Windows.Forms.TextBox textBoxPersonnelGroup;
        private Krypton.Toolkit.KryptonLabel labelCategory;
        private Krypton.Toolkit.KryptonLabel label1;
        private System.Windows.Forms.ComboBox comboBoxParentGroup;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new Krypton.Toolkit.KryptonPanel();
            this.textBoxPersonnelGroup = new System.Windows.Forms.TextBox();
            this.labelCategory = new Krypton.Toolkit.KryptonLabel();
            this.comboBoxParentGroup = new System.Windows.Forms.ComboBox();
            this.label1 = new Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.comboBoxParentGroup);
            this.panelMiddle.Controls.Add(this.textBoxPersonnelGroup);
            this.panelMiddle.Controls.Add(this.label1);
            this.panelMiddle.Controls.Add(this.labelCategory);
            this.panelMiddle.Size = new System.Drawing.Size(320, 111);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 111);
            this.panelBottom.Size = new System.Drawing.Size(320, 50);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(320, 111);
            this.kryptonPanel.TabIndex = 0;
            // 
            // textBoxPersonnelGroup
            // 
            this.textBoxPersonnelGroup.AcceptsReturn = true;
            this.textBoxPersonnelGroup.Location = new System.Drawing.Point(107, 58);
            this.textBoxPersonnelGroup.MaxLength = 50;
            this.textBoxPersonnelGroup.Name = "textBoxPersonnelGroup";
            this.textBoxPersonnelGroup.Size = new System.Drawing.Size(197, 20);
            this.textBoxPersonnelGroup.TabIndex = 0;
            // 
            // labelCategory
            // 
            this.labelCategory.Location = new System.Drawing.Point(7, 60);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(99, 16);
            this.labelCategory.TabIndex = 4;
            this.labelCategory.Values.Text = "Personnel Group:";
            // 
            // comboBoxParentGroup
            // 
            this.comboBoxParentGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParentGroup.FormattingEnabled = true;
            this.comboBoxParentGroup.Location = new System.Drawing.Point(107, 31);
            this.comboBoxParentGroup.Name = "comboBoxParentGroup";
            this.comboBoxParentGroup.Size = new System.Drawing.Size(197, 21);
            this.comboBoxParentGroup.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(25, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 6;
            this.label1.Values.Text = "Parent Group:";
            // 
            // PersonnelGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 161);
            this.Controls.Add(this.kryptonPanel);
            this.Name = "PersonnelGroupForm";
            this.Text = "Personnel Groups";
            this.Shown += new System.EventHandler(this.CourseCategoryForm_Shown);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.Controls.SetChildIndex(this.panelMiddle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
