/*
 * Hosts the assignments grid under a toolbar and a header row of filter buttons, and forwards user
 * actions to listeners through its events instead of acting on the data itself. The four header
 * buttons act as a single-choice set that picks the filter type, and the toolbar combo box holds
 * the values for that type. Whoever handles NewFilterSelected is expected to fill the combo
 * through one of the three data-source properties. On each Application.Idle tick, the view updates
 * which toolbar buttons are enabled and, while the static Refreshed flag is false, merges database
 * changes once.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Krypton.Toolkit;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.UserControls.Assignments;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls
{
	public partial class AssignTrainingView : TwoPanelViewBase
	{
		/// <summary>
		/// Set while a data source is being swapped, because rebinding the combo raises
		/// SelectedIndexChanged. That handler checks this flag so NewSubFilterSelected is not
		/// raised for selections made by the binding.
		/// </summary>
		bool loadingCombo = false;
		/// <summary>
		/// Static, so it is shared by every instance. While false, the next idle tick with the
		/// assign-training tab selected merges changes from the database and sets it back to true.
		/// </summary>
		public static bool Refreshed = false;

		public AssignTrainingView()
		{
			InitializeComponent();
			// The designer checks All, so the value combo starts hidden.
			toolStripComboBoxFilterValue.Visible = buttonSpecAll.Checked == ButtonCheckState.Unchecked;
		}

		public event EventHandler AssignmentsListRowCountChanged;
		public event EventHandler NewAssignmentClicked;
		public event EventHandler DeleteAssignmentClicked;
		public event EventHandler AssignmentClicked;
		public event EventHandler NewFilterSelected;
		public event EventHandler NewSubFilterSelected;
		public event EventHandler ExportAssignmentsClicked;
		public event EventHandler RefreshClicked;

		public AssigmentsGrid Grid => assigmentsGrid1;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PersonnelGroups AssignmentsGroupFilterDataSource
		{
			get { return groupFilterDataSource; }
			set
			{
				groupFilterDataSource = value;
				loadingCombo = true;
				// The binding is cleared before the member names change so the new names are not
				// checked against the columns of the previous source.
				toolStripComboBoxFilterValue.ComboBox.DataSource = null;
				toolStripComboBoxFilterValue.ComboBox.DisplayMember = "PersonnelGroupName";
				toolStripComboBoxFilterValue.ComboBox.ValueMember = "PersonnelGroupID";
				toolStripComboBoxFilterValue.ComboBox.DataSource = value.DefaultView;
				loadingCombo = false;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PickListValues AssignmentsJobsFilterDataSource
		{
			get { return jobsFilterDataSource; }
			set
			{
				jobsFilterDataSource = value;
				loadingCombo = true;
				toolStripComboBoxFilterValue.ComboBox.DataSource = null;
				toolStripComboBoxFilterValue.ComboBox.DisplayMember = "DisplayText";
				toolStripComboBoxFilterValue.ComboBox.ValueMember = "PickListValueID";
				toolStripComboBoxFilterValue.ComboBox.DataSource = value.DefaultView;
				loadingCombo = false;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PersonnelDataView AssignmentsIndividualFilterDataSource
		{
			get { return individualFilterDataSource; }
			set
			{
				individualFilterDataSource = value;
				loadingCombo = true;
				toolStripComboBoxFilterValue.ComboBox.DataSource = null;
				toolStripComboBoxFilterValue.ComboBox.DisplayMember = "DISPLAYNAME";
				toolStripComboBoxFilterValue.ComboBox.ValueMember = "PERSONNELID";
				toolStripComboBoxFilterValue.ComboBox.DataSource = value.DefaultView;
				loadingCombo = false;
			}
		}

		private PersonnelGroups groupFilterDataSource;
		private PickListValues jobsFilterDataSource;
		private PersonnelDataView individualFilterDataSource;

		/// <summary>
		/// Checked in the order Group, Individual, Job Role, All. The click handlers leave only one
		/// button checked, and the getter returns an empty string when none is.
		/// </summary>
		public string RequirementTypeFilter
		{
			get
			{
				if (buttonSpecGroup.Checked == ButtonCheckState.Checked) return "Group";
				else if (buttonSpecIndividual.Checked == ButtonCheckState.Checked) return "Individual";
				else if (buttonSpecJobFunction.Checked == ButtonCheckState.Checked) return "Job Role";
				else if (buttonSpecAll.Checked == ButtonCheckState.Checked) return "All";
				else return string.Empty;
			}
		}

		public string ReqName
		{
			get
			{
				return toolStripComboBoxFilterValue.Text;
			}
		}

		public int ReqID
		{
			get
			{
				// Reads column 0 of the selected row rather than ValueMember, so each bound view
				// must have its integer ID as its first column. Returns -1 when nothing is
				// selected, for example when the list is empty.
				if (toolStripComboBoxFilterValue.SelectedItem != null)
					return (int)((DataRowView)toolStripComboBoxFilterValue.SelectedItem)[0];

				return -1;
			}
		}

		public void ResetSecondaryFilter()
		{
			// The guard avoids setting index 0 on an empty list, which would throw. A real index
			// change here raises NewSubFilterSelected.
			if (toolStripComboBoxFilterValue.Items.Count > 0)
				toolStripComboBoxFilterValue.SelectedIndex = 0;
		}

		public void ShowNoResultsMessage(bool displayMessage)
		{
		}

		void AssignTrainingView_Load(object sender, EventArgs e)
		{
			InstructionText = string.Empty;
			LeftHeader.Visible = false;
			RightHeader.Visible = true;
			// Grid actions are routed to the same events as the matching toolbar buttons.
			Grid.ItemClicked += Grid_ItemClicked;
			Grid.NewItemClicked += Grid_NewItemClicked;
			Grid.DeleteItemClicked += Grid_DeleteItemClicked;
			Grid.RowCountChanged += new EventHandler(Grid_RowCountChanged);
			Application.Idle += Application_Idle;
		}

		void Application_Idle(object sender, EventArgs e)
		{
			// Re-evaluated on every idle tick, so these buttons are enabled only while at least
			// one grid row is selected.
			toolStripButtonDeleteAssignment.Enabled = (Grid.GridView.SelectedRows.Count > 0);
			toolStripButtonEditAssignment.Enabled = (Grid.GridView.SelectedRows.Count > 0);
			toolStripButtonExportAssignments.Enabled = (Grid.GridView.SelectedRows.Count > 0);

			// The merge runs only while the assign-training tab is the selected tab.
			if ((Refreshed == false) && (Program.MainView.SelectedTab.Name == "tabPageAssignTraining"))
			{
				if (Program.AssignmentsListPresenter != null)
				{
					try
					{
						// Changed records are merged before deleted ones.
						AssignmentsListPresenter.MergeChangesFromDatabase();
						AssignmentsListPresenter.MergeDeletedRecordsFromDatabase(true);
					}
					finally
					{
						// Set even when a merge throws, so a failing merge is not retried on every
						// idle tick.
						Refreshed = true;
					}
				}
			}
		}

		void Grid_RowCountChanged(object sender, EventArgs e)
		{
			if (AssignmentsListRowCountChanged != null)
				AssignmentsListRowCountChanged(sender, e);
		}

		void buttonSpecAll_Click(object sender, EventArgs e)
		{
			// Each filter button clears the other three and checks itself through sender, so
			// exactly one stays checked. The combo is shown for every choice except All, and
			// listeners are told last so they see the new RequirementTypeFilter.
			toolStripComboBoxFilterValue.Visible = false;
			buttonSpecIndividual.Checked = ButtonCheckState.Unchecked;
			buttonSpecJobFunction.Checked = ButtonCheckState.Unchecked;
			buttonSpecGroup.Checked = ButtonCheckState.Unchecked;
			((ButtonSpecAny)sender).Checked = ButtonCheckState.Checked;
			if (NewFilterSelected != null)
				NewFilterSelected(sender, e);
		}

		void buttonSpecGroup_Click(object sender, EventArgs e)
		{
			toolStripComboBoxFilterValue.Visible = true;
			buttonSpecIndividual.Checked = ButtonCheckState.Unchecked;
			buttonSpecJobFunction.Checked = ButtonCheckState.Unchecked;
			buttonSpecAll.Checked = ButtonCheckState.Unchecked;
			((ButtonSpecAny)sender).Checked = ButtonCheckState.Checked;
			if (NewFilterSelected != null)
				NewFilterSelected(sender, e);
		}

		void buttonSpecJobFunction_Click(object sender, EventArgs e)
		{
			toolStripComboBoxFilterValue.Visible = true;
			buttonSpecIndividual.Checked = ButtonCheckState.Unchecked;
			buttonSpecGroup.Checked = ButtonCheckState.Unchecked;
			buttonSpecAll.Checked = ButtonCheckState.Unchecked;
			((ButtonSpecAny)sender).Checked = ButtonCheckState.Checked;
			if (NewFilterSelected != null)
				NewFilterSelected(sender, e);
		}

		void buttonSpecIndividual_Click(object sender, EventArgs e)
		{
			toolStripComboBoxFilterValue.Visible = true;
			buttonSpecGroup.Checked = ButtonCheckState.Unchecked;
			buttonSpecJobFunction.Checked = ButtonCheckState.Unchecked;
			buttonSpecAll.Checked = ButtonCheckState.Unchecked;
			((ButtonSpecAny)sender).Checked = ButtonCheckState.Checked;
			if (NewFilterSelected != null)
				NewFilterSelected(sender, e);
		}

		void toolStripButtonNewAssignment_Click(object sender, EventArgs e)
		{
			if (NewAssignmentClicked != null)
				NewAssignmentClicked(sender, e);
		}

		void Grid_NewItemClicked(object sender, EventArgs e)
		{
			if (NewAssignmentClicked != null)
				NewAssignmentClicked(sender, e);
		}

		void toolStripButtonEditAssignment_Click(object sender, EventArgs e)
		{
			if (AssignmentClicked != null)
				AssignmentClicked(sender, e);
		}

		void Grid_ItemClicked(object sender, EventArgs e)
		{
			if (AssignmentClicked != null)
				AssignmentClicked(sender, e);
		}

		void toolStripButtonDeleteAssignment_Click(object sender, EventArgs e)
		{
			if (DeleteAssignmentClicked != null)
				DeleteAssignmentClicked(sender, e);
		}

		void Grid_DeleteItemClicked(object sender, EventArgs e)
		{
			if (DeleteAssignmentClicked != null)
				DeleteAssignmentClicked(sender, e);
		}

		void toolStripButtonExportAssignments_Click(object sender, EventArgs e)
		{
			if (ExportAssignmentsClicked != null)
				ExportAssignmentsClicked(sender, e);
		}

		void toolStripComboBoxFilterValue_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			// Skipped while loadingCombo is set, so only selections made by the user, or by
			// ResetSecondaryFilter, reach listeners.
			if (!loadingCombo && (NewSubFilterSelected != null))
				NewSubFilterSelected(sender, e);
		}

		void toolStripButtonHelp_Click(object sender, EventArgs e)
		{
			Program.OpenHelp(string.Empty);
		}

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
			// Unlike the other events, this one is raised with a null sender and null event args.
			if(RefreshClicked != null)
				RefreshClicked(null, null);
        }
    }
}
