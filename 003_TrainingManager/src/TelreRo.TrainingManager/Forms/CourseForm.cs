/*
 * Edits one course record in a Windows Forms dialog and hands save, close and new-category actions
 * to outside code through events instead of saving by itself. Callers assign the record and the
 * pick-list tables through properties whose setters bind the controls, so a combo box shows
 * nothing until its table is assigned. Dirty tracking combines three things: the record's row
 * state, a private flag set by attachment changes, and the attachment control's pending files.
 * That combined state decides whether closing asks to save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager.Presenters;

namespace TelreRo.TrainingManager.Forms
{
   public partial class CourseForm : TrainingManager.Forms.TrainingManagerFormBase
   {
      [DllImport("kernel32", EntryPoint = "LoadLibrary", CharSet = CharSet.Unicode, SetLastError = true)]
      public static extern IntPtr LoadLibrary(string lpFileName);

      public CourseForm()
         : base()
      {
         // On NT-family Windows the rich edit library is loaded before InitializeComponent creates
         // richTextBox1. The returned handle is not kept or checked.
         if (System.Environment.OSVersion.Platform == PlatformID.Win32NT) LoadLibrary("riched20");
         InitializeComponent();
         // Adding or removing an attachment sets the private dirty flag, so closing prompts even
         // when the course row itself is unchanged.
         FileAttachmentsControl.FileAdded += this.FileAttachmentsControl_FileAdded;
         FileAttachmentsControl.FileRemoved += this.FileAttachmentsControl_FileRemoved;
         this.textBoxCourseCredits.ValidationFailed += new EventHandler(textBoxCourseCredits_ValidationFailed);

         // KeyPreview lets CourseForm_KeyDown see F1 whichever child control has focus.
         this.KeyPreview = true;
         this.KeyDown += new KeyEventHandler(CourseForm_KeyDown);

         richTextBox1.TextChanged += new EventHandler( richTextBox1_TextChanged );

         this.Load += new EventHandler(CourseForm_Load);

         // Each hosted user control is given the tab page that contains it in the layout built by
         // InitializeComponent.
         this.FileAttachmentsControl.TabPageControl = this.tabPageFileAttachments;
         this.assignmentsForCourse1.TabPageControl = this.tabPageAssignments;
         this.VersionHistoryControl.TabPageControl = this.tabPageCourseVersionHistory;
      }

      #region Binding Data Section
      /// <summary>
      /// Binds the edit controls to properties of the Courses record and is called only from the
      /// DataSource setter. A second call would add the same control properties again, which
      /// DataBindings.Add rejects with an ArgumentException, so DataSource is assigned once per
      /// form.
      /// </summary>
      private void bindControls()
      {
         // Add any data you want to be bound to the form.
         this.textBoxCourseName.DataBindings.Add( "Text", this.DataSource, "CourseTitle" );
         // This must stay the first binding on textBoxCourseNumber, because CourseForm_CourseSaved
         // rereads DataBindings[0] to show the number after a save.
         this.textBoxCourseNumber.DataBindings.Add( "Text", this.DataSource, "CourseNumber" );
         // This is the only binding on comboBoxCourseCategory, so the DataBindings[0].ReadValue
         // call in the IsDirty setter refers to it.
         this.comboBoxCourseCategory.DataBindings.Add( "SelectedValue", this.DataSource, "NullableCourseCategoryID" );
         // Both radio buttons sit in groupBoxCourseNumber, so checking one clears the other. Each
         // writes its own property on the record.
         this.radioButtonAutomatic.DataBindings.Add( "Checked", this.DataSource, "AutoBarcode" );
         this.radioButtonManual.DataBindings.Add( "Checked", this.DataSource, "NotAutoBarcode" );

         this.comboBoxDefaultTrainer.DataBindings.Add( "SelectedValue", this.DataSource, "NullableDefaultTrainerID" );
         this.comboBoxCourseStatus.DataBindings.Add( "SelectedValue", this.DataSource, "NullableStatus_ID" );
         this.comboBoxDefaultLocation.DataBindings.Add( "SelectedValue", this.DataSource, "NullableLocationID" );
         
         // This binds to another control, not to the record, so the course number can be typed
         // only while Manual is checked.
         this.textBoxCourseNumber.DataBindings.Add("Enabled", this.radioButtonManual, "Checked");
         this.richTextBox1.DataBindings.Add("Text", this.DataSource, "Notes");
         this.textBoxCourseCredits.DataBindings.Add("Text", this.DataSource, "Credits");
         this.kryptonNumericUpDownDefaultStudentCost.DataBindings.Add("Value", this.DataSource, "DefaultStudentCost");             
         this.kryptonNumericUpDownDefaultFixedCost.DataBindings.Add("Value", this.DataSource, "DefaultFixedCost");
         
      }

      private void bindLocations()
      {
         // DisplayMember and ValueMember are set before DataSource, so the list is filled once
         // with the right columns.
         this.comboBoxDefaultLocation.DisplayMember = "DisplayText";
         this.comboBoxDefaultLocation.ValueMember = "PickListValueID";
         this.comboBoxDefaultLocation.DataSource = Locationdatasource.DefaultView;
      }


      private void bindCourseStatus()
      {
         this.comboBoxCourseStatus.DisplayMember = "DisplayText";
         this.comboBoxCourseStatus.ValueMember = "PickListValueID";
         this.comboBoxCourseStatus.DataSource = CourseStatusDataSource.DefaultView;
         this.comboBoxCourseStatus.PickListValueFieldName = "PickListValueID";

         // LoadColors and DisplayOverlay run only after the list source and PickListValueFieldName
         // are in place.
         comboBoxCourseStatus.LoadColors();
         comboBoxCourseStatus.DisplayOverlay();
      }

      private void bindCourseCategories()
      {
         this.comboBoxCourseCategory.DisplayMember = "CourseCategoryName";
         this.comboBoxCourseCategory.ValueMember = "CourseCategoryID";
         this.comboBoxCourseCategory.DataSource = CourseCategoryDataSource.DefaultView;
      }

      private void bindTrainers()
      {
         this.comboBoxDefaultTrainer.DisplayMember = "PersonnelNameAndNumber";
         this.comboBoxDefaultTrainer.ValueMember = "PersonnelID";
         this.comboBoxDefaultTrainer.DataSource = TrainerDataSource.DefaultView;
      }

      private Courses datasource;

      /// <summary>
      /// Datasource for Courses
      /// </summary>
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public Courses DataSource
      {
         get
         {
            return this.datasource;
         }
         set
         {
            // Setting the record binds every edit control and subscribes to the static
            // Courses.CourseSaved event. Each assignment adds one subscription, and Dispose in the
            // designer part removes one.
            this.datasource = value;
            bindControls();
            Courses.CourseSaved += new EventHandler( CourseForm_CourseSaved );
         }
      }

      /// <summary>
      /// Datasource for the TrainingPlanControl
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public RequiredCoursesAllDistinct TrainingPlanDataSource
      {
         get
         {
            return this.trainingPlanDataSource;
         }
         set
         {
            this.trainingPlanDataSource = value;
            // value.DefaultView is read at once, so a null value throws a NullReferenceException.
            // The grid shows the view, not the table object.
            this.assignmentsForCourse1.Grid.GridView.DataSource = value.DefaultView;
         }
      }

      private RequiredCoursesAllDistinct trainingPlanDataSource;

      /// <summary>
      /// Returns the courses TrainingPlan user control
      /// </summary>
      public UserControls.Assignments.AssignmentsForCourse TrainingPlanControl
      {
         get
         {
            return this.assignmentsForCourse1;
         }
      }

      /// <summary>
      /// Datasource for the Locations ComboBox
      /// </summary>
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public PickListValues Locationdatasource
      {
         get
         {
            return this.locationdatasource;
         }
         set
         {
            this.locationdatasource = value;
            bindLocations();
         }
      }



      /// <summary>
      /// Datasource for the CourseCategory ComboBox
      /// </summary>
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public CourseCategory CourseCategoryDataSource
      {
         get
         {
            return this.courseCategoryDatasource;
         }
         set
         {
            this.courseCategoryDatasource = value;
            bindCourseCategories();
         }
      }

      /// <summary>
      /// Datasource for the CourseStatus ComboBox
      /// </summary>
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public PickListValues CourseStatusDataSource
      {
         get
         {
            return this.courseStatusDatasource;
         }
         set
         {
            this.courseStatusDatasource = value;
            bindCourseStatus();
         }
      }


      /// <summary>
      /// Datasource for the Trainers ComboBox
      /// </summary>
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public PersonnelSelectionValues TrainerDataSource
      {
         get
         {
            return this.trainerDataSource;
         }
         set
         {
            this.trainerDataSource = value;
            bindTrainers();
         }
      }

      /// <summary>
      /// Datasource for the CourseVersionHistory Control
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CourseVersionHistory CourseVersionDataSource
      {
         get
         {
            // Reads and writes go straight to the history control, and the form keeps no copy of
            // its own.
            return this.courseVersionHistory1.DataSource;
         }
         set
         {
            courseVersionHistory1.DataSource = value;
         }
      }

      /// <summary>
      /// Returns the <see cref="UserControls.FileAttachments">FileAttachments</see> user control
      /// used on the CourseForm.
      /// </summary>
      public UserControls.FileAttachments FileAttachmentsControl
      {
         get
         {
            return this.fileAttachments1;
         }
      }

      #endregion

      #region Misc Section

      /// <summary>
      /// The Text of the CourseCategory ComboBOx
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public string CourseCategoryText
      {
         get
         {
            return this.comboBoxCourseCategory.Text;
         }
         set
         {
            this.comboBoxCourseCategory.Text = value;
         }
      }

      private bool isdirty = false;
      /// <summary>
      /// Whether or not the form has been modified from its original data.
      /// </summary>
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public bool IsDirty
      {
         get
         {
            // For example, with an unchanged row and no attachment added or removed, this is true
            // only if the attachment control reports ContainsUpdatedFiles.
            return ( DataSource.RowState != DataRowState.Unchanged || isdirty || FileAttachmentsControl.ContainsUpdatedFiles );
         }
         set
         {
            isdirty = value;
            // Setting false discards edits. RejectChanges restores every row of the table behind
            // the record's view, and then the category binding is reread so the combo shows the
            // restored value. ContainsUpdatedFiles is not cleared, so IsDirty can still read true
            // afterwards.
            if ( !value )
            {
               DataSource.DefaultView.Table.RejectChanges();
               this.comboBoxCourseCategory.DataBindings[0].ReadValue();
            }
         }
      }

      /// <summary>
      /// Returns user control <see cref="UserControls.CourseCatalog.CourseVersionHistory"/>
      /// </summary>
      public UserControls.CourseCatalog.CourseVersionHistory VersionHistoryControl
      {
         get
         {
            return this.courseVersionHistory1;
         }
      }

      #endregion

      #region Public Methods
      /// <summary>
      /// Sets the selected value of the combobox with the supplied categoryID
      /// </summary>
      /// <param name="categoryID">The id of the category you want to set</param>
      public void SetCourseCategoryValue(int categoryID)
      {
         // Writes the category straight to the record, not to the combo box. The combo box is
         // bound to NullableCourseCategoryID, which is a separate property.
         this.DataSource.CourseCategory_ID = categoryID;
      }

      
      /// <summary>
      /// Enables or Disables access to the menu functions on the CourseForm
      /// when launched from the Training Records Menu
      /// </summary>
      /// <param name="allowTrainingRecordsAdminFunctions"></param>
      public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
      {
         // The Save & Close button and the version history control both follow the same flag.
         this.toolStripButtonSave.Enabled = allowTrainingRecordsAdminFunctions;
         this.courseVersionHistory1.AllowTrainingRecordsAdministratorFunctions(allowTrainingRecordsAdminFunctions);
      }

      public void RefreshCourseVersionHistoryDataSource()
      {
         // A new dOOdads query loads every version row whose Course_ID equals this record's
         // CourseID and replaces the history control's data source. DataSource must be set before
         // this is called.
         CourseVersionHistory cvh = new CourseVersionHistory();
         cvh.Where.Course_ID.Value = this.DataSource.CourseID;
         cvh.Where.Course_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
         cvh.Query.Load();
         this.CourseVersionDataSource = cvh;
      }


      #endregion

      void CourseForm_Load(object sender, EventArgs e)
      {
         tabPageNotes.Show();

         tabPageCourseVersionHistory.Show();
      }

      /// <summary>
      /// Hands the TextChanged event of the richTextBox1 control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      void richTextBox1_TextChanged(object sender, EventArgs e)
      {
         // The Notes tab text receives the note's line count. For example, three lines of notes
         // pass 3 and an empty box passes 0.
         Common.Utilities.AddNumberToTabPageText( this.tabPageNotes, this.richTextBox1.Lines.Length );
      }

      

      /// <summary>
      /// Handles the ValidationFailed event of the textBoxCourseCredits control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      void textBoxCourseCredits_ValidationFailed(object sender, EventArgs e)
      {
         string message = "Please enter only Numbers or Decimals in the Course Credits field, or leave the field empty.";
         string caption = "Data Validation";
         MessageBoxInformation.Show( message, caption );

         // Focus returns to the credits box so the value can be corrected straight away.
         this.textBoxCourseCredits.Focus();
      }

      #region Window Events
      void toolStripButtonSave_Click( object sender, EventArgs e )
      {
         // Moving focus off the current control makes it validate first. Bound values then reach
         // the record, and comboBoxCourseCategory_Validated can fire before subscribers handle the
         // save.
         this.textBoxCourseName.Focus();
         if ( this.SaveAndCloseClicked != null )
         {
            SaveAndCloseClicked( this, new CourseSaveEventArgs() );
         }
      }

      void CourseForm_CourseSaved( object sender, EventArgs e )
      {
         // Because Courses.CourseSaved is static, this runs after any course is saved. It rereads
         // the course number from the record, then forwards the original sender and arguments.
         this.textBoxCourseNumber.DataBindings[0].ReadValue();
         if ( CourseSaved != null )
         {
            CourseSaved( sender, e );
         }
      }



      
      public event EventHandler SaveAndCloseClicked;

      #endregion

      #region Form Events

      private void comboBoxCourseCategory_Validated(object sender, EventArgs e)
      {
         KZComboBox cb = (KZComboBox)sender;

         // Typed text that matches no list item, such as a new category name, leaves SelectedValue
         // null, and only that case raises NewCourseCategoryEntered, with null EventArgs. Empty
         // text raises nothing.
         if ( cb.Text.Length > 0 && cb.SelectedValue == null )
         {
            if ( NewCourseCategoryEntered != null )
            {
               NewCourseCategoryEntered( this, null );
            }
         }

      }

      public event EventHandler CourseSaved;
      private CourseCategory courseCategoryDatasource;

      private PickListValues courseStatusDatasource;

      private PersonnelSelectionValues trainerDataSource;

      private PickListValues locationdatasource;
      /// <summary>
      /// Fires When a New CourseCategory is Entered in the CourseCatgory Combo box
      /// </summary>
      public event EventHandler NewCourseCategoryEntered;

      #endregion

      #region Form Closing

      private void CourseForm_FormClosing( object sender, FormClosingEventArgs e )
      {
         if ( IsDirty )
         {
            // Closing is cancelled up front and is allowed again only when the user answers No.
            e.Cancel = true;
            string caption = Application.ProductName;
            switch (MessageBox.Show( "Do you want to save your changes?", caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question ))
            {
               case DialogResult.Yes:
                  // After Yes the form stays open here, and any closing after the save is left to
                  // the SaveAndCloseClicked subscribers.
                  if ( SaveAndCloseClicked != null )
                     SaveAndCloseClicked( this, new CourseSaveEventArgs() );
                  break;

               case DialogResult.Cancel:
                  break;

               case DialogResult.No:
                  // Clearing IsDirty rolls back the record's edits before the close goes ahead.
                  IsDirty = false;
                  e.Cancel = false;
                  break;
            }
         }
      }

      private void FileAttachmentsControl_FileRemoved( object sender, EventArgs e )
      {
         IsDirty = true;
      }

      private void FileAttachmentsControl_FileAdded( object sender, EventArgs e )
      {
         IsDirty = true;
      }

      #endregion

      private void richTextBox1_LinkClicked( object sender, LinkClickedEventArgs e )
      {
         // The clicked link text is passed to DefaultBrowser.Open unchanged.
         DefaultBrowser.Open( e.LinkText );
      }

      #region Ctrl Key Shortcuts
      private void CourseForm_KeyDown( object sender, KeyEventArgs e )
      {
         switch ( e.KeyData )
         {
            case Keys.F1:
            {
               // F1 and the toolbar Help button open the same help page.
               Program.OpenHelp("Course_Form.htm");
               break;
            }
         }
      }


      #endregion


      private void toolStripButton1_Click(object sender, EventArgs e)
      {
         Program.OpenHelp("Course_Form.htm");
      }

      private void kryptonButtonCourseCategorySearch_Click(object sender, EventArgs e)
      {
         // The combo box itself is passed to SearchFormPresenter, not its current value. The
         // trainer and location search buttons below do the same.
         SearchFormPresenter.SearchHierarchicalCourseCategoryPickList(this.comboBoxCourseCategory);
      }

      private void kryptonButtonSearchTrainers_Click(object sender, EventArgs e)
      {
         SearchFormPresenter.SearchPersonnelPickList(this.comboBoxDefaultTrainer);
      }

      private void kryptonButtonSearchLocations_Click(object sender, EventArgs e)
      {
         SearchFormPresenter.SearchLocationsPickList(this.comboBoxDefaultLocation);
      }


   }



}
