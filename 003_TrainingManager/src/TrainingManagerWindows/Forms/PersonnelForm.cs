/*
 * Edits one personnel record in a tabbed Windows Forms dialog. The header fields bind two-way to a
 * Personnel business object, and the tabs host user controls for general details, transcript,
 * assignments and attachments. Lookup lists, grid sources and the DataSource property are assigned
 * from outside; assigning DataSource adds the bindings and subscribes to the entity's save
 * notification. The form does not save on its own: the toolbar button, and a Yes answer when
 * closing with pending changes, both raise SaveAndCloseClicked for a subscriber to handle. Pending
 * changes come from the entity's table, a local flag and the attachments control, and a No answer
 * rolls them back.
 */
using System.Linq;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

using MyGeneration.dOOdads;
using Krypton.Toolkit;

using TelreRo.Common.Forms;

using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.Presenters;

using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.UserControls.Personnel;

namespace TelreRo.TrainingManager.Forms
{
	/// <summary>
	/// Form for one Personnel entity. Most members need DataSource to be assigned before use,
	/// because they read or write through it without a null check.
	/// </summary>
	public class PersonnelForm : TrainingManagerFormBase
	{
		private KryptonManager kryptonManager;
		private KryptonPanel kryptonPanel;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButtonSaveAndClosePersonnel;
		private TabControl tabControlPersonnel;
		private TabPage tabPageGeneral;
		private TabPage tabPageTranscript;
		private TabPage tabPageTrainingPlan;
		private TabPage tabPageAttachments;
		private PersonnelGeneral personnelGeneral1;
		private PersonnelTranscript personnelTranscript1;
		private PersonnelTrainingPlan personnelTrainingPlan1;
		private PersonnelAttachments personnelAttachments1;
		private GroupBox groupBoxOrganizationInformation;
		private TelreRo.Common.Forms.Controls.KZComboBox comboBoxPersonnelGroup;
		private Label label8;
		private Label label9;
		private TelreRo.Common.Forms.Controls.KZComboBox comboBoxSupervisor;
		private GroupBox groupBoxAssetNumberAssignment;
		private RadioButton radioButtonManual;
		private TextBox textBoxPersonnelNumber;
		private RadioButton radioButtonAutomatic;
		private GroupBox groupBoxContactInformation;
		private KryptonBorderEdge kryptonBorderEdge1;
		private KryptonButton kryptonButtonSetPassword;
		private Label label10;
		private TextBox textBoxLoginName;
		private Label label6;
		private TextBox textBoxPhoneNumber;
		private Label label7;
		private TextBox textBoxEmailAddress;
		private TextBox textBoxLastName;
		private Label label4;
		private TextBox textBoxFirstName;
		private PictureNavigator pictureNavigator1;
		private KryptonBorderEdge kryptonBorderEdge2;
		private KryptonCheckBox kryptonCheckBoxIsTrainer;
		private KryptonCheckBox kryptonCheckBoxExcludeFromRequiredTraining;
		private KryptonCheckBox kryptonCheckBoxIsSupervisor;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButton1;
		private ImageList imageList1;
		private System.ComponentModel.IContainer components;
		private KryptonButton kryptonButtonGroupSearch;
		private KryptonButton kryptonButtonSupervisorSearch;
		/// <summary>
		/// Only stored and returned through TrainingPlanLoaded; nothing else in this form reads it.
		/// </summary>
		private bool trainingPlanLoaded = false;
        /// <summary>
        /// Manual dirty flag, set when an attachment is added or removed. The IsDirty getter ORs it
        /// with the table and attachment checks.
        /// </summary>
        private bool isdirty = false;


		/// <summary>
		/// P/Invoke to the Win32 LoadLibrary. The constructor uses it to load riched20 into the
		/// process on NT platforms, and the returned handle is not kept.
		/// </summary>
		[DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// Raised by the Save &amp; Close button and by a Yes answer in FormClosing; the subscriber
        /// does the actual save.
        /// </summary>
        public event EventHandler SaveAndCloseClicked;
        public event EventHandler PersonnelSaved;
        public event EventHandler NewPersonnelGroupEntered;
        /// <summary>
        /// Relays the Assignments tab's Layout event so an outside handler can size that grid.
        /// </summary>
        public event EventHandler AssignmentsTabLayout;

        /// <summary>
        /// InitializeComponent must run before the handler hookups below, because they dereference
        /// designer-created controls, including FileAttachments, which reaches into
        /// personnelAttachments1.
        /// </summary>
        public PersonnelForm()
        {
            if (System.Environment.OSVersion.Platform == PlatformID.Win32NT) LoadLibrary("riched20");
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //need to enable this here so the databind value can be set.
            textBoxPersonnelNumber.DataBindings.Add("Enabled", radioButtonManual, "Checked");

            // The first-name focus in Add mode waits for Shown, since focusing before the form is
            // visible has no effect.
            Shown += new EventHandler(PersonnelForm_Shown);

            // Each key release in either name box regenerates the login name (see
            // updateLoginName).
            this.textBoxFirstName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.updateLoginName);
            this.textBoxLastName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.updateLoginName);
            // Adding or removing an attachment marks the form dirty through the manual flag.
            this.FileAttachments.FileAdded += new System.EventHandler(this.FileAttachments_FileAdded);
            this.FileAttachments.FileRemoved += new System.EventHandler(this.FileAttachments_FileRemoved);

            this.kryptonCheckBoxIsSupervisor.CheckedChanged += new EventHandler(kryptonCheckBoxIsSupervisor_CheckedChanged);

			//Begin F1 Help
			this.KeyPreview = true;
			// KeyPreview lets the form see F1 before whichever child control has focus.
			this.KeyDown +=new KeyEventHandler(PersonnelForm_KeyDown);
			//End F1 help
			
            
            this.tabPageTranscript.Layout += new LayoutEventHandler(tabPageTranscript_Layout);
            // The tab pages are handed to the child controls so each can reach its own page.
            this.tabPageTrainingPlan.Layout += new LayoutEventHandler(tabPageTrainingPlan_Layout);
            this.FileAttachments.TabPageControl = this.tabPageAttachments;
            this.personnelTrainingPlan1.TabPageControl = this.tabPageTrainingPlan;
            this.personnelTranscript1.TabPageControl = this.tabPageTranscript;
        }

        /// <summary>
        /// Clears any highlighted text in the two combo boxes by setting their selection lengths to
        /// zero.
        /// </summary>
        private void DeselectSelectedText()
        {
            this.comboBoxPersonnelGroup.SelectionLength = 0;
            this.comboBoxSupervisor.SelectionLength = 0;
        }

