/*
 * Wraps a personnel grid and a group tree in a two-pane view, turning clicks on its toolbar, grid,
 * tree and header filter buttons into public events that outside code handles. The view does no
 * data work itself: each handler forwards its sender and arguments to the matching event, and
 * raises it only when something is subscribed. The Active, Inactive and All header buttons behave
 * as a mutually exclusive set, and each also changes the search box placeholder. ActiveFilter
 * reports which of these is checked. An Application.Idle handler keeps the Edit and Delete buttons
 * in step with the grid's row selection.
 */
using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager
{
    namespace UserControls
    {
        namespace Personnel
        {
            public partial class PersonnelView : TrainingManager.TwoPanelViewBase
            {
                #region Variables
                #endregion

                /// <summary>
                /// Every one of these events is raised from a private handler below, and only when
                /// it has at least one subscriber.
                /// </summary>
                public event EventHandler SelectedPersonnelGroupChanged;
                public event EventHandler PersonnelListRowCountChanged;
                public event EventHandler NewPersonClicked;
                /// <summary>
                /// Subscribers get a null EventArgs here, because Grid_ItemClicked passes null
                /// rather than the grid's own arguments.
                /// </summary>
                public event EventHandler PersonClicked;
                public event EventHandler EditPersonClicked;
                public event EventHandler DeletePersonClicked;
                public event EventHandler ExportPersonnelClicked;
                /// <summary>
                /// Raised both by the three filter buttons and by search text edits, so a handler
                /// should re-query using ActiveFilter and the current search text.
                /// </summary>
                public event EventHandler NewFilterSelected;
                public event EventHandler RefreshClicked;

                #region Properties

                public PersonnelGrid Grid
                {
                    get { return personnelGrid1; }
                }

                /// <summary>
                /// a way to get the selected group ID without having to expose 
                /// the tree view
                /// </summary>
                public int SelectedPersonnelGroupID
                {
                    // Holds the -1 set in InitializeComponent until the tree reports a selected
                    // group.
                    get { return this.personnelGroupsTreeView1.SelectedGroupID; }
                }

                /// <summary>
                /// Get the treeview control
                /// </summary>
                public PersonnelGroupsTreeView PersonnelTreeView
                {
                    get { return this.personnelGroupsTreeView1; }
                }
                #endregion

                #region Constructor

                public PersonnelView()
                {
                    InitializeComponent();
                    // SearchBox is assigned to the toolbar text box before any handler runs,
                    // because ShowNoResultsMessage and the filter handlers read
                    // SearchBox.DefaultText.
                    this.InstructionText = String.Empty;

                    //wire up the grid
                    Grid.ItemClicked += new EventHandler(Grid_ItemClicked);
                    // The grid's own new-item request and the toolbar's New Personnel button both
                    // end up raising NewPersonClicked.
                    Grid.NewItemClicked += new EventHandler(Grid_NewItemClicked);
                    Grid.RowCountChanged += new EventHandler(Grid_RowCountChanged);
                    personnelGroupsTreeView1.PersonnelGroupChanged += new EventHandler(personnelGroupsTreeView1_PersonnelGroupChanged);
                    
                    //set search box
                    this.SearchBox = this.toolStripTextBoxSearch;

                    //add idle handler so we can show/hide edit/delete items based on which rows are selected
                    Application.Idle += new EventHandler(Application_Idle);
                }
                #endregion

                #region Event Handlers

                private void Grid_RowCountChanged(object sender, EventArgs e)
                {
                    if (PersonnelListRowCountChanged != null)
                    {
                        PersonnelListRowCountChanged(sender, e);
                    }
                }
                private void Grid_ItemClicked(object sender, EventArgs e)
                {
                    if (PersonClicked != null)
                        PersonClicked(sender, null);
                }

                private void toolStripButtonNewPersonnel_Click(object sender, EventArgs e)
                {
                    if (NewPersonClicked != null)
                    {
                        NewPersonClicked(sender, e);
                    }
                }

                private void Grid_NewItemClicked(object sender, EventArgs e)
                {
                    if (NewPersonClicked != null)
                    {
                        NewPersonClicked(sender, e);
                    }
                }

                private void toolStripButtonEditPersonnel_Click(object sender, EventArgs e)
                {
                    if (EditPersonClicked != null)
                    {
                        EditPersonClicked(sender, e);
                    }
                }

                private void toolStripButtonDeletePersonnel_Click(object sender, EventArgs e)
                {
                    if (DeletePersonClicked != null)
                    {
                        DeletePersonClicked(sender, e);
                    }
                }

                private void toolStripButtonExport_Click(object sender, EventArgs e)
                {
                    if (ExportPersonnelClicked != null)
                    {
                        ExportPersonnelClicked(sender, e);
                    }
                }

                private void personnelGroupsTreeView1_PersonnelGroupChanged(object sender, EventArgs e)
                {
                    if (SelectedPersonnelGroupChanged != null)
                    {
                        SelectedPersonnelGroupChanged(sender, e);
                    }
                }

                /// <param name="displayMessage">Show or hide the message</param>
                public void ShowNoResultsMessage(bool displayMessage)
                {
                    // When shown, the label text depends on whether the user has typed a real
                    // search. Both the text and the placeholder are trimmed before comparing. If
                    // the box holds " Search Active Personnel" while that is also the placeholder,
                    // the text counts as no search, and the message becomes "There are no
                    // personnel in the current group." If it holds "smith", the message reads No
                    // matches found for "smith". When displayMessage is false, the label is hidden
                    // and its old text is kept.
                    labelNoResults.Visible = displayMessage;
                    if (displayMessage)
                        if (toolStripTextBoxSearch.Text.Trim() != String.Empty
                            && toolStripTextBoxSearch.Text.Trim() != SearchBox.DefaultText.Trim())
                            labelNoResults.Text = "No matches found for \"" + toolStripTextBoxSearch.Text + "\"";
                        else
                            labelNoResults.Text = "There are no personnel in the current group.";
                }

                /// <summary>
                /// Idle event handler so we can setup button enabled status
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void Application_Idle(object sender, EventArgs e)
                {
                    //delete button
                    toolStripButtonDeletePersonnel.Enabled = Grid.GridView.SelectedRows.Count > 0;

                    //edit button
                    toolStripButtonEditPersonnel.Enabled = Grid.GridView.SelectedRows.Count == 1;
                }

                /// <summary>
                /// Delete needs at least one selected row, while Edit needs exactly one. With three
                /// rows selected, Delete is enabled and Edit is disabled; with none selected, both
                /// are disabled.
                /// </summary>
                private void PersonnelView_Load(object sender, EventArgs e)
                {
                    
                    // This resets the placeholder to the Active wording, which matches the
                    // designer, where only the Active button starts out checked.
                    this.SearchBox.DefaultText = " Search Active Personnel";

                    this.Grid.FillColumnsEvenly();
                }


                private void toolStripTextBoxSearch_TextChanged(object sender, EventArgs e)
                {
                    // When the text equals the placeholder, nothing is raised, and this is
                    // compared without trimming. Nothing is raised either while the grid has no
                    // DataSource, so edits made before the first load do not start a search.
                    if (this.toolStripTextBoxSearch.Text != this.toolStripTextBoxSearch.DefaultText)
                        if (this.personnelGrid1.GridView.DataSource != null && NewFilterSelected != null)
                        {
                            NewFilterSelected.Invoke(sender, e);
                        }
                }

                private void buttonSpecActive_Click(object sender, EventArgs e)
                {
                    // The two other buttons are cleared first and then the clicked one is checked,
                    // so exactly one filter stays checked, even if the user clicks the one already
                    // checked.
                    this.buttonSpecInactive.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
                    this.buttonSpecAll.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
                    ((Krypton.Toolkit.ButtonSpecAny)sender).Checked = Krypton.Toolkit.ButtonCheckState.Checked;
                    // The new placeholder matters because ShowNoResultsMessage and the TextChanged
                    // handler both compare the search text against it.
                    this.SearchBox.DefaultText = " Search Active Personnel";
                    if(NewFilterSelected != null)
                    {
                        NewFilterSelected.Invoke(sender, e);
                    }
                }

                /// <summary>
                /// This works the same way as the Active handler, with Inactive kept as the only
                /// checked button.
                /// </summary>
                private void buttonSpecInactive_Click(object sender, EventArgs e)
                {
                    this.buttonSpecActive.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
                    this.buttonSpecAll.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
                    ((Krypton.Toolkit.ButtonSpecAny)sender).Checked = Krypton.Toolkit.ButtonCheckState.Checked;
                    this.SearchBox.DefaultText = " Search Inactive Personnel";
                    if (NewFilterSelected != null)
                    {
                        NewFilterSelected.Invoke(sender, e);
                    }
                }

                /// <summary>
                /// This works the same way as the Active handler, with All kept as the only checked
                /// button.
                /// </summary>
                private void buttonSpecAll_Click(object sender, EventArgs e)
                {
                    this.buttonSpecInactive.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
                    this.buttonSpecActive.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
                    ((Krypton.Toolkit.ButtonSpecAny)sender).Checked = Krypton.Toolkit.ButtonCheckState.Checked;
                    this.SearchBox.DefaultText = " Search All Personnel";
                    if (NewFilterSelected != null)
                    {
                        NewFilterSelected.Invoke(sender, e);
                    }
                }

                private void toolStripButtonHelp_Click(object sender, EventArgs e)
                {
                    Program.OpenHelp(String.Empty);
                }

                private void toolStripButtonRefresh_Click(object sender, EventArgs e)
                {
                    if(RefreshClicked != null)
                    {
                        // Subscribers get both a null sender and null arguments, unlike the other
                        // relays, which pass the originating control.
                        RefreshClicked(null, null);
                    }
                }
                #endregion


                public String ActiveFilter
                {
                    // The buttons are tested in the order Inactive, Active, All, and the first
                    // checked one decides the result. If none is checked, an empty string is
                    // returned.
                    get
                    {
                        if (buttonSpecInactive.Checked == Krypton.Toolkit.ButtonCheckState.Checked)
                            return "Inactive Personnel";
                        else if (buttonSpecActive.Checked == Krypton.Toolkit.ButtonCheckState.Checked)
                            return "Active Personnel";
                        else if (buttonSpecAll.Checked == Krypton.Toolkit.ButtonCheckState.Checked)
                            return "All Personnel";
                        return String.Empty;
                    }
                }
            }
        }
    }
}
