using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls {
    public class CourseCatalogGrid : GridBase {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public CourseCatalogGrid() {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            SuspendLayout();
            // 
            // CourseCatalogGrid
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "CourseCatalogGrid";
            ResumeLayout(false);
        }

        #endregion
    }
}
