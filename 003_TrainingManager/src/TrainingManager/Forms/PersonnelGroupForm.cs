/*
 * Edits a personnel group's name and parent group in a dialog, with the parent chosen from all
 * existing groups. The constructor fills the parent list, so callers can set
 * ParentPersonnelGroupID right after creating the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using TelreRo.Common;
using TelreRo.Common.Forms;

using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
    public partial class PersonnelGroupForm : TwoPanelFormBase
    {
        public PersonnelGroupForm()
        {
            InitializeComponent();
            bindParentGroups();
        }

        void CourseCategoryForm_Shown(object sender, EventArgs e)
        {
            // On showing, focus goes to the name box with its text selected, so typing replaces a
            // preset name.
            textBoxPersonnelGroup.Focus();
            textBoxPersonnelGroup.SelectAll();
        }

        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden) ]
        public string PersonnelGroupText
        {
            get { return textBoxPersonnelGroup.Text; }
            set { textBoxPersonnelGroup.Text = value; }
        }

        /*
         * This property returns ID (NOT the Index) of the parent personnel group.
         */
         [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ParentPersonnelGroupID
        {
            get 
            { 
                // With nothing selected, SelectedValue is null and Convert.ToInt32 returns 0.
                return (Convert.ToInt32 ( comboBoxParentGroup.SelectedValue ));
            }
            set 
            { 
                comboBoxParentGroup.SelectedValue = value;
            }
        }

         private void bindParentGroups()
         {


             PersonnelGroups pg = new PersonnelGroups();
             pg.LoadAll();
             // Sorted by name on the view; ValueMember makes SelectedValue the group ID rather
             // than the list index.
             pg.Sort = "PersonnelGroupName ASC";
             comboBoxParentGroup.DisplayMember = "PersonnelGroupName";
             comboBoxParentGroup.ValueMember = "PersonnelGroupID";
             comboBoxParentGroup.DataSource = pg.DefaultView ;
         }
            
    }
}
