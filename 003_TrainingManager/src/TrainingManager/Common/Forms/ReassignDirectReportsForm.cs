/*
 * Lets the user pick a supervisor whose direct reports are to move and a target supervisor, then
 * confirm the move; the form changes no data itself and only exposes the choices and the outcome
 * to its caller. BindSelectionFields must run first to fill both lists with active personnel. Each
 * change of the From selection re-queries that person and their reports, updating the instructions
 * text, StaffCount and whether Reassign is enabled. The Reassign click asks for confirmation and
 * closes the dialog with OK, or with Cancel after setting Cancelled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.Forms;

using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// Summary description for ReassignDirectReportsForm.
    /// </summary>
    public partial class ReassignDirectReportsForm : ThreePanelFormBase
    {
        /// <summary>
        /// Number of personnel whose SUPERVISOR_ID matches the From selection, as last counted by
        /// updateLabelMessage.
        /// </summary>
        private int staffCount = 0;
        /// <summary>
        /// Set only when the user declines the confirmation prompt, and cleared each time the form
        /// is shown.
        /// </summary>
        private bool cancelled = false;

        public ReassignDirectReportsForm()
        {
            InitializeComponent();
            // The Shown handler resets Cancelled, so a form instance shown again starts without an
            // earlier cancel.
            this.Shown += new EventHandler( this.ReassignDirectReportsForm_Shown );
        }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool Cancelled
        {
            get { return cancelled; }
            set { cancelled = value; }
        }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public int StaffCount
        {
            get { return staffCount; }
            set { staffCount = value; }
        }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public int SelectedSupervisorFrom
        {
            get { return Convert.ToInt32( kryptonComboBoxFromSupervisor.SelectedValue ); }
            // Setting the value moves the From selection, which raises SelectedIndexChanged and so
            // refreshes the message and report count.
            set { kryptonComboBoxFromSupervisor.SelectedValue = value; }
        }

        public int SelectedSupervisorTo
        {
            get
            {
                // The *No Supervisor* row added in bindSupervisorComboBox fills only SUPERVISOR_ID
                // and DISPLAYNAME, so its PERSONNELID value is DBNull; that choice is reported as
                // -1.
                if ( kryptonComboBoxToSupervisor.SelectedValue == DBNull.Value )
                {
                    return -1;
                }
                return Convert.ToInt32( kryptonComboBoxToSupervisor.SelectedValue );
            }
        }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool FromSupervisorEnabled
        {
            get { return kryptonComboBoxFromSupervisor.Enabled; }
            set { kryptonComboBoxFromSupervisor.Enabled = value; }
        }
        public void BindSelectionFields()
        {
            // Only the To list gets the *No Supervisor* row.
            bindSupervisorComboBox( kryptonComboBoxFromSupervisor, false );
            bindSupervisorComboBox( kryptonComboBoxToSupervisor, true );

            // Starts the To list on the *No Supervisor* row, so SelectedSupervisorTo returns -1
            // until the user picks someone.
            kryptonComboBoxToSupervisor.SelectedIndex = kryptonComboBoxToSupervisor.FindStringExact( "*No Supervisor*" );
        }

        private static void bindSupervisorComboBox( Krypton.Toolkit.KryptonComboBox SelectionList, bool IncludeEmptyRow )
        {
            // A new view per call gives each combo box its own rows and its own selection
            // position.
            PersonnelDataView pd = new PersonnelDataView();

            pd.Query.AddResultColumn("PERSONNELID");
            pd.Query.AddResultColumn("DISPLAYNAME");
            pd.Query.AddResultColumn("SUPERVISOR_ID");

            pd.Where.PERSONNELSTATUSID.Value = Personnel.Status.Active;
            pd.Where.PERSONNELSTATUSID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            pd.Query.Load();

            // The sort is set on the view, so the row added below is also placed by display name
            // rather than at the end.
            pd.Sort = "DISPLAYNAME ASC";

            if (IncludeEmptyRow)
            {

                DataRow newRow = pd.DefaultView.Table.NewRow();

                // The -99 goes into SUPERVISOR_ID, not the ValueMember column, so it is never the
                // selected value.
                newRow["SUPERVISOR_ID"] = -99;
                newRow["DISPLAYNAME"] = @"*No Supervisor*";
                pd.DefaultView.Table.Rows.Add(newRow);

            }

            SelectionList.DisplayMember = "DISPLAYNAME";
            SelectionList.ValueMember = "PERSONNELID";
            SelectionList.DataSource = pd.DefaultView;

        }




        private void updateLabelMessage()
        {
            Personnel person = new Personnel();

            person.Where.PersonnelID.Value = SelectedSupervisorFrom;
            person.Where.PersonnelID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            person.Query.Load();

            // When no person matches the From value, the text is cleared and the Reassign button
            // keeps its previous state.
            if ( person.RowCount > 0 )
            {
                Personnel reports = new Personnel();

                reports.Where.SUPERVISOR_ID.Value = SelectedSupervisorFrom;
                reports.Where.SUPERVISOR_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                // Reports are counted by SUPERVISOR_ID alone, without the active-status filter
                // used for the lists.
                reports.Query.Load();

                this.StaffCount = reports.RowCount;
                
                // For example, three matching rows give "... currently has 3 direct reports ..."
                // with Reassign enabled; zero rows disable it.
                if ( this.StaffCount > 0 )
                {
                    buttonOk.Enabled = true;
                    labelInstructions.Text = person.FirstName + " " + person.LastName + " currently has " + this.StaffCount + " direct reports. You may use this form to Reassign these direct reports or Cancel this operation.";
                }
                else
                {
                    buttonOk.Enabled = false;
                    labelInstructions.Text = person.FirstName + " " + person.LastName + " currently has 0 direct reports.";
                }
            }
            else
            {
                labelInstructions.Text = string.Empty;
            }

        }


        private void ReassignDirectReportsForm_Shown( object sender, EventArgs e )
        {
            cancelled = false;

        }


        private void kryptonComboBoxFromSupervisor_SelectedIndexChanged( object sender, EventArgs e )
        {
            updateLabelMessage();
        }


        private void buttonOk_Click( object sender, EventArgs e )
        {
            string msg = "You are about to reassign the direct reports. This will update the Supervisor field for " +
                    "each of the direct reports. Do you want to continue?";
            string caption = "Reassign Direct Reports";


            DialogResult result = MessageBoxYesNoQuestion.Show( msg, caption );

            if ( result == DialogResult.Yes )
            {
                // Setting DialogResult on the modal form closes it and returns that value from
                // ShowDialog.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Declining the prompt also closes the form, as Cancel, instead of returning to
                // the selections.
                cancelled = true;
                this.DialogResult = DialogResult.Cancel;
            }

        }


        private void kryptonButtonHelp_Click( object sender, EventArgs e )
        {
            // The help file is expected beside the executable; the second argument names the topic
            // page inside it.
            string path = Application.StartupPath + @"\TrainingManagerUserGuide.chm";

            Utilities.OpenHelp( path, @"Reassign_Direct_Reports.htm" );
        }



    }
}
