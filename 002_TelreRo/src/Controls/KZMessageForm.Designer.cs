using Krypton.Toolkit;
using TelreRo.Common.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    public partial class KZMessageForm
    {
        private System.ComponentModel.IContainer components = null;
        private Krypton.Toolkit.KryptonWrapLabel kzLabelText;
        private KryptonButton kryptonButtonHelp;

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
            this.kzLabelText = new Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonButtonHelp = new Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
            this.panelBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the examp" +
    "le.  ";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(8, 14);
            this.buttonOk.Values.Text = "Ok";
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.HeaderStyle = Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = " ";
            this.kryptonHeader1.Values.Image = null;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.kzLabelText);
            this.panelMiddle.Size = new System.Drawing.Size(431, 225);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
            // 
            // kzLabelText
            // 
            this.kzLabelText.AutoSize = false;
            this.kzLabelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kzLabelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kzLabelText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kzLabelText.Location = new System.Drawing.Point(0, 0);
            this.kzLabelText.Name = "kzLabelText";
            this.kzLabelText.Padding = new System.Windows.Forms.Padding(10);
            this.kzLabelText.Size = new System.Drawing.Size(431, 225);
            this.kzLabelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.ButtonStyle = ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(12, 14);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(34, 25);
            this.kryptonButtonHelp.TabIndex = 8;
            this.kryptonButtonHelp.Values.Image = Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Visible = false;
            this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
            // 
            // KZMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 325);
            this.Name = "KZMessageForm";
            this.Text = "KZMessageForm";
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
            this.panelBottomLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
