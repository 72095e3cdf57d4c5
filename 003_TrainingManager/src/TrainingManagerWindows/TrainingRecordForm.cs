/*
 * Edits one training transcript row for one person, with date, course, version, status, score,
 * hours, cost and notes. The constructor checks the person, then the caller sets the list data
 * sources and the Datasource transcript. Their setters bind the combos and controls, and the
 * Datasource setter also selects the course and version of the transcript's class session. Changes
 * to course, version or date are passed on through public events, with the new value as sender.
 * Application.Idle keeps the OK button tied to a valid course and version. Clicking the session ID
 * opens the class session editor and subscribes this form to static save and change events, which
 * refresh the fields; FormClosed removes those subscriptions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.Common.Forms;
using TrainingManagerWindows.Properties;
using TelreRo.TrainingManager.Presenters;
using TelreRo.Common;

namespace TelreRo.TrainingManager.Forms
{
    public partial class TrainingRecordForm : ThreePanelFormBase
    {
        /// <summary>
        /// Transcript being edited. bindControls binds the date, score, status, notes, cost and
        /// session ID controls to it.
        /// </summary>
        private Transcript datasource;
        private CourseSelectionValues coursesDataSource;
        private CourseDocumentVersions courseVersionsDataSource;
        private PickListValues statusDataSource;
        /// <summary>
        /// Stored and returned by Mode; nothing in this form reads it.
        /// </summary>
        private FormMode mode;
        /// <summary>
        /// Written only through the PersonnelID setter, so it only holds an ID whose name lookup
        /// succeeded.
        /// </summary>
        private int personnelid;

        #region Events                       
        /// <summary>
        /// Raised from comboBoxCourses_SelectedIndexChanged with the course ID as an int in the
        /// sender argument, not the form, and null event args.
        /// </summary>
        public event EventHandler SelectedCourseChanged;
        /// <summary>
        /// Raised with the selected version as an int sender whenever the version combo's value is
        /// not DBNull.
        /// </summary>
        public event EventHandler SelectedVersionChanged;
        /// <summary>
        /// Raised with the picker's full DateTime value as sender, time part included.
        /// </summary>
        public event EventHandler SelectedDateChanged;
        #endregion

        #region Constructor
        /// <summary>
        /// Throws ApplicationException through the PersonnelID setter when no person name is found
        /// for personnelID.
        /// </summary>
        public TrainingRecordForm(  int personnelID )
        {
            InitializeComponent();

            // Application.Idle is static and holds a reference to this form until the handler is
            // removed in TrainingRecordForm_FormClosed.
            Application.Idle += new EventHandler(Application_Idle);

            this.PersonnelID = personnelID;

            //Set up events
            this.comboBoxCourses.SelectedIndexChanged += new EventHandler(comboBoxCourses_SelectedIndexChanged);

            this.Text = Application.ProductName;
            this.textBoxScore.ValidationFailed += new EventHandler(textBoxScore_ValidationFailed);
            this.kzTextBoxHours.ValidationFailed += new EventHandler(kzTextBoxHours_ValidationFailed);
            this.buttonOk.Click += new EventHandler(buttonOk_Click);
            this.kryptonLabelSessionID.Click += new EventHandler(kryptonLabelSessionID_Click);
            this.KZComboBoxColorStatus.SelectedIndexChanged += new EventHandler(KZComboBoxColorStatus_SelectedIndexChanged);
            // Without this cleanup, the static events would keep calling handlers that touch the
            // closed form's controls.
            this.FormClosed += new FormClosedEventHandler(TrainingRecordForm_FormClosed);
        }

        void TrainingRecordForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Idle -= new EventHandler(Application_Idle);
            ClassSessions.ClassSessionSaved -= new EventHandler(ClassSessions_ClassSessionSaved);
            Transcript.TranscriptChanged -= new EventHandler(Transcript_TranscriptChanged);
        }
        #endregion

        #region Form Events
        /// <summary>
        /// When Hours is not empty and does not parse as a double, resetting DialogResult to None
        /// keeps the dialog open. For example, "abc" is rejected, while "" and "1.5" pass.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            //Validate hours is numeric when it was entered
            double num;
            if (!(string.IsNullOrEmpty(this.Hours)) && !(double.TryParse(this.Hours, out num)))
            {
                MessageBoxInformation.Show("Enter a numeric value for Hours or leave it blank.", "Invalid Hours");
                this.DialogResult = DialogResult.None;
                this.kzTextBoxHours.Focus();
            }
        }

        /// <summary>
        /// The transcript is cast to DAL._Transcript to read ClassSession_ID. Removing each handler
        /// before adding it means repeated clicks leave one subscription, not one per click.
        /// </summary>
        private void kryptonLabelSessionID_Click(object sender, EventArgs e)
        {
            Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.Edit, ((DAL._Transcript)this.Datasource).ClassSession_ID);
            ClassSessions.ClassSessionSaved -= new EventHandler(ClassSessions_ClassSessionSaved);
            ClassSessions.ClassSessionSaved += new EventHandler(ClassSessions_ClassSessionSaved);
            Transcript.TranscriptChanged -= new EventHandler(Transcript_TranscriptChanged);
            Transcript.TranscriptChanged += new EventHandler(Transcript_TranscriptChanged);
        }

        /// <summary>
        /// The sender is the changed Transcript. Both tables get TranscriptID as primary key so
        /// Merge updates the matching row in place instead of appending a copy. Score is written
        /// straight to the text box, and the other bound controls re-read their values from the
        /// merged row.
        /// </summary>
        void Transcript_TranscriptChanged(object sender, EventArgs e)
        {
            Transcript tempTranscript = (Transcript)sender;
            ((Transcript)this.Datasource).DefaultView.Table.PrimaryKey = new DataColumn[] { ((Transcript)this.Datasource).DefaultView.Table.Columns["TranscriptID"] };
            ((Transcript)tempTranscript).DefaultView.Table.PrimaryKey = new DataColumn[] { ((Transcript)tempTranscript).DefaultView.Table.Columns["TranscriptID"] };
            ((Transcript)this.Datasource).DefaultView.Table.Merge(((Transcript)tempTranscript).DefaultView.Table);
            textBoxScore.Text = Datasource.Score.ToString();
            this.ReadValueFromDataSource(this.KZComboBoxColorStatus);
            this.ReadValueFromDataSource(dateTimePickerNewSession);
            this.ReadValueFromDataSource(kryptonNumericUpDownStudentCost);
            this.ReadValueFromDataSource(textBoxNotes);
            this.ReadValueFromDataSource(kzTextBoxHours);
        }

        /// <summary>
        /// Reads only the first binding of the control; a control with no bindings is left as it
        /// is.
        /// </summary>
        private void ReadValueFromDataSource(Control DataBoundControl)
        {
            if (DataBoundControl.DataBindings.Count > 0)
                DataBoundControl.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// The sender is the saved ClassSessions. The course is set before the version, so any
        /// reaction to the course change happens before the version is picked. Hours is copied as
        /// text because it has no data binding.
        /// </summary>
        void ClassSessions_ClassSessionSaved(object sender, EventArgs e)
        {
            ClassSessions tempClassSession = (ClassSessions)sender;
            this.comboBoxCourses.SelectedValue = ((DAL._ClassSessions)tempClassSession).Course_ID;
            this.comboBoxVersions.SelectedValue = ((DAL._ClassSessions)tempClassSession).CourseVersion;
            kzTextBoxHours.Text = tempClassSession.Hours.ToString();
        }

        /// <summary>
        /// Raised by the KZTextBox when input breaks its Decimal key rule; focus is moved back so
        /// the user can correct it.
        /// </summary>
        void kzTextBoxHours_ValidationFailed(object sender, EventArgs e)
        {
            string messageText = "Please enter only Numbers or Decimals in the Hours field, or leave the field empty.";
            string messageCaption = "Data Validation";
            MessageBoxInformation.Show(messageText, messageCaption);
            kzTextBoxHours.Focus();
        }

        void textBoxScore_ValidationFailed(object sender, EventArgs e)
        {
            string messageText = "Please enter only Numbers or Decimals in the Score field, or leave the field empty.";
            string messageCaption = "Data Validation";
            MessageBoxInformation.Show(messageText, messageCaption);
            this.textBoxScore.Focus();
        }

        /// <summary>
        /// Runs each time the message queue empties. OK is enabled only while both combos hold a
        /// value that is neither null nor DBNull.
        /// </summary>
        void Application_Idle(object sender, EventArgs e)
        {
            buttonOk.Enabled = (comboBoxCourses.SelectedValue != DBNull.Value && comboBoxVersions.SelectedValue != DBNull.Value && comboBoxCourses.SelectedValue != null && comboBoxVersions.SelectedValue != null);
        }

        private void KZComboBoxColorStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            hideOrShowFieldsBasedOnStatus();
        }
        
        /// <summary>
        /// Applied on load as well as on change, so a record opened with a status other than 2 or 3
        /// starts with score and hours hidden.
        /// </summary>
        private void TrainingRecordForm_Load(object sender, EventArgs e)
        {
            hideOrShowFieldsBasedOnStatus();
        }

        /// <summary>
        /// Skips DBNull so that an empty list entry raises no event with an invalid ID.
        /// </summary>
        private void comboBoxCourses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedCourseChanged != null && comboBoxCourses.SelectedValue != DBNull.Value)
                SelectedCourseChanged(Convert.ToInt32(comboBoxCourses.SelectedValue), null);
        }

        private void dateTimePickerNewSession_ValueChanged(object sender, EventArgs e)
        {
            if (SelectedDateChanged != null)
                SelectedDateChanged( dateTimePickerNewSession.Value, null);
        }


        private void comboBoxVersions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedVersionChanged != null && comboBoxVersions.SelectedValue != DBNull.Value)
                SelectedVersionChanged(Convert.ToInt32(comboBoxVersions.SelectedValue), null);
        }

        private void kryptonButtonCourseSearch_Click(object sender, EventArgs e)
        {
            // Hands the course combo to the search presenter, which works on that control
            // directly.
            SearchFormPresenter.SearchCoursesPickList(comboBoxCourses);
        }

        private void kryptonButtonHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file in the application's startup folder at the transcript topic.
            TelreRo.Common.Utilities.OpenHelp(Application.StartupPath + "\\TrainingManagerUserGuide.chm", "Transcript.htm");
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Hides or shows non-relevant fields based on the status of the record
        /// </summary>
        private void hideOrShowFieldsBasedOnStatus()
        {
            //Make score control visible or invisible based on the selected status
            textBoxScore.Visible = (
                                        Convert.ToInt32(KZComboBoxColorStatus.SelectedValue) == 2 
                                        || Convert.ToInt32(KZComboBoxColorStatus.SelectedValue) == 3
                                    );
            // Score, its label, hours and its label all share one visibility, shown only for
            // status IDs 2 and 3. For example, status 1 hides all four and clears the score, while
            // the hours text is kept.
            labelScore.Visible = textBoxScore.Visible;
            // Because the score box is bound with OnPropertyChanged, clearing it also updates the
            // bound Score value.
            if (!textBoxScore.Visible) { textBoxScore.Text = string.Empty; }
            
            labelHours.Visible = textBoxScore.Visible;
            kzTextBoxHours.Visible = textBoxScore.Visible;
        }

        /// <summary>
        /// OnPropertyChanged writes each edit to the transcript at once, not when focus leaves.
        /// Course, version and hours are not bound; they are set through properties. Adding a
        /// second binding to the same control property is rejected, so this runs once per
        /// transcript.
        /// </summary>
        private void bindControls()
        {
            this.dateTimePickerNewSession.DataBindings.Add("Value", this.Datasource, "CompletionDate", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBoxScore.DataBindings.Add("Text", Datasource, "Score", true, DataSourceUpdateMode.OnPropertyChanged);
            this.KZComboBoxColorStatus.DataBindings.Add("SelectedValue", Datasource, "Status_ID", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBoxNotes.DataBindings.Add("Text", Datasource, "Notes", true, DataSourceUpdateMode.OnPropertyChanged);
            this.kryptonNumericUpDownStudentCost.DataBindings.Add("Value", Datasource, "StudentCost", true, DataSourceUpdateMode.OnPropertyChanged);
            this.kryptonLabelSessionID.DataBindings.Add("Text", Datasource, "ClassSession_ID", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource, so the list binds once with the
        /// right columns.
        /// </summary>
        private void bindCourses()
        {
            this.comboBoxCourses.DisplayMember = "CourseTitleAndNumberWithStatus";
            this.comboBoxCourses.ValueMember = "CourseID";
            this.comboBoxCourses.DataSource = CoursesDataSource.DefaultView;
        }

        private void bindCourseVersionHistory()
        {
            this.comboBoxVersions.DisplayMember = "COURSEDOCVERSION";
            this.comboBoxVersions.ValueMember = "COURSEVERSION";
            this.comboBoxVersions.DataSource = this.CourseVersionsDataSource.DefaultView;
        }

        private void bindStatus()
        {
            this.KZComboBoxColorStatus.DisplayMember = "DisplayText";
            this.KZComboBoxColorStatus.ValueMember = "PickListValueID";
            this.KZComboBoxColorStatus.DataSource = this.StatusDataSource.DefaultView;
        }

        /// <summary>
        /// Loads only the versions whose COURSE_ID equals courseID, sorts them by COURSEVERSION,
        /// and assigns them through CourseVersionsDataSource, which rebinds the version combo.
        /// </summary>
        private void bindCourseVersion( int courseID )
        {
            CourseDocumentVersions courseDocVersions = new CourseDocumentVersions();
            courseDocVersions.Where.COURSE_ID.Value = courseID;
            courseDocVersions.Where.COURSE_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            courseDocVersions.Query.Load();
            courseDocVersions.Sort = "COURSEVERSION";
            CourseVersionsDataSource = courseDocVersions;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Validation runs before the field is written, so a failed lookup leaves the previous ID
        /// in place.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PersonnelID
        {
            get { return this.personnelid; }
            set 
            {            
                if (String.IsNullOrEmpty(TelreRo.TrainingManager.BLL.Personnel.GetPersonnelNameAndNumberByID(value))) 
                {
                    throw new ApplicationException("Personnel record not found.");
                }

                this.personnelid = value;
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime CompletionDate
        {
            // Both getter and setter drop the time part; a picker value of 14:30 on a day reads
            // back as midnight of that day.
            get { return this.dateTimePickerNewSession.Value.Date; }
            set { this.dateTimePickerNewSession.Value = value.Date; }
        }

        /// <summary>
        /// Score can have the following values: Pass, Fail, or Numeric
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Score
        {
            get 
            {
                return (textBoxScore.Text.Length == 0) ? String.Empty : textBoxScore.Text ;
                
            }
            set { this.textBoxScore.Text = value.ToString(); }        
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CourseID
        {
            get 
            {             
                // Returns -1 when the selection is DBNull; any other value is converted to an int.
                return (comboBoxCourses.SelectedValue == DBNull.Value)
                    ? -1 
                    : Convert.ToInt32( comboBoxCourses.SelectedValue ); 
            }
            set 
            {
                // Throws before the combo changes when no course name is found for the ID.
                if (String.IsNullOrEmpty(TelreRo.TrainingManager.BLL.Courses.GetCourseNameAndNumberByID(value))) 
                {
                    throw new ApplicationException("Course record not found.");
                }

                this.comboBoxCourses.SelectedValue = Convert.ToInt32( value ); 
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CourseVersion
        {
            // Convert.ToInt32 turns a null selection into 0.
            get { return Convert.ToInt32(comboBoxVersions.SelectedValue); }
            set { this.comboBoxVersions.SelectedValue = Convert.ToInt32(value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Status
        {
            get
            {
                // Convert.ToInt32 turns a null selection into 0.
                return Convert.ToInt32( KZComboBoxColorStatus.SelectedValue );
            }
            set { KZComboBoxColorStatus.SelectedValue = Convert.ToInt32(value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal StudentCost
        {
            get { return kryptonNumericUpDownStudentCost.Value; }
            set { kryptonNumericUpDownStudentCost.Value = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Notes
        {
            get { return this.textBoxNotes.Text; }
            set { this.textBoxNotes.Text = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormMode Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        /// <summary>
        /// Rebinds the controls on every set and reads value.s_TranscriptID, so value must not be
        /// null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Transcript Datasource
        {
            get { return this.datasource; }
            set 
            {
                //set the datasource for the transcript
                this.datasource = value;
                //bind the display controls to their respective database columns
                this.bindControls();
                
                //populate course and version 
                //ONLY if the transcript record has been assigned an ID 
                if (!String.IsNullOrEmpty( value.s_TranscriptID ))
                {
                    // Loads the class session whose ID equals the transcript's ClassSession_ID, to
                    // find its course and version.
                    ClassSessions tempClassSessions = new ClassSessions();
                    tempClassSessions.Where.ClassSessionID.Value = Datasource.ClassSession_ID;
                    tempClassSessions.Where.ClassSessionID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                    tempClassSessions.Query.Load();
                    
                    // A missing session leaves course and version unselected, so the Idle check
                    // keeps OK disabled.
                    if (tempClassSessions.RowCount > 0)
                    {                        
                        // The order matters: the course is selected and checked first (it may
                        // throw), then that course's versions are loaded, and only then can the
                        // version combo match CourseVersion.
                        this.CourseID = tempClassSessions.Course_ID;
                        bindCourseVersion(this.CourseID);
                        this.CourseVersion = tempClassSessions.CourseVersion;
                    }
                }
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Hours
        {
            // Raw text, possibly empty; buttonOk_Click checks that it parses as a number.
            get { return this.kzTextBoxHours.Text; }
            set { this.kzTextBoxHours.Text = value; }
        }

        /// <summary>
        /// Gets or sets the datasource for the course list
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CourseSelectionValues CoursesDataSource
        {
            get { return this.coursesDataSource; }
            set 
            { 
                // Each set replaces the course list and rebinds comboBoxCourses.
                this.coursesDataSource = value;
                bindCourses();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CourseDocumentVersions CourseVersionsDataSource
        {
            get { return this.courseVersionsDataSource; }
            set 
            {
                this.courseVersionsDataSource = value;
                bindCourseVersionHistory();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PickListValues StatusDataSource
        {
            get { return this.statusDataSource; }
            set
            {
                // LoadColors and DisplayOverlay run after bindStatus, so they work on the newly
                // bound status list.
                this.statusDataSource = value;

                bindStatus();

                this.KZComboBoxColorStatus.LoadColors();
                KZComboBoxColorStatus.DisplayOverlay();
            }
        }
        #endregion
    }
}