        /// <summary>
        /// Builds a login name from the first letter of the first name plus up to seven letters of
        /// the last name, lower-cased with spaces removed. For example, "Ann" and "de la Cruz"
        /// become "a" + "de la c" → "adelac", and a short last name "Li" is taken whole, giving
        /// "ali".
        /// </summary>
        void updateLoginName(object sender, KeyEventArgs e)
        {
            // A disabled login box means the user lacks system-admin rights (see
            // AllowSystemAdministratorFunctions), so nothing is generated.
            if (!this.textBoxLoginName.Enabled)
                return;

            // Names are generated only for new records; in Edit mode an existing login name is
            // never overwritten here.
            if (this.Mode.Equals(FormMode.Add))
            {
                if (this.textBoxFirstName.Text.Length > 0)
                    this.DataSource.LOGINNAME = this.textBoxFirstName.Text.Substring(0, 1).ToLower().Replace(" ", string.Empty);
                else
                    this.DataSource.LOGINNAME = string.Empty;

                // Seven is the cut-off; a last name of seven characters or fewer falls to the else
                // branch and is used entirely.
                if (this.textBoxLastName.Text.Length > 7)
                    this.DataSource.LOGINNAME += this.textBoxLastName.Text.Substring(0, 7).ToLower().Trim().Replace(" ", string.Empty);
                else
                    this.DataSource.LOGINNAME += this.textBoxLastName.Text.Substring(0, this.textBoxLastName.Text.Length).ToLower().Trim().Replace(" ", string.Empty);

                // The text box is set directly as well, so the new value shows at once without
                // waiting for the binding.
                this.textBoxLoginName.Text = this.DataSource.LOGINNAME;
            }           
        }

        private void PersonnelForm_Shown(object sender, EventArgs e)
        {
            if (this.Mode.Equals(FormMode.Add))
            {
                this.textBoxFirstName.Focus();
            }
        }

        /// <summary>
        /// Wired to the Load event by the designer and left empty.
        /// </summary>
        private void personnelTrainingPlan1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only raises the event; with no subscriber the click does nothing.
        /// </summary>
        private void toolStripButtonSaveAndClosePersonnel_Click(object sender, EventArgs e)
        {
            if (this.SaveAndCloseClicked != null) {
                this.SaveAndCloseClicked(this, e);
			}
        }

        public PictureNavigator PersonPictureNavigator
        {
            get { return this.pictureNavigator1; }
        }

        public TelreRo.TrainingManager.UserControls.FileAttachments FileAttachments
        {
            get { return this.personnelAttachments1.FileAttachmentsControl; }
        }

		#region Properties

