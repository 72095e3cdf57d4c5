namespace TelreRo.TrainingManager.Forms
{
    partial class SelectionFieldValue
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
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSelectionFieldValue = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)this.panelMiddle).BeginInit();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Values.ExtraText = "";
            this.buttonOk.Values.Image = null;
            this.buttonOk.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonOk.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonOk.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonOk.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.ExtraText = "";
            this.buttonCancel.Values.Image = null;
            this.buttonCancel.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonCancel.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonCancel.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.textBoxSelectionFieldValue);
            this.panelMiddle.Controls.Add(this.label2);
            this.panelMiddle.Size = new System.Drawing.Size(344, 87);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(22, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Selection Field Value:";
            // 
            // textBoxSelectionFieldValue
            // 
            this.textBoxSelectionFieldValue.Location = new System.Drawing.Point(137, 34);
            this.textBoxSelectionFieldValue.MaxLength = 50;
            this.textBoxSelectionFieldValue.Name = "textBoxSelectionFieldValue";
            this.textBoxSelectionFieldValue.Size = new System.Drawing.Size(172, 20);
            this.textBoxSelectionFieldValue.TabIndex = 0;
            // 
            // SelectionFieldValue
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(344, 137);
            this.Name = "SelectionFieldValue";
            this.Load += new System.EventHandler(this.SelectionFieldValue_Load);
            ((System.ComponentModel.ISupportInitialize)this.panelMiddle).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxSelectionFieldValue;
        private System.Windows.Forms.Label label2;
    }
}
