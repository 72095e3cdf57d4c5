namespace TelreRo.TrainingManager.UserControls.Personnel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using TelreRo.Common;
    using TelreRo.Common.Forms;
    using TelreRo.TrainingManager.BLL;
    using TelreRo.TrainingManager.Forms;
    using TelreRo.TrainingManager.Presenters;
    using TelreRo.TrainingManager.UserControls.Reports;
    using TelreRo.TrainingManager.Reports;
    using MyGeneration.dOOdads;    
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Drawing;
    using DevExpress.XtraPrinting.Preview;
    using DevExpress.XtraReports.UI;
    
    	/// <summary>
	/// Summary description for PersonnelTranscript.
	/// </summary>
	/// <remarks>
	/// Encapsulates a user control which has a set of controls for viewing and editing
	/// Employee TRANSCRIPTS. Also has controls the allow these controls to be hosted on a tab
	/// page in a tab control
	/// </remarks>
    public class PersonnelTranscript : UserControl
    {
        private System.Windows.Forms.TabPage tabPageControl;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private PersonnelTranscriptGrid personnelTranscriptGrid1;
        private ToolStripButton toolStripButtonNewTranscriptEntry;
        private ToolStripButton toolStripButtonPreviewTranscriptReport;
        private ToolStripButton toolStripButtonExportTranscript;

        public PersonnelTranscript()
        {
            InitializeComponent();

            this.Grid.ItemClicked += new EventHandler(Grid_ItemClicked);
            this.Grid.DeleteItemClicked += new EventHandler(Grid_DeleteItemClicked);
            this.Grid.NewItemClicked += new EventHandler(Grid_NewItemClicked);

            this.Grid.GridView.RowsAdded += new DataGridViewRowsAddedEventHandler(GridView_RowsAdded);
            this.Grid.GridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(GridView_RowsRemoved);

            Transcript.TranscriptChanged += new EventHandler(Transcript_TranscriptChanged);
        }

        private void GridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            Utilities.AddNumberToTabPageText(this.TabPageControl, this.Grid.GridView.Rows.Count);
        }

        private void GridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            Utilities.AddNumberToTabPageText(this.TabPageControl, this.Grid.GridView.Rows.Count);
        }

        private void Grid_NewItemClicked(object sender, EventArgs e)
        {
            openNewTrainingRecordForm();
        }

        private void openNewTrainingRecordForm()
        {
            TrainingRecordFormPresenter.openTrainingRecordForm((PersonnelForm)this.TopLevelControl, FormMode.New, -1);
        }

        private void Grid_DeleteItemClicked(object sender, EventArgs e)
        {
            if (MessageBoxYesNoQuestion.Show("Are you sure you want to delete this training record?", "Confirm delete") == DialogResult.Yes)
            {
                // delete the records
                // find each selected row and delete the transcript items
			    foreach (DataGridViewRow selectedRow in (DataGridViewSelectedRowCollection)sender)
			    {
                    DeleteTranscriptRecord(Convert.ToInt32(((DataRowView)selectedRow.DataBoundItem)["TRANSCRIPTID"].ToString()));
			    }

                // finally, reload the data from the database as it has changed
                this.LoadGridData();

			}
        }

        private void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if ((DevExpress.XtraPrinting.Preview.PrintPreviewFormEx)sender != null)
                {
                    ((DevExpress.XtraPrinting.Preview.PrintPreviewFormEx)sender).Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
		/// Return the personnel ID of the hosting form
		/// </summary>
		public int PersonnelID
		{
			get
			{
                return (int)((PersonnelForm)this.TopLevelControl).PersonnelID;
			}//get
		}//PersonnelID


        /// <summary>
		/// Return the transcript grid
		/// </summary>
		public PersonnelTranscriptGrid Grid
		{
			get
			{
				return this.personnelTranscriptGrid1;
			}//get
		}//Grid

        /// <summary>
		/// Tab page that this control is exposed on
		/// </summary>
		/// <remarks>
		/// Allows the control to find itself on the tab page and synch changes made
		/// via the controls provided on the tab. ie. Changing the tab page title to show the
		/// number of rows on the page.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TabPage TabPageControl
		{
			get
			{
				return (this.tabPageControl);
			}//get
			set
			{
				this.tabPageControl = value;
			}//set		
		}//TabPageControl



        /// <summary>
        /// Deletes the transcript record with the given id
        /// </summary>
        private static void DeleteTranscriptRecord(int transcriptID)
        {
            Transcript Transcript = new Transcript();
            Transcript.Where.TranscriptID.Value = transcriptID;
            Transcript.Where.TranscriptID.Operator = WhereParameter.Operand.Equal;
            Transcript.Query.Load();

            if (Transcript.RowCount > 0)
            {
                do
                {
                    Transcript.MarkAsDeleted();
                }
                while (Transcript.MoveNext());

                try
                {
                    Transcript.Save();
                }
                catch(TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                }
            }
        }//DeleteTranscriptRecord

        public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
        {
            this.toolStripButtonNewTranscriptEntry.Enabled = allowTrainingRecordsAdminFunctions;
        }

        private void Transcript_TranscriptChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            // if there is no form handle, do not do anything
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }

            // A transcript record has changed
            // reload the modified record
            Transcript Transcript = (Transcript)sender;

            if (Transcript.RowCount != 0)
            {
                TranscriptView vTranscriptView = new TranscriptView();
                vTranscriptView.Where.TRANSCRIPTID.Value = Transcript.TranscriptID;
                vTranscriptView.Where.TRANSCRIPTID.Operator = WhereParameter.Operand.Equal;
                vTranscriptView.Query.Load();

                if (this.Grid == null)
                {
                    throw new ApplicationException("Null Grid");
                }

                if (this.Grid.DataSource == null)
                {
                    throw new ApplicationException("Null Grid.DataSource");
                }

                // Since we set the primary key of both tables to TRANSCRIPTID we can use merge
                // and it will replace same rows and add new ones.
                DataView _originalView = (DataView)this.Grid.DataSource;
                _originalView.Table.PrimaryKey = new DataColumn[] {_originalView.Table.Columns["TRANSCRIPTID"]};

                vTranscriptView.DefaultView.Table.PrimaryKey = new DataColumn[] {vTranscriptView.DefaultView.Table.Columns["TRANSCRIPTID"]};
                _originalView.Table.Merge(vTranscriptView.DefaultView.Table, false, MissingSchemaAction.Ignore);
            }
        }

        private void Grid_ItemClicked(object sender, EventArgs e)
        {
            int transcriptID = Convert.ToInt32(((DataRowView)sender)["TRANSCRIPTID"].ToString());
            TrainingRecordFormPresenter.openTrainingRecordForm((PersonnelForm)this.TopLevelControl, FormMode.Edit, transcriptID);
        }

        private void PersonnelTranscript_Load(object sender, EventArgs e)
        {

        }

        private void toolStripButtonExportTranscript_Click(object sender, EventArgs e)
        {
            this.Grid.ExportData();
        }

        private void toolStripButtonPreviewTranscriptReport_Click(object sender, EventArgs e)
        {
            this.loadTranscriptReport();
        }

        private void toolStripButtonNewTranscriptEntry_Click(object sender, EventArgs e)
        {
            this.openNewTrainingRecordForm();
        }

        /// <summary>
        /// Loads the person's transcript records and hands them to the personnel form
        /// </summary>
        /// <remarks>
        /// The completion dates are adjusted from each record's status on every load,
        /// and a begin date column is added before the data is passed on.
        /// </remarks>
        public void LoadGridData()
        {
            // Normal approch: Go to the middle layer and SELECT the records.
            TranscriptView vTranscriptView = new TranscriptView();
            vTranscriptView.Where.PERSONNELID.Value = this.PersonnelID;
            vTranscriptView.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
            vTranscriptView.Query.Load();

            vTranscriptView.UpdateCompletionDateBasedOnStatus();      // see above

            vTranscriptView.AddBeginDateColumn();

            // Hand the data to the personnel form
            ((PersonnelForm)this.TopLevelControl).TranscriptDataSource = vTranscriptView;

        }

        private void loadTranscriptReport()
        {


            // Waste of time to load the report if there
            // are no records.
            if (this.Grid.GridView.Rows.Count < 1)
            {
                string messageString = "This person does not have any training records.";
                string caption = "No data";
                MessageBoxInformation.Show(messageString, caption);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            try
            {


                // Normal approch: Go to the middle layer and SELECT the records.
                TranscriptView vTranscriptView = new TranscriptView();
                vTranscriptView.Where.PERSONNELID.Value = PersonnelID;
                vTranscriptView.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                vTranscriptView.Query.Load();

                vTranscriptView.UpdateCompletionDateBasedOnStatus();

                // Setup the sorting
                vTranscriptView.Sort = "PERSONNELDISPLAYNAME ASC, COMPLETIONDATE DESC";



                // Set the report's data source
                TranscriptReport report = new TranscriptReport();

                report.DataSource = vTranscriptView.DefaultView.Table;
                report.DataMember = vTranscriptView.DefaultView.Table.TableName;

                // get rid of the report's filter
                report.FilterLabel.Text = " ";


                report.PaperKind = AppSettings.Default.DefaultPaperKind;
                report.PageHeight = report.DefaultPageHeight;
                report.PageWidth = report.DefaultPageWidth;

                report.SizeControlsToFitWidth();

                //report w/ print tool
                // It is important to set the SaveState each time, because someone
                // may change the report settings that are shared in the common report
                // settings field.
                ReportPrintTool printTool = new ReportPrintTool(report, false);
                printTool.PreviewForm.FormClosed += new FormClosedEventHandler(PreviewForm_FormClosed);
                printTool.PreviewForm.SaveState = ReportUserControl.SaveReportState;

                printTool.ShowPreview();


            } //try
            finally
            {
                Cursor.Current = Cursors.Default;
            } // finally

        } // loadTranscriptReport

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            Transcript.TranscriptChanged -= new EventHandler(Transcript_TranscriptChanged);
            
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewTranscriptEntry = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPreviewTranscriptReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportTranscript = new System.Windows.Forms.ToolStripButton();
            this.personnelTranscriptGrid1 = new TelreRo.TrainingManager.UserControls.Personnel.PersonnelTranscriptGrid();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewTranscriptEntry,
            this.toolStripButtonPreviewTranscriptReport,
            this.toolStripButtonExportTranscript});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(569, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNewTranscriptEntry
            // 
            this.toolStripButtonNewTranscriptEntry.Image = global::TrainingManagerWindows.Properties.Resources.NewDocument16;
            this.toolStripButtonNewTranscriptEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewTranscriptEntry.Name = "toolStripButtonNewTranscriptEntry";
            this.toolStripButtonNewTranscriptEntry.Size = new System.Drawing.Size(87, 22);
            this.toolStripButtonNewTranscriptEntry.Text = "New Record";
            this.toolStripButtonNewTranscriptEntry.Click += new System.EventHandler(this.toolStripButtonNewTranscriptEntry_Click);
            // 
            // toolStripButtonPreviewTranscriptReport
            // 
            this.toolStripButtonPreviewTranscriptReport.Image = global::TrainingManagerWindows.Properties.Resources.preview16;
            this.toolStripButtonPreviewTranscriptReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPreviewTranscriptReport.Name = "toolStripButtonPreviewTranscriptReport";
            this.toolStripButtonPreviewTranscriptReport.Size = new System.Drawing.Size(100, 22);
            this.toolStripButtonPreviewTranscriptReport.Text = "Preview Report";
            this.toolStripButtonPreviewTranscriptReport.Click += new System.EventHandler(this.toolStripButtonPreviewTranscriptReport_Click);
            // 
            // toolStripButtonExportTranscript
            // 
            this.toolStripButtonExportTranscript.Image = global::TrainingManagerWindows.Properties.Resources.Export22a;
            this.toolStripButtonExportTranscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportTranscript.Name = "toolStripButtonExportTranscript";
            this.toolStripButtonExportTranscript.Size = new System.Drawing.Size(57, 22);
            this.toolStripButtonExportTranscript.Text = "Export";
            this.toolStripButtonExportTranscript.Click += new System.EventHandler(this.toolStripButtonExportTranscript_Click);
            // 
            // personnelTranscriptGrid1
            // 
            this.personnelTranscriptGrid1.BackColor = System.Drawing.Color.White;
            this.personnelTranscriptGrid1.DataSource = null;
            this.personnelTranscriptGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.personnelTranscriptGrid1.GridID = -1;
            this.personnelTranscriptGrid1.GridItemType = "Item";
            this.personnelTranscriptGrid1.IncludeDefaultContextMenu = true;
            this.personnelTranscriptGrid1.Location = new System.Drawing.Point(0, 25);
            this.personnelTranscriptGrid1.Name = "personnelTranscriptGrid1";
            this.personnelTranscriptGrid1.RecordType = "Record";
            this.personnelTranscriptGrid1.Size = new System.Drawing.Size(569, 343);
            this.personnelTranscriptGrid1.TabIndex = 1;
            // 
            // PersonnelTranscript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.personnelTranscriptGrid1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PersonnelTranscript";
            this.Size = new System.Drawing.Size(569, 368);
            this.Load += new System.EventHandler(this.PersonnelTranscript_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