        /// <summary>
        /// Read from the text box, not the entity, so it reflects what is typed before any binding
        /// write-back.
        /// </summary>
        public string PersonnelNumber
        {
            get
            {
                return this.textBoxPersonnelNumber.Text;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TrainingPlanLoaded
        {
            get { return this.trainingPlanLoaded; }
            set { this.trainingPlanLoaded = value; }
        }

        #endregion
		#region Methods
       
        /// <summary>
        /// Disabling the login box also turns off automatic login-name generation in
        /// updateLoginName.
        /// </summary>
        public void AllowSystemAdministratorFunctions(bool allowSysAdminFunctions)
        {
            this.kryptonButtonSetPassword.Enabled = allowSysAdminFunctions;
            this.textBoxLoginName.Enabled = allowSysAdminFunctions;
            this.PersonnelGeneralControl.AllowSystemRolesChange(allowSysAdminFunctions);
        }

		/// <summary>
		/// With false, the Save &amp; Close button is disabled as well as the admin functions of
		/// the two grid tabs.
		/// </summary>
		public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
		{
			this.toolStripButtonSaveAndClosePersonnel.Enabled = allowTrainingRecordsAdminFunctions;
			this.personnelTrainingPlan1.AllowTrainingRecordsAdministratorFunctions(allowTrainingRecordsAdminFunctions);
			this.personnelTranscript1.AllowTrainingRecordsAdministratorFunctions(allowTrainingRecordsAdminFunctions);
		}

		/// <summary>
		/// Called once per DataSource assignment. WinForms rejects a second binding to the same
		/// control property, so DataSource is meant to be set a single time per form.
		/// </summary>
		private void bindControls()
		{
			this.textBoxFirstName.DataBindings.Add("Text", this.DataSource, "FirstName");
			this.textBoxLastName.DataBindings.Add("Text", this.DataSource, "LastName");
			this.textBoxPersonnelNumber.DataBindings.Add("Text", this.DataSource, "PersonnelBarcode");
			this.textBoxPhoneNumber.DataBindings.Add("Text", this.DataSource, "PhoneNumber");
			this.textBoxEmailAddress.DataBindings.Add("Text", this.DataSource, "EmailAddress");
			// Bound to nullable IDs so that an empty combo maps to NULL. The values resolve to
			// items only once the combo lists are bound.
			this.comboBoxPersonnelGroup.DataBindings.Add("SelectedValue", this.DataSource, "NullablePersonnelGroupID");
            this.comboBoxSupervisor.DataBindings.Add("SelectedValue", this.DataSource, "NullableSupervisorID");
            this.textBoxLoginName.DataBindings.Add("Text", this.DataSource, "LoginName");
            // The two radio buttons bind to complementary entity properties. The personnel number
            // box's Enabled state follows radioButtonManual through the binding added in the
            // constructor.
            this.radioButtonAutomatic.DataBindings.Add("Checked", this.DataSource, "AutoBarcode");
            this.radioButtonManual.DataBindings.Add("Checked", this.DataSource, "NotAutoBarcode");
            this.kryptonCheckBoxIsTrainer.DataBindings.Add("Checked", this.DataSource, "IsTrainer");
            this.kryptonCheckBoxIsSupervisor.DataBindings.Add("Checked", this.DataSource, "IsSupervisor");
            this.kryptonCheckBoxExcludeFromRequiredTraining.DataBindings.Add("Checked", this.DataSource, "ExcludeFromAssignments");
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource, so the list shows names and
        /// yields IDs as soon as it is filled.
        /// </summary>
        private void bindPersonnelGroups()
        {
            this.comboBoxPersonnelGroup.DisplayMember = "PersonnelGroupName";
            this.comboBoxPersonnelGroup.ValueMember = "PersonnelGroupID";
            this.comboBoxPersonnelGroup.DataSource = PersonnelGroupDataSource.DefaultView;
        }

        private void bindSupervisor()
        {
            this.comboBoxSupervisor.DisplayMember = "PersonnelNameAndNumber";
            this.comboBoxSupervisor.ValueMember = "PersonnelID";
            this.comboBoxSupervisor.DataSource = this.SupervisorDataSource.DefaultView;
        }

        private void bindJobRoles()
        {
            this.personnelGeneral1.JobRolesDataSource = JobRolesDataSource;
        }

        #endregion
		#region Properties
		/// <summary>
		/// Reads through DataSource, so it throws if no entity has been assigned yet.
		/// </summary>
		public int PersonnelID
		{
			get { return this.DataSource.PersonnelID; }
		}
		/// <summary>
		/// A null value is ignored and the previous entity is kept. Otherwise the setter binds the
		/// header controls, passes the entity to the General tab, and relays the entity's
		/// PersonnelSaved through this form.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TelreRo.TrainingManager.BLL.Personnel DataSource
		{
			get { return datasource; }
			set 
			{
				if (value == null)
					return;
				datasource = value; 
				bindControls();
				this.personnelGeneral1.DataSource = this.DataSource;
				value.PersonnelSaved += new EventHandler(PersonnelForm_PersonnelSaved);
			}
		}
		/// <summary>
		/// Pass-through to the General tab control; no list is held by this form.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PickListValues JobRolesDataSource
		{
			get
			{
				return personnelGeneral1.JobRolesDataSource;
			}
			set
			{
				personnelGeneral1.JobRolesDataSource = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PickListValues SystemRolesDataSource
		{
			get
			{
				return this.personnelGeneral1.SystemRolesDataSource;
			}
			set
			{
				personnelGeneral1.SystemRolesDataSource = value;
			}
		}
		public PersonnelTranscript TranscriptControl
		{
			get
			{
				return this.personnelTranscript1;
			}
		}
		public PersonnelTrainingPlan TrainingPlanControl
		{
			get
			{
				return this.personnelTrainingPlan1;
			}
		}
		public PersonnelGeneral PersonnelGeneralControl
		{
			get
			{
				return this.personnelGeneral1;
			}
		}
		/// <summary>
		/// Keeps the view and shows its DefaultView in the transcript grid. The value must be
		/// non-null, because DefaultView is read at once.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TranscriptView TranscriptDataSource
		{
			get
			{
				return this.transcriptDataSource;
			}
			set
			{
				this.transcriptDataSource = value;
				this.personnelTranscript1.Grid.GridView.DataSource = value.DefaultView;
			}
		}
		/// <summary>
		/// Same pattern as TranscriptDataSource, for the Assignments grid.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RequiredCourses_All TrainingPlanDataSource
		{
			get
			{
				return this.trainingPlanDataSource;
			}
			set
			{
				this.trainingPlanDataSource = value;
				this.personnelTrainingPlan1.Grid.GridView.DataSource = value.DefaultView;
			}
		}
		/// <summary>
		/// A null value is ignored. Otherwise the list is stored and the group combo is rebound to
		/// it.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PersonnelGroups PersonnelGroupDataSource
		{
			get { return this.personnelgroupsdatasource; }
			set
			{
				if (value == null)
					return;
				this.personnelgroupsdatasource = value;
				this.bindPersonnelGroups();
			}
		}
		/// <summary>
		/// A null value is ignored. Otherwise the list is stored and the supervisor combo is
		/// rebound to it.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PersonnelSelectionValues SupervisorDataSource
		{
			get { return this.supervisordatasource; }
			set
			{
				if (value == null)
					return;
				this.supervisordatasource = value;
				this.bindSupervisor();
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PickListValues PersonnelStatusDataSource
		{
			get
			{
				return personnelGeneral1.PersonnelStatusDataSource;
			}
			set
			{
				this.personnelGeneral1.PersonnelStatusDataSource = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ClassificationView PersonnelClassificationDataSource
		{
			get
			{
				return this.personnelGeneral1.PersonnelClassificationDataSource;
			}
			set
			{
				this.personnelGeneral1.PersonnelClassificationDataSource = value;
			}
		}
        private TelreRo.TrainingManager.BLL.Personnel datasource = null;
        private PersonnelGroups personnelgroupsdatasource;
        private PersonnelSelectionValues supervisordatasource;
        private TranscriptView transcriptDataSource;
        private RequiredCourses_All trainingPlanDataSource;
        #endregion
        #region EventHandlers

        #region User defined
		#region PersonnelSaved 

        /// <summary>
        /// Re-raised with the original sender, which is the Personnel entity and not this form.
        /// </summary>
        private void PersonnelForm_PersonnelSaved(object sender, EventArgs e)
        {
            if (this.PersonnelSaved != null)
            {
                this.PersonnelSaved(sender, e);
            }
        }
		#endregion
		#endregion
		#endregion
		#region Properties
		/// <summary>
		/// Convert.ToInt32 turns a null SelectedValue into 0, so "no group selected" reads as 0.
		/// </summary>
		public int SelectedPersonnelGroupID
		{
			get
			{ 
				return Convert.ToInt32(this.comboBoxPersonnelGroup.SelectedValue);
			}
		}
        #endregion
		#region Methods
		#region tabPageTranscript_Layout 

        /// <summary>
        /// Runs on every layout pass of the Transcript tab, so the columns are re-spread after each
        /// resize.
        /// </summary>
        private void tabPageTranscript_Layout(object sender, LayoutEventArgs e)
        {
            this.TranscriptControl.Grid.FillColumnsEvenly();
        }
		#endregion
		#region tabPageTrainingPlan_Layout 

        /// <summary>
        /// The LayoutEventArgs is passed on as plain EventArgs.
        /// </summary>
        private void tabPageTrainingPlan_Layout(object sender, LayoutEventArgs e)
        {
            if (this.AssignmentsTabLayout != null)
            {
                this.AssignmentsTabLayout(this, e);
            }
        }
		#endregion
		#endregion
		#region EventHandlers
		#region Control Event Handlers
		#region radioButtonAutomatic_CheckedChanged 

        /// <summary>
        /// Wired by the designer. Enabling of the number box is handled by the data binding, so
        /// this handler has nothing to do.
        /// </summary>
        private void radioButtonAutomatic_CheckedChanged(object sender, EventArgs e)
        {

        }
		#endregion
		#region radioButtonManual_CheckedChanged 

        private void radioButtonManual_CheckedChanged(object sender, EventArgs e)
        {                                                
                      
        }
		#endregion
		#region kryptonButtonSetPassword_Click 

        /// <summary>
        /// On OK, the hash is copied to the entity and the entity is saved immediately rather than
        /// on Save &amp; Close. Each catch below turns one business-rule exception from that save
        /// into a message and, where a field is involved, focuses that field.
        /// </summary>
        private void kryptonButtonSetPassword_Click(object sender, EventArgs e)
        {
            try
            {
                using (SetPasswordForm setPWForm = new SetPasswordForm())
                {
                    if (setPWForm.ShowDialog() == DialogResult.OK)
                    {
                        this.DataSource.PASSWORDHASH = setPWForm.PasswordHash;
                        this.DataSource.Save();
                    }
                }
            }
            catch (TelreRo.TrainingManager.BLL.InvalidPersonnelNumberException)
            {
                MessageBoxInformation.Show("The personnel number already exists.  Please enter a unique personnel number.", "Duplicate personnel number");
                this.textBoxPersonnelNumber.Focus();
            }
            catch (TelreRo.TrainingManager.BLL.DuplicateLoginNameException)
            {
                MessageBoxInformation.Show("The login name already exists.  Please enter a unique login name.", "Duplicate login name.");
                this.textBoxLoginName.Focus();
            }
            catch (TelreRo.TrainingManager.BLL.MissingFirstAndLastNameException)
            {
                MessageBoxInformation.Show("The first and last name have not been entered.  Please enter a first or last name.", "Missing first and last name.");
                this.textBoxFirstName.Focus();
            }
            catch (TelreRo.TrainingManager.BLL.MissingPersonnelNumberException)
            {
                MessageBoxInformation.Show("The personnel number has not been entered.  Please enter a personnel number or set it to Automatic.", "Missing personnel number.");
                this.textBoxPersonnelNumber.Focus();
            }
            catch (TelreRo.TrainingManager.BLL.TrainingRecordAccessDeniedException)
            {
                // Access-denied failures use the shared authorization message rather than a local
                // one.
                Authorization.DisplayAccessDeniedMessage();
            }
            catch (BLL.InvalidLoginNameException)
            {
                // No field is focused here, unlike the other validation branches.
                string title = "Invalid login name.";
                string message =  "Please enter a valid login name.";
                MessageBoxInformation.Show(message, title);
                
            }

        }
		#endregion
		#endregion
		#endregion
		#region Methods
		#region comboBoxPersonnelGroup_Validated 
        /// <summary>
        /// Text typed into the group combo that matches no list item leaves SelectedValue null, and
        /// that raises NewPersonnelGroupEntered. PersonnelGroupText and SetPersonnelGroupValue give
        /// a handler the typed text and a way to store an ID. An empty combo raises nothing.
        /// </summary>
        private void comboBoxPersonnelGroup_Validated(object sender, EventArgs e)
        {
            TelreRo.Common.Forms.Controls.KZComboBox comboBox = (TelreRo.Common.Forms.Controls.KZComboBox)sender;

            if (comboBox.Text.Length > 0 && comboBox.SelectedValue == null)
            {
                if (this.NewPersonnelGroupEntered != null)
                {
                    // The event is raised with null event args.
                    this.NewPersonnelGroupEntered(this, null);
                }
            }            
        }
		#endregion
		#endregion
		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string PersonnelGroupText
		{
			get
			{
				return this.comboBoxPersonnelGroup.Text;
			}
			set
			{
				this.comboBoxPersonnelGroup.Text = value;
			}
		}
        #endregion
		#region Methods
		/// <summary>
		/// Writes the entity field directly, bypassing the group combo's SelectedValue binding.
		/// </summary>
		public void SetPersonnelGroupValue(int groupID)
		{
			this.DataSource.PersonnelGroup_ID = groupID;
		}
		#region PersonnelForm_FormClosing 

		/// <summary>
		/// With pending changes, the close is cancelled first and then the user is asked. Yes
		/// leaves it cancelled and raises SaveAndCloseClicked, so closing is up to the subscriber;
		/// with no subscriber the form simply stays open. No rolls back through IsDirty = false and
		/// lets the close go ahead. Cancel keeps the form open.
		/// </summary>
		private void PersonnelForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(this.IsDirty)
			{
				e.Cancel = true;
				string mboxCaption = System.Windows.Forms.Application.ProductName;
				DialogResult result = MessageBox.Show("Do you want to save your changes?", mboxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				switch(result)
				{
					case DialogResult.Yes:
							this.SaveAndCloseClicked?.Invoke(this, null);
							break;
					case DialogResult.Cancel:
							break;
					case DialogResult.No:
							this.IsDirty = false;
							e.Cancel = false;
							break;
				}
			}		
		}
		#endregion
        #endregion
        #region Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDirty
        {
            // A row counts as changed if it is Added, or if it is Modified and some column differs
            // from its Original version; && binds tighter than ||, so Added rows always count. An
            // Original DBNull against a current "", 0 or false is not a difference. For example,
            // DBNull→0 is unchanged, while 3→4 is changed.
            get { return HasChangedValues(this.DataSource.DefaultView.Table) || this.isdirty || this.FileAttachments.ContainsUpdatedFiles; }
            set 
            { 
                // Setting true only raises the flag. Setting false also discards the table's
                // edits.
                this.isdirty = value;
                
                if(!value)
                {
                    // RejectChanges acts on the whole table behind the entity's view, reverting
                    // every row's edits, not just the current one.
                    this.DataSource.DefaultView.Table.RejectChanges();
                    ReadBindings(this);
                }

            }
        }
        // shows the saved values (e.g. the number the database gave) so that they are not written back over
        private static void ReadBindings(Control parent)
        {
            // Recurses depth-first, so bound controls inside group boxes, tab pages and user
            // controls are refreshed too.
            foreach (Control c in parent.Controls)
            {
                // ReadValue pulls the data-source value into the control property, the reverse of
                // the usual write-back.
                foreach (Binding b in c.DataBindings) b.ReadValue();
                ReadBindings(c);
            }
        }

        // Mono writes every binding back on validation: a row has changed only where a value differs (empty, 0 or false stand for NULL)
        private static bool HasChangedValues(System.Data.DataTable t) => t.Rows.Cast<System.Data.DataRow>().Any(r => r.RowState == System.Data.DataRowState.Added || r.RowState == System.Data.DataRowState.Modified
            && t.Columns.Cast<System.Data.DataColumn>().Any(c => !Equals(r[c, System.Data.DataRowVersion.Original], r[c]) && !(r[c, System.Data.DataRowVersion.Original] is DBNull && Convert.ToString(r[c]) is "" or "0" or "False")));
        #endregion
		#region EventHandlers
		#region User Defined
		#region FileAttachments _FileRemoved 

        private void FileAttachments_FileRemoved(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }
		#endregion
		#region FileAttachments _FileAdded 

        private void FileAttachments_FileAdded(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }
		#endregion
		#endregion
		#region Controls 
		/// <summary>
		/// Unchecking Supervisor on a saved record with direct reports opens a reassignment dialog.
		/// On OK, the reports are moved in the business layer at once. Otherwise the box is
		/// re-checked; that re-raises CheckedChanged with Checked true, so the inner branch is
		/// skipped and no second dialog appears.
		/// </summary>
		private void kryptonCheckBoxIsSupervisor_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				//if the checkbox becomes unchecked check for direct reports
				if (!((KryptonCheckBox)sender).Checked)
				{
					//only do this if the form is in edit mode, on add no direct reports can exist
					if (this.Mode == FormMode.Edit)
					{
						// Static query by this record's ID; it needs DataSource to be set.
						if (TelreRo.TrainingManager.BLL.Personnel.HasDirectReports(PersonnelID))
						{
							using (TelreRo.TrainingManager.Forms.ReassignDirectReportsForm reassignForm = new TelreRo.TrainingManager.Forms.ReassignDirectReportsForm())
							{
								reassignForm.BindSelectionFields();
								// The dialog is pre-filled with this person as the supervisor
								// being replaced.
								reassignForm.SelectedSupervisorFrom = this.PersonnelID;
								// The wait cursor is cleared before the modal dialog so the user
								// does not see it while choosing.
								Cursor.Current = Cursors.Default;

								if (reassignForm.ShowDialog() == DialogResult.OK)
								{
									TelreRo.TrainingManager.BLL.Personnel.ReassignDirectReports(reassignForm.SelectedSupervisorFrom, reassignForm.SelectedSupervisorTo);
									TelreRo.Common.Forms.MessageBoxInformation.Show("The direct reports have been reassigned.", "Reassignment complete.");
								}
								else
								{
									//reset the control since they cancelled the reassignment
									((KryptonCheckBox)sender).Checked = true;

									// A message appears only when the dialog reports Cancelled;
									// other non-OK results reset the box silently.
									if (reassignForm.Cancelled)
									{
										TelreRo.Common.Forms.MessageBoxInformation.Show("No changes have been made.", "Operation cancelled.");
									}
								}
							}
						}
					}
				}
			}
			finally
			{
				// Runs on every path, including exceptions, so the wait cursor never stays on.
				Cursor.Current = Cursors.Default;
			}
			
		}
		#endregion
		//Begin F1 Help
		#region PersonnelForm_KeyDown 

		private void PersonnelForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData must equal plain F1; combinations such as Shift+F1 include modifier bits and
			// do not match.
			if (e.KeyData == Keys.F1)
			{
				Program.OpenHelp("Personnel_Form.htm");
			}
		}
		#endregion

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// Opens the same help page as the F1 key.
			Program.OpenHelp("Personnel_Form.htm");
		}
		//End F1 Help

		#region Select buttons

		private void kryptonButtonSupervisorSearch_Click(object sender, EventArgs e)
		{
			// The search presenter works directly on the supervisor combo passed to it.
			SearchFormPresenter.SearchPersonnelPickList(this.comboBoxSupervisor);
		}

		private void kryptonButtonGroupSearch_Click(object sender, EventArgs e)
		{
			// Same as the supervisor search, but with the hierarchical group picker and the group
			// combo.
			SearchFormPresenter.SearchHierarchicalPersonnelGroupsPickList(this.comboBoxPersonnelGroup);
		}

		#endregion
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container holds the items created with it, the KryptonManager and the
			// ImageList; child controls are disposed by base.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelForm));
			this.kryptonManager = new Krypton.Toolkit.KryptonManager(this.components);
			this.kryptonPanel = new Krypton.Toolkit.KryptonPanel();
			this.pictureNavigator1 = new TelreRo.TrainingManager.UserControls.PictureNavigator();
			this.groupBoxOrganizationInformation = new System.Windows.Forms.GroupBox();
			this.kryptonCheckBoxIsTrainer = new Krypton.Toolkit.KryptonCheckBox();
			this.kryptonCheckBoxExcludeFromRequiredTraining = new Krypton.Toolkit.KryptonCheckBox();
			this.kryptonCheckBoxIsSupervisor = new Krypton.Toolkit.KryptonCheckBox();
			this.groupBoxAssetNumberAssignment = new System.Windows.Forms.GroupBox();
			this.radioButtonManual = new System.Windows.Forms.RadioButton();
			this.textBoxPersonnelNumber = new System.Windows.Forms.TextBox();
			this.radioButtonAutomatic = new System.Windows.Forms.RadioButton();
			this.groupBoxContactInformation = new System.Windows.Forms.GroupBox();
			this.kryptonButtonGroupSearch = new Krypton.Toolkit.KryptonButton();
			this.kryptonButtonSupervisorSearch = new Krypton.Toolkit.KryptonButton();
			this.kryptonBorderEdge2 = new Krypton.Toolkit.KryptonBorderEdge();
			this.textBoxPhoneNumber = new System.Windows.Forms.TextBox();
			this.comboBoxPersonnelGroup = new TelreRo.Common.Forms.Controls.KZComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.kryptonBorderEdge1 = new Krypton.Toolkit.KryptonBorderEdge();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxEmailAddress = new System.Windows.Forms.TextBox();
			this.kryptonButtonSetPassword = new Krypton.Toolkit.KryptonButton();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.textBoxLoginName = new System.Windows.Forms.TextBox();
			this.comboBoxSupervisor = new TelreRo.Common.Forms.Controls.KZComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxLastName = new System.Windows.Forms.TextBox();
			this.textBoxFirstName = new System.Windows.Forms.TextBox();
			this.tabControlPersonnel = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.personnelGeneral1 = new TelreRo.TrainingManager.UserControls.Personnel.PersonnelGeneral();
			this.tabPageTranscript = new System.Windows.Forms.TabPage();
			this.personnelTranscript1 = new TelreRo.TrainingManager.UserControls.Personnel.PersonnelTranscript();
			this.tabPageTrainingPlan = new System.Windows.Forms.TabPage();
			this.personnelTrainingPlan1 = new TelreRo.TrainingManager.UserControls.Personnel.PersonnelTrainingPlan();
			this.tabPageAttachments = new System.Windows.Forms.TabPage();
			this.personnelAttachments1 = new TelreRo.TrainingManager.UserControls.Personnel.PersonnelAttachments();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonSaveAndClosePersonnel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
			this.kryptonPanel.SuspendLayout();
			this.groupBoxOrganizationInformation.SuspendLayout();
			this.groupBoxAssetNumberAssignment.SuspendLayout();
			this.groupBoxContactInformation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxPersonnelGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxSupervisor)).BeginInit();
			this.tabControlPersonnel.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageTranscript.SuspendLayout();
			this.tabPageTrainingPlan.SuspendLayout();
			this.tabPageAttachments.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonPanel
			// 
			this.kryptonPanel.Controls.Add(this.pictureNavigator1);
			this.kryptonPanel.Controls.Add(this.groupBoxOrganizationInformation);
			this.kryptonPanel.Controls.Add(this.groupBoxAssetNumberAssignment);
			this.kryptonPanel.Controls.Add(this.groupBoxContactInformation);
			this.kryptonPanel.Controls.Add(this.tabControlPersonnel);
			this.kryptonPanel.Controls.Add(this.toolStrip1);
			this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel.Name = "kryptonPanel";
			this.kryptonPanel.PanelBackStyle = Krypton.Toolkit.PaletteBackStyle.FormMain;
			this.kryptonPanel.Size = new System.Drawing.Size(747, 546);
			this.kryptonPanel.TabIndex = 0;
			// 
			// pictureNavigator1
			// 
			this.pictureNavigator1.AllowDrop = true;
			this.pictureNavigator1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureNavigator1.ForeColor = System.Drawing.SystemColors.Control;
			this.pictureNavigator1.Location = new System.Drawing.Point(520, 38);
			this.pictureNavigator1.Name = "pictureNavigator1";
			this.pictureNavigator1.Padding = new System.Windows.Forms.Padding(1);
			this.pictureNavigator1.RecordNumber = 0;
			this.pictureNavigator1.Size = new System.Drawing.Size(215, 198);
			this.pictureNavigator1.TabIndex = 4;
			// 
			// groupBoxOrganizationInformation
			// 
			this.groupBoxOrganizationInformation.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxOrganizationInformation.Controls.Add(this.kryptonCheckBoxIsTrainer);
			this.groupBoxOrganizationInformation.Controls.Add(this.kryptonCheckBoxExcludeFromRequiredTraining);
			this.groupBoxOrganizationInformation.Controls.Add(this.kryptonCheckBoxIsSupervisor);
			this.groupBoxOrganizationInformation.Location = new System.Drawing.Point(310, 120);
			this.groupBoxOrganizationInformation.Name = "groupBoxOrganizationInformation";
			this.groupBoxOrganizationInformation.Size = new System.Drawing.Size(204, 116);
			this.groupBoxOrganizationInformation.TabIndex = 2;
			this.groupBoxOrganizationInformation.TabStop = false;
			this.groupBoxOrganizationInformation.Text = "Miscellaneous";
			// 
			// kryptonCheckBoxIsTrainer
			// 
			this.kryptonCheckBoxIsTrainer.LabelStyle = Krypton.Toolkit.LabelStyle.NormalPanel;
			this.kryptonCheckBoxIsTrainer.Location = new System.Drawing.Point(6, 47);
			this.kryptonCheckBoxIsTrainer.Name = "kryptonCheckBoxIsTrainer";
			this.kryptonCheckBoxIsTrainer.Size = new System.Drawing.Size(59, 16);
			this.kryptonCheckBoxIsTrainer.TabIndex = 1;
			this.kryptonCheckBoxIsTrainer.Text = "Trainer";
			this.kryptonCheckBoxIsTrainer.Values.Text = "Trainer";
			// 
			// kryptonCheckBoxExcludeFromRequiredTraining
			// 
			this.kryptonCheckBoxExcludeFromRequiredTraining.LabelStyle = Krypton.Toolkit.LabelStyle.NormalPanel;
			this.kryptonCheckBoxExcludeFromRequiredTraining.Location = new System.Drawing.Point(6, 69);
			this.kryptonCheckBoxExcludeFromRequiredTraining.Name = "kryptonCheckBoxExcludeFromRequiredTraining";
			this.kryptonCheckBoxExcludeFromRequiredTraining.Size = new System.Drawing.Size(174, 16);
			this.kryptonCheckBoxExcludeFromRequiredTraining.TabIndex = 2;
			this.kryptonCheckBoxExcludeFromRequiredTraining.Text = "Exclude from required training";
			this.kryptonCheckBoxExcludeFromRequiredTraining.Values.Text = "Exclude from required training";
			// 
			// kryptonCheckBoxIsSupervisor
			// 
			this.kryptonCheckBoxIsSupervisor.LabelStyle = Krypton.Toolkit.LabelStyle.NormalPanel;
			this.kryptonCheckBoxIsSupervisor.Location = new System.Drawing.Point(6, 25);
			this.kryptonCheckBoxIsSupervisor.Name = "kryptonCheckBoxIsSupervisor";
			this.kryptonCheckBoxIsSupervisor.Size = new System.Drawing.Size(77, 16);
			this.kryptonCheckBoxIsSupervisor.TabIndex = 0;
			this.kryptonCheckBoxIsSupervisor.Text = "Supervisor";
			this.kryptonCheckBoxIsSupervisor.Values.Text = "Supervisor";
			// 
			// groupBoxAssetNumberAssignment
			// 
			this.groupBoxAssetNumberAssignment.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxAssetNumberAssignment.Controls.Add(this.radioButtonManual);
			this.groupBoxAssetNumberAssignment.Controls.Add(this.textBoxPersonnelNumber);
			this.groupBoxAssetNumberAssignment.Controls.Add(this.radioButtonAutomatic);
			this.groupBoxAssetNumberAssignment.Location = new System.Drawing.Point(310, 38);
			this.groupBoxAssetNumberAssignment.Name = "groupBoxAssetNumberAssignment";
			this.groupBoxAssetNumberAssignment.Size = new System.Drawing.Size(204, 74);
			this.groupBoxAssetNumberAssignment.TabIndex = 1;
			this.groupBoxAssetNumberAssignment.TabStop = false;
			this.groupBoxAssetNumberAssignment.Text = "Personnel Number";
			// 
			// radioButtonManual
			// 
			this.radioButtonManual.AutoSize = true;
			this.radioButtonManual.Location = new System.Drawing.Point(79, 46);
			this.radioButtonManual.Name = "radioButtonManual";
			this.radioButtonManual.Size = new System.Drawing.Size(60, 17);
			this.radioButtonManual.TabIndex = 2;
			this.radioButtonManual.Text = "Manual";
			this.radioButtonManual.UseVisualStyleBackColor = true;
			this.radioButtonManual.CheckedChanged += new System.EventHandler(this.radioButtonManual_CheckedChanged);
			// 
			// textBoxPersonnelNumber
			// 
			this.textBoxPersonnelNumber.Location = new System.Drawing.Point(6, 19);
			this.textBoxPersonnelNumber.MaxLength = 50;
			this.textBoxPersonnelNumber.Name = "textBoxPersonnelNumber";
			this.textBoxPersonnelNumber.Size = new System.Drawing.Size(133, 20);
			this.textBoxPersonnelNumber.TabIndex = 0;
			// 
			// radioButtonAutomatic
			// 
			this.radioButtonAutomatic.AutoSize = true;
			this.radioButtonAutomatic.Location = new System.Drawing.Point(6, 46);
			this.radioButtonAutomatic.Name = "radioButtonAutomatic";
			this.radioButtonAutomatic.Size = new System.Drawing.Size(72, 17);
			this.radioButtonAutomatic.TabIndex = 1;
			this.radioButtonAutomatic.Text = "Automatic";
			this.radioButtonAutomatic.UseVisualStyleBackColor = true;
			this.radioButtonAutomatic.CheckedChanged += new System.EventHandler(this.radioButtonAutomatic_CheckedChanged);
			// 
			// groupBoxContactInformation
			// 
			this.groupBoxContactInformation.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxContactInformation.Controls.Add(this.kryptonButtonGroupSearch);
			this.groupBoxContactInformation.Controls.Add(this.kryptonButtonSupervisorSearch);
			this.groupBoxContactInformation.Controls.Add(this.kryptonBorderEdge2);
			this.groupBoxContactInformation.Controls.Add(this.textBoxPhoneNumber);
			this.groupBoxContactInformation.Controls.Add(this.comboBoxPersonnelGroup);
			this.groupBoxContactInformation.Controls.Add(this.label4);
			this.groupBoxContactInformation.Controls.Add(this.kryptonBorderEdge1);
			this.groupBoxContactInformation.Controls.Add(this.label8);
			this.groupBoxContactInformation.Controls.Add(this.textBoxEmailAddress);
			this.groupBoxContactInformation.Controls.Add(this.kryptonButtonSetPassword);
			this.groupBoxContactInformation.Controls.Add(this.label7);
			this.groupBoxContactInformation.Controls.Add(this.label9);
			this.groupBoxContactInformation.Controls.Add(this.label10);
			this.groupBoxContactInformation.Controls.Add(this.textBoxLoginName);
			this.groupBoxContactInformation.Controls.Add(this.comboBoxSupervisor);
			this.groupBoxContactInformation.Controls.Add(this.label6);
			this.groupBoxContactInformation.Controls.Add(this.textBoxLastName);
			this.groupBoxContactInformation.Controls.Add(this.textBoxFirstName);
			this.groupBoxContactInformation.Location = new System.Drawing.Point(13, 38);
			this.groupBoxContactInformation.Name = "groupBoxContactInformation";
			this.groupBoxContactInformation.Size = new System.Drawing.Size(289, 198);
			this.groupBoxContactInformation.TabIndex = 0;
			this.groupBoxContactInformation.TabStop = false;
			this.groupBoxContactInformation.Text = "Personnel Information";
			// 
			// kryptonButtonGroupSearch
			// 
			this.kryptonButtonGroupSearch.Location = new System.Drawing.Point(261, 104);
			this.kryptonButtonGroupSearch.Name = "kryptonButtonGroupSearch";
			this.kryptonButtonGroupSearch.Size = new System.Drawing.Size(22, 22);
			this.kryptonButtonGroupSearch.TabIndex = 7;
			this.kryptonButtonGroupSearch.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
			this.kryptonButtonGroupSearch.Values.Text = "";
			this.kryptonButtonGroupSearch.Click += new System.EventHandler(this.kryptonButtonGroupSearch_Click);
			// 
			// kryptonButtonSupervisorSearch
			// 
			this.kryptonButtonSupervisorSearch.AutoSize = true;
			this.kryptonButtonSupervisorSearch.Location = new System.Drawing.Point(261, 78);
			this.kryptonButtonSupervisorSearch.Name = "kryptonButtonSupervisorSearch";
			this.kryptonButtonSupervisorSearch.Size = new System.Drawing.Size(22, 22);
			this.kryptonButtonSupervisorSearch.TabIndex = 5;
			this.kryptonButtonSupervisorSearch.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
			this.kryptonButtonSupervisorSearch.Values.Text = "";
			this.kryptonButtonSupervisorSearch.Click += new System.EventHandler(this.kryptonButtonSupervisorSearch_Click);
			// 
			// kryptonBorderEdge2
			// 
			this.kryptonBorderEdge2.AutoSize = false;
			this.kryptonBorderEdge2.Location = new System.Drawing.Point(6, 132);
			this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
			this.kryptonBorderEdge2.Size = new System.Drawing.Size(277, 1);
			this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
			// 
			// textBoxPhoneNumber
			// 
			this.textBoxPhoneNumber.Location = new System.Drawing.Point(80, 139);
			this.textBoxPhoneNumber.MaxLength = 50;
			this.textBoxPhoneNumber.Name = "textBoxPhoneNumber";
			this.textBoxPhoneNumber.Size = new System.Drawing.Size(203, 20);
			this.textBoxPhoneNumber.TabIndex = 8;
			// 
			// comboBoxPersonnelGroup
			// 
			this.comboBoxPersonnelGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.comboBoxPersonnelGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxPersonnelGroup.DropDownWidth = 178;
			this.comboBoxPersonnelGroup.FormattingEnabled = true;
			this.comboBoxPersonnelGroup.Location = new System.Drawing.Point(80, 105);
			this.comboBoxPersonnelGroup.MaxLength = 50;
			this.comboBoxPersonnelGroup.Name = "comboBoxPersonnelGroup";
			this.comboBoxPersonnelGroup.Size = new System.Drawing.Size(178, 20);
			this.comboBoxPersonnelGroup.TabIndex = 6;
			this.comboBoxPersonnelGroup.Validated += new System.EventHandler(this.comboBoxPersonnelGroup_Validated);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 142);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 13);
			this.label4.TabIndex = 17;
			this.label4.Text = "Phone:";
			// 
			// kryptonBorderEdge1
			// 
			this.kryptonBorderEdge1.AutoSize = false;
			this.kryptonBorderEdge1.Location = new System.Drawing.Point(6, 72);
			this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
			this.kryptonBorderEdge1.Size = new System.Drawing.Size(277, 1);
			this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(7, 108);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(39, 13);
			this.label8.TabIndex = 33;
			this.label8.Text = "Group:";
			// 
			// textBoxEmailAddress
			// 
			this.textBoxEmailAddress.Location = new System.Drawing.Point(80, 165);
			this.textBoxEmailAddress.MaxLength = 50;
			this.textBoxEmailAddress.Name = "textBoxEmailAddress";
			this.textBoxEmailAddress.Size = new System.Drawing.Size(203, 20);
			this.textBoxEmailAddress.TabIndex = 9;
			// 
			// kryptonButtonSetPassword
			// 
			this.kryptonButtonSetPassword.AutoSize = true;
			this.kryptonButtonSetPassword.Location = new System.Drawing.Point(185, 45);
			this.kryptonButtonSetPassword.Name = "kryptonButtonSetPassword";
			this.kryptonButtonSetPassword.Size = new System.Drawing.Size(98, 21);
			this.kryptonButtonSetPassword.TabIndex = 3;
			this.kryptonButtonSetPassword.Values.Text = "Set Password...";
			this.kryptonButtonSetPassword.Click += new System.EventHandler(this.kryptonButtonSetPassword_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(7, 168);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(35, 13);
			this.label7.TabIndex = 23;
			this.label7.Text = "Email:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(7, 82);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(60, 13);
			this.label9.TabIndex = 34;
			this.label9.Text = "Supervisor:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(7, 22);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(38, 13);
			this.label10.TabIndex = 24;
			this.label10.Text = "Name:";
			// 
			// textBoxLoginName
			// 
			this.textBoxLoginName.Location = new System.Drawing.Point(80, 45);
			this.textBoxLoginName.MaxLength = 50;
			this.textBoxLoginName.Name = "textBoxLoginName";
			this.textBoxLoginName.Size = new System.Drawing.Size(99, 20);
			this.textBoxLoginName.TabIndex = 2;
			// 
			// comboBoxSupervisor
			// 
			this.comboBoxSupervisor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBoxSupervisor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxSupervisor.DropDownWidth = 250;
			this.comboBoxSupervisor.FormattingEnabled = true;
			this.comboBoxSupervisor.Location = new System.Drawing.Point(80, 79);
			this.comboBoxSupervisor.MaxLength = 50;
			this.comboBoxSupervisor.Name = "comboBoxSupervisor";
			this.comboBoxSupervisor.Size = new System.Drawing.Size(178, 20);
			this.comboBoxSupervisor.TabIndex = 4;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(67, 13);
			this.label6.TabIndex = 21;
			this.label6.Text = "Login Name:";
			// 
			// textBoxLastName
			// 
			this.textBoxLastName.Location = new System.Drawing.Point(185, 19);
			this.textBoxLastName.MaxLength = 50;
			this.textBoxLastName.Name = "textBoxLastName";
			this.textBoxLastName.Size = new System.Drawing.Size(98, 20);
			this.textBoxLastName.TabIndex = 1;
			// 
			// textBoxFirstName
			// 
			this.textBoxFirstName.Location = new System.Drawing.Point(80, 19);
			this.textBoxFirstName.MaxLength = 50;
			this.textBoxFirstName.Name = "textBoxFirstName";
			this.textBoxFirstName.Size = new System.Drawing.Size(99, 20);
			this.textBoxFirstName.TabIndex = 0;
			// 
			// tabControlPersonnel
			// 
			this.tabControlPersonnel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlPersonnel.Controls.Add(this.tabPageGeneral);
			this.tabControlPersonnel.Controls.Add(this.tabPageTranscript);
			this.tabControlPersonnel.Controls.Add(this.tabPageTrainingPlan);
			this.tabControlPersonnel.Controls.Add(this.tabPageAttachments);
			this.tabControlPersonnel.ImageList = this.imageList1;
			this.tabControlPersonnel.Location = new System.Drawing.Point(0, 252);
			this.tabControlPersonnel.Name = "tabControlPersonnel";
			this.tabControlPersonnel.SelectedIndex = 0;
			this.tabControlPersonnel.Size = new System.Drawing.Size(747, 294);
			this.tabControlPersonnel.TabIndex = 3;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.BackColor = System.Drawing.Color.Transparent;
			this.tabPageGeneral.Controls.Add(this.personnelGeneral1);
			this.tabPageGeneral.ImageIndex = 3;
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 23);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(739, 267);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// personnelGeneral1
			// 
			this.personnelGeneral1.BackColor = System.Drawing.SystemColors.Control;
			this.personnelGeneral1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.personnelGeneral1.Location = new System.Drawing.Point(0, 0);
			this.personnelGeneral1.Name = "personnelGeneral1";
			this.personnelGeneral1.Size = new System.Drawing.Size(739, 267);
			this.personnelGeneral1.TabIndex = 0;
			// 
			// tabPageTranscript
			// 
			this.tabPageTranscript.BackColor = System.Drawing.Color.Transparent;
			this.tabPageTranscript.Controls.Add(this.personnelTranscript1);
			this.tabPageTranscript.ImageIndex = 0;
			this.tabPageTranscript.Location = new System.Drawing.Point(4, 23);
			this.tabPageTranscript.Name = "tabPageTranscript";
			this.tabPageTranscript.Size = new System.Drawing.Size(739, 267);
			this.tabPageTranscript.TabIndex = 1;
			this.tabPageTranscript.Text = "Transcript";
			this.tabPageTranscript.UseVisualStyleBackColor = true;
			// 
			// personnelTranscript1
			// 
			this.personnelTranscript1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.personnelTranscript1.Location = new System.Drawing.Point(0, 0);
			this.personnelTranscript1.Name = "personnelTranscript1";
			this.personnelTranscript1.Size = new System.Drawing.Size(739, 267);
			this.personnelTranscript1.TabIndex = 0;
			// 
			// tabPageTrainingPlan
			// 
			this.tabPageTrainingPlan.BackColor = System.Drawing.Color.Transparent;
			this.tabPageTrainingPlan.Controls.Add(this.personnelTrainingPlan1);
			this.tabPageTrainingPlan.ImageIndex = 1;
			this.tabPageTrainingPlan.Location = new System.Drawing.Point(4, 23);
			this.tabPageTrainingPlan.Name = "tabPageTrainingPlan";
			this.tabPageTrainingPlan.Size = new System.Drawing.Size(739, 267);
			this.tabPageTrainingPlan.TabIndex = 2;
			this.tabPageTrainingPlan.Text = "Assignments";
			this.tabPageTrainingPlan.UseVisualStyleBackColor = true;
			// 
			// personnelTrainingPlan1
			// 
			this.personnelTrainingPlan1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.personnelTrainingPlan1.Location = new System.Drawing.Point(0, 0);
			this.personnelTrainingPlan1.Name = "personnelTrainingPlan1";
			this.personnelTrainingPlan1.Size = new System.Drawing.Size(739, 267);
			this.personnelTrainingPlan1.TabIndex = 0;
			this.personnelTrainingPlan1.Load += new System.EventHandler(this.personnelTrainingPlan1_Load);
			// 
			// tabPageAttachments
			// 
			this.tabPageAttachments.BackColor = System.Drawing.Color.Transparent;
			this.tabPageAttachments.Controls.Add(this.personnelAttachments1);
			this.tabPageAttachments.ImageIndex = 2;
			this.tabPageAttachments.Location = new System.Drawing.Point(4, 23);
			this.tabPageAttachments.Name = "tabPageAttachments";
			this.tabPageAttachments.Size = new System.Drawing.Size(739, 267);
			this.tabPageAttachments.TabIndex = 5;
			this.tabPageAttachments.Text = "Attachments";
			this.tabPageAttachments.UseVisualStyleBackColor = true;
			// 
			// personnelAttachments1
			// 
			this.personnelAttachments1.BackColor = System.Drawing.SystemColors.Control;
			this.personnelAttachments1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.personnelAttachments1.Location = new System.Drawing.Point(0, 0);
			this.personnelAttachments1.Name = "personnelAttachments1";
			this.personnelAttachments1.Size = new System.Drawing.Size(739, 267);
			this.personnelAttachments1.TabIndex = 0;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "karm16.png");
			this.imageList1.Images.SetKeyName(1, "korganizer_todo16.png");
			this.imageList1.Images.SetKeyName(2, "attach16.png");
			this.imageList1.Images.SetKeyName(3, "personal16.png");
			// 
			// toolStrip1
			// 
			this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSaveAndClosePersonnel,
            this.toolStripSeparator1,
            this.toolStripButton1});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(747, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonSaveAndClosePersonnel
			// 
			this.toolStripButtonSaveAndClosePersonnel.Image = global::TrainingManagerWindows.Properties.Resources.filesave16;
			this.toolStripButtonSaveAndClosePersonnel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSaveAndClosePersonnel.Name = "toolStripButtonSaveAndClosePersonnel";
			this.toolStripButtonSaveAndClosePersonnel.Size = new System.Drawing.Size(90, 22);
			this.toolStripButtonSaveAndClosePersonnel.Text = "&Save && Close";
			this.toolStripButtonSaveAndClosePersonnel.Click += new System.EventHandler(this.toolStripButtonSaveAndClosePersonnel_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = global::TrainingManagerWindows.Properties.Resources.help16;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton1.Text = "Help";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// PersonnelForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(747, 546);
			this.Controls.Add(this.kryptonPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PersonnelForm";
			this.Text = "Last, First (PSN000000)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PersonnelForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
			this.kryptonPanel.ResumeLayout(false);
			this.kryptonPanel.PerformLayout();
			this.groupBoxOrganizationInformation.ResumeLayout(false);
			this.groupBoxOrganizationInformation.PerformLayout();
			this.groupBoxAssetNumberAssignment.ResumeLayout(false);
			this.groupBoxAssetNumberAssignment.PerformLayout();
			this.groupBoxContactInformation.ResumeLayout(false);
			this.groupBoxContactInformation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxPersonnelGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxSupervisor)).EndInit();
			this.tabControlPersonnel.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageTranscript.ResumeLayout(false);
			this.tabPageTrainingPlan.ResumeLayout(false);
			this.tabPageAttachments.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

        #endregion
    }
}
