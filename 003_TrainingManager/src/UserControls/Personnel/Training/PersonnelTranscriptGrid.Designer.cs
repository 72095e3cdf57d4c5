using System.Windows.Forms;
using System.ComponentModel;
using TelreRo.Common;
using TelreRo.Common.UserControls;
using TelreRo.TrainingManager.BLL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    /// <summary>
	/// Summary description for PersonnelTranscriptGrid.
	/// </summary>
	/// <remarks> 
	/// Encapsulates a grid control which has the contents and behaviour required for viewing
	/// and editing Personnel Transcripts
	/// </remarks>
    public class PersonnelTranscriptGrid : GridBase
    {
        private System.ComponentModel.IContainer components;

        public PersonnelTranscriptGrid()
        {
            InitializeComponent();
        }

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
        }
        #endregion
    }
}
