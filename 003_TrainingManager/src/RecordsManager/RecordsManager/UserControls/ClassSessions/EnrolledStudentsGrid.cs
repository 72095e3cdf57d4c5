/*
 * Shows a class session's enrolled students and lets the user set a transcript status on the
 * selected rows. The eight status items in the context menu and a double-click all call
 * PromptForCompletionDate with a status value. That method fills a CompletionDateForm from the
 * first selected transcript, or from the hosting ClassSessionForm's defaults, and on OK raises
 * SetStatusClicked with the dialog values and every selected transcript ID. The control must be
 * hosted in a ClassSessionForm, because it casts TopLevelControl to that type. A handler on
 * Application.Idle, added in the constructor and removed in Dispose, enables a menu item based on
 * the selection.
 */
#region

using System;
using Transcript = TelreRo.TrainingManager.BLL.Transcript;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Forms;
using TrainingManagerWindows.Properties;

#endregion

namespace TelreRo.TrainingManager.UserControls.ClassSessions
{
    public class EnrolledStudentsGrid : GridBase
    {
        /// <summary>
        /// Owns contextMenuStrip2, so disposing it also releases that menu.
        /// </summary>
        private IContainer components;
        private ToolStripMenuItem setStatusToolStripMenuItem;
        private ToolStripMenuItem enrolledToolStripMenuItem;
        private ToolStripMenuItem cancelledToolStripMenuItem;
        private ToolStripMenuItem completedToolStripMenuItem;
        private ToolStripMenuItem failedToolStripMenuItem;
        private ToolStripMenuItem noShowToolStripMenuItem;
        private ToolStripMenuItem setStatusToolStripMenuItem1;
        private ToolStripMenuItem enrolledToolStripMenuItem1;
        private ToolStripMenuItem cancelledToolStripMenuItem1;
        private ToolStripMenuItem completedToolStripMenuItem1;
        private ToolStripMenuItem failedToolStripMenuItem1;
        private ToolStripMenuItem noShowToolStripMenuItem1;
        private ToolStripMenuItem setStatusToolStripMenuItem2;
        /// <summary>
        /// The only menu attached to the grid. It holds the "Set Status To" submenu and the
        /// Add/Remove Students item.
        /// </summary>
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem setStatusToToolStripMenuItem;
        private ToolStripMenuItem enrolledToolStripMenuItem2;
        private ToolStripMenuItem completedToolStripMenuItem2;
        private ToolStripMenuItem cancelledToolStripMenuItem2;
        private ToolStripMenuItem failedToolStripMenuItem2;
        private ToolStripMenuItem noShowToolStripMenuItem2;
        private ToolStripMenuItem addRemoveToolStripMenuItem;
        private ToolStripMenuItem exemptToolStripMenuItem;
        private ToolStripMenuItem pendingToolStripMenuItem2;
        private ToolStripMenuItem waitListedToolStripMenuItem2;

        public EnrolledStudentsGrid()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because that is where the menu is created.
            GridView.ContextMenuStrip = contextMenuStrip2;
            GridView.DoubleClick += GridView_DoubleClick;

            // Application.Idle is a static event, so it holds a reference to this control until
            // Dispose unhooks it.
            Application.Idle += Application_Idle;
        }

        /// <summary>
        /// Throws if the top-level control is not a ClassSessionForm. If the control has no parent
        /// yet, the cast yields null and the property access throws NullReferenceException.
        /// </summary>
        private int ClassSessionID => ((ClassSessionForm) TopLevelControl).ClassSessionID;

        private int[] selectedTranscriptIDs
        {
            get
            {
                // Each read builds a new array sized to the current selection. An empty selection
                // gives an empty array.
                var results = new int[GridView.SelectedRows.Count];
                var i = 0;
                foreach (DataGridViewRow row in GridView.SelectedRows)
                {
                    // Each selected row must be bound to a DataRowView with a TRANSCRIPTID column.
                    // Convert.ToInt32 throws if that value is DBNull.
                    results[i] = Convert.ToInt32(((DataRowView) row.DataBoundItem)["TRANSCRIPTID"]);
                    i++;
                }
                return results;
            }
        }

        /// <summary>
        /// Raised only after the dialog returns OK with at least one row selected. This control
        /// saves nothing itself and leaves that to the subscriber.
        /// </summary>
        public event SetStatusHandler SetStatusClicked;

        public void PromptForCompletionDate(int statusID)
        {
            try
            {
                // With nothing selected, the method returns without showing the dialog.
                if (selectedTranscriptIDs.Length == 0)
                    return;

                using (var dateForm = new CompletionDateForm())
                {
                    dateForm.Status = statusID;
                    var transcript = new Transcript();
                    // Only the first selected transcript seeds the dialog, but the confirmed
                    // values are sent for every selected ID.
                    transcript.LoadByPrimaryKey(selectedTranscriptIDs[0]);
                    // A RowCount of 0 means no record was loaded, so the else branch falls back to
                    // session defaults.
                    if (transcript.RowCount > 0)
                    {
                        // A missing completion date defaults to the session's EndDate.
                        if (transcript.IsColumnNull("CompletionDate"))
                            dateForm.CompletionDate = ((ClassSessionForm) TopLevelControl).EndDate;
                        else
                            dateForm.CompletionDate = transcript.CompletionDate;

                        dateForm.Notes = transcript.Notes;
                        // The dialog takes the score as text.
                        dateForm.Score = transcript.Score.ToString();
                        dateForm.StudentCost = transcript.StudentCost;
                    }
                    else
                    {
                        dateForm.CompletionDate = ((ClassSessionForm) TopLevelControl).EndDate;
                        dateForm.Notes = string.Empty;
                        dateForm.Score = string.Empty;
                        dateForm.StudentCost = ((ClassSessionForm) TopLevelControl).DefaultStudentCost;
                    }

                    // If nothing subscribes to SetStatusClicked, a confirmed dialog has no effect.
                    if (dateForm.ShowDialog() == DialogResult.OK)
                        if (SetStatusClicked != null)
                            try
                            {
                                // The finally block restores the cursor even if a subscriber
                                // throws.
                                Cursor.Current = Cursors.WaitCursor;

                                SetStatusClicked(this,
                                    new SetStatusEventArgs(dateForm.Score, dateForm.Status,
                                        selectedTranscriptIDs, dateForm.CompletionDate, ClassSessionID,
                                        dateForm.StudentCost, dateForm.Notes));
                            }
                            finally
                            {
                                Cursor.Current = Cursors.Default;
                            }
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // Catches access-denied errors from loading the transcript or from the subscriber.
                // Any other exception propagates to the caller.
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// Runs on every idle pass of the message loop, so it must stay cheap.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            setStatusToolStripMenuItem.Enabled = GridView.SelectedRows.Count > 0;
        }

        private void addRemoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes on the menu item's sender, not this control.
            if (AddRemoveStudentsClicked != null)
                AddRemoveStudentsClicked(sender, e);
        }

        private void GridView_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking with nothing selected does nothing.
            if (GridView.SelectedRows.Count == 0)
                return;

            // Reopens the dialog with the first selected row's current status. Choosing OK then
            // keeps that status and updates only the date, score, cost and notes.
            var currentStatusValue =
                Convert.ToInt32(((DataRowView) GridView.SelectedRows[0].DataBoundItem).Row["STATUSVALUE"]);
            PromptForCompletionDate(currentStatusValue);
        }

        private void enrolledToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Five of the statuses come from an enum cast to int.
            PromptForCompletionDate((int) TrainingManagerConstants.TrainingStatusValue.Enrolled);
        }

        private void completedToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate((int) TrainingManagerConstants.TrainingStatusValue.Completed);
        }

        private void cancelledToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate((int) TrainingManagerConstants.TrainingStatusValue.Cancelled);
        }

        private void failedToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate((int) TrainingManagerConstants.TrainingStatusValue.Failed);
        }

        private void noShowToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate((int) TrainingManagerConstants.TrainingStatusValue.NoShow);
        }

        private void waitListedToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Wait-Listed, Pending and Exempt use PickListValues constants instead of the enum.
            PromptForCompletionDate(PickListValues.TrainingStatusWaitListed);
        }

        private void pendingToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate(PickListValues.TrainingStatusPending);
        }

        private void exemptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate(PickListValues.TrainingStatusExempt);
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooking here stops the static Idle event from keeping the disposed control alive
            // and touching its menu items.
            if (disposing)
                Application.Idle -= Application_Idle;
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            setStatusToolStripMenuItem = new ToolStripMenuItem();
            enrolledToolStripMenuItem = new ToolStripMenuItem();
            cancelledToolStripMenuItem = new ToolStripMenuItem();
            completedToolStripMenuItem = new ToolStripMenuItem();
            failedToolStripMenuItem = new ToolStripMenuItem();
            noShowToolStripMenuItem = new ToolStripMenuItem();
            setStatusToolStripMenuItem1 = new ToolStripMenuItem();
            enrolledToolStripMenuItem1 = new ToolStripMenuItem();
            cancelledToolStripMenuItem1 = new ToolStripMenuItem();
            completedToolStripMenuItem1 = new ToolStripMenuItem();
            failedToolStripMenuItem1 = new ToolStripMenuItem();
            noShowToolStripMenuItem1 = new ToolStripMenuItem();
            setStatusToolStripMenuItem2 = new ToolStripMenuItem();
            contextMenuStrip2 = new ContextMenuStrip(components);
            setStatusToToolStripMenuItem = new ToolStripMenuItem();
            completedToolStripMenuItem2 = new ToolStripMenuItem();
            exemptToolStripMenuItem = new ToolStripMenuItem();
            enrolledToolStripMenuItem2 = new ToolStripMenuItem();
            pendingToolStripMenuItem2 = new ToolStripMenuItem();
            waitListedToolStripMenuItem2 = new ToolStripMenuItem();
            failedToolStripMenuItem2 = new ToolStripMenuItem();
            cancelledToolStripMenuItem2 = new ToolStripMenuItem();
            noShowToolStripMenuItem2 = new ToolStripMenuItem();
            addRemoveToolStripMenuItem = new ToolStripMenuItem();
            contextMenuStrip2.SuspendLayout();
            SuspendLayout();
            // 
            // setStatusToolStripMenuItem
            // 
            setStatusToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                {enrolledToolStripMenuItem, cancelledToolStripMenuItem, completedToolStripMenuItem, failedToolStripMenuItem, noShowToolStripMenuItem});
            setStatusToolStripMenuItem.Name = "setStatusToolStripMenuItem";
            setStatusToolStripMenuItem.Size = new Size(152, 22);
            setStatusToolStripMenuItem.Text = "Set Status";
            // 
            // enrolledToolStripMenuItem
            // 
            enrolledToolStripMenuItem.Name = "enrolledToolStripMenuItem";
            enrolledToolStripMenuItem.Size = new Size(144, 22);
            enrolledToolStripMenuItem.Text = "Enrolled";
            // 
            // cancelledToolStripMenuItem
            // 
            cancelledToolStripMenuItem.Name = "cancelledToolStripMenuItem";
            cancelledToolStripMenuItem.Size = new Size(144, 22);
            cancelledToolStripMenuItem.Text = "Cancelled";
            // 
            // completedToolStripMenuItem
            // 
            completedToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            completedToolStripMenuItem.Name = "completedToolStripMenuItem";
            completedToolStripMenuItem.Size = new Size(144, 22);
            completedToolStripMenuItem.Text = "Completed";
            // 
            // failedToolStripMenuItem
            // 
            failedToolStripMenuItem.Name = "failedToolStripMenuItem";
            failedToolStripMenuItem.Size = new Size(144, 22);
            failedToolStripMenuItem.Text = "Failed";
            // 
            // noShowToolStripMenuItem
            // 
            noShowToolStripMenuItem.Name = "noShowToolStripMenuItem";
            noShowToolStripMenuItem.Size = new Size(144, 22);
            noShowToolStripMenuItem.Text = "No Show";
            // 
            // setStatusToolStripMenuItem1
            // 
            setStatusToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[]
                {enrolledToolStripMenuItem1, cancelledToolStripMenuItem1, completedToolStripMenuItem1, failedToolStripMenuItem1, noShowToolStripMenuItem1});
            setStatusToolStripMenuItem1.Name = "setStatusToolStripMenuItem1";
            setStatusToolStripMenuItem1.Size = new Size(152, 22);
            setStatusToolStripMenuItem1.Text = "Set Status";
            // 
            // enrolledToolStripMenuItem1
            // 
            enrolledToolStripMenuItem1.Name = "enrolledToolStripMenuItem1";
            enrolledToolStripMenuItem1.Size = new Size(144, 22);
            enrolledToolStripMenuItem1.Text = "Enrolled";
            // 
            // cancelledToolStripMenuItem1
            // 
            cancelledToolStripMenuItem1.Name = "cancelledToolStripMenuItem1";
            cancelledToolStripMenuItem1.Size = new Size(144, 22);
            cancelledToolStripMenuItem1.Text = "Cancelled";
            // 
            // completedToolStripMenuItem1
            // 
            completedToolStripMenuItem1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            completedToolStripMenuItem1.Name = "completedToolStripMenuItem1";
            completedToolStripMenuItem1.Size = new Size(144, 22);
            completedToolStripMenuItem1.Text = "Completed";
            // 
            // failedToolStripMenuItem1
            // 
            failedToolStripMenuItem1.Name = "failedToolStripMenuItem1";
            failedToolStripMenuItem1.Size = new Size(144, 22);
            failedToolStripMenuItem1.Text = "Failed";
            // 
            // noShowToolStripMenuItem1
            // 
            noShowToolStripMenuItem1.Name = "noShowToolStripMenuItem1";
            noShowToolStripMenuItem1.Size = new Size(144, 22);
            noShowToolStripMenuItem1.Text = "No Show";
            // 
            // setStatusToolStripMenuItem2
            // 
            setStatusToolStripMenuItem2.Name = "setStatusToolStripMenuItem2";
            setStatusToolStripMenuItem2.Size = new Size(152, 22);
            setStatusToolStripMenuItem2.Text = "Set Status";
            // 
            // contextMenuStrip2
            // 
            contextMenuStrip2.Font = new Font("Microsoft Sans Serif", 8.25F);
            contextMenuStrip2.Items.AddRange(new ToolStripItem[]
                {setStatusToToolStripMenuItem, addRemoveToolStripMenuItem});
            contextMenuStrip2.Name = "contextMenuStrip2";
            contextMenuStrip2.Size = new Size(187, 70);
            // 
            // setStatusToToolStripMenuItem
            // 
            setStatusToToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                completedToolStripMenuItem2, exemptToolStripMenuItem, enrolledToolStripMenuItem2,
                pendingToolStripMenuItem2, waitListedToolStripMenuItem2, failedToolStripMenuItem2,
                cancelledToolStripMenuItem2, noShowToolStripMenuItem2
            });
            setStatusToToolStripMenuItem.Name = "setStatusToToolStripMenuItem";
            setStatusToToolStripMenuItem.Size = new Size(186, 22);
            setStatusToToolStripMenuItem.Text = "Set Status To";
            // 
            // completedToolStripMenuItem2
            // 
            completedToolStripMenuItem2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold,
                GraphicsUnit.Point, 0);
            completedToolStripMenuItem2.Image = Resources.GreenSquare14;
            completedToolStripMenuItem2.Name = "completedToolStripMenuItem2";
            completedToolStripMenuItem2.Size = new Size(152, 22);
            completedToolStripMenuItem2.Text = "Completed";
            completedToolStripMenuItem2.Click += completedToolStripMenuItem2_Click;
            // 
            // exemptToolStripMenuItem
            // 
            exemptToolStripMenuItem.Image = Resources.GreenSquare14;
            exemptToolStripMenuItem.Name = "exemptToolStripMenuItem";
            exemptToolStripMenuItem.Size = new Size(152, 22);
            exemptToolStripMenuItem.Text = "Exempt";
            exemptToolStripMenuItem.Click += exemptToolStripMenuItem_Click;
            // 
            // enrolledToolStripMenuItem2
            // 
            enrolledToolStripMenuItem2.Image = Resources.YellowSquare14;
            enrolledToolStripMenuItem2.Name = "enrolledToolStripMenuItem2";
            enrolledToolStripMenuItem2.Size = new Size(152, 22);
            enrolledToolStripMenuItem2.Text = "Enrolled";
            enrolledToolStripMenuItem2.Click += enrolledToolStripMenuItem2_Click;
            // 
            // pendingToolStripMenuItem2
            // 
            pendingToolStripMenuItem2.Image = Resources.YellowSquare14;
            pendingToolStripMenuItem2.Name = "pendingToolStripMenuItem2";
            pendingToolStripMenuItem2.Size = new Size(152, 22);
            pendingToolStripMenuItem2.Text = "Pending";
            pendingToolStripMenuItem2.Click += pendingToolStripMenuItem2_Click;
            // 
            // waitListedToolStripMenuItem2
            // 
            waitListedToolStripMenuItem2.Image = Resources.YellowSquare14;
            waitListedToolStripMenuItem2.Name = "waitListedToolStripMenuItem2";
            waitListedToolStripMenuItem2.Size = new Size(152, 22);
            waitListedToolStripMenuItem2.Text = "Wait-Listed";
            waitListedToolStripMenuItem2.Click += waitListedToolStripMenuItem2_Click;
            // 
            // failedToolStripMenuItem2
            // 
            failedToolStripMenuItem2.Image = Resources.RedSquare14;
            failedToolStripMenuItem2.Name = "failedToolStripMenuItem2";
            failedToolStripMenuItem2.Size = new Size(152, 22);
            failedToolStripMenuItem2.Text = "Failed";
            failedToolStripMenuItem2.Click += failedToolStripMenuItem2_Click;
            // 
            // cancelledToolStripMenuItem2
            // 
            cancelledToolStripMenuItem2.Image = Resources.RedSquare14;
            cancelledToolStripMenuItem2.Name = "cancelledToolStripMenuItem2";
            cancelledToolStripMenuItem2.Size = new Size(152, 22);
            cancelledToolStripMenuItem2.Text = "Cancelled";
            cancelledToolStripMenuItem2.Click += cancelledToolStripMenuItem2_Click;
            // 
            // noShowToolStripMenuItem2
            // 
            noShowToolStripMenuItem2.Image = Resources.RedSquare14;
            noShowToolStripMenuItem2.Name = "noShowToolStripMenuItem2";
            noShowToolStripMenuItem2.Size = new Size(152, 22);
            noShowToolStripMenuItem2.Text = "No Show";
            noShowToolStripMenuItem2.Click += noShowToolStripMenuItem2_Click;
            // 
            // addRemoveToolStripMenuItem
            // 
            addRemoveToolStripMenuItem.Name = "addRemoveToolStripMenuItem";
            addRemoveToolStripMenuItem.Size = new Size(186, 22);
            addRemoveToolStripMenuItem.Text = "Add/Remove Students";
            addRemoveToolStripMenuItem.Click += addRemoveToolStripMenuItem_Click;
            // 
            // EnrolledStudentsGrid
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Name = "EnrolledStudentsGrid";
            contextMenuStrip2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Raised when "Add/Remove Students" is clicked in the context menu.
        /// </summary>
        public event EventHandler AddRemoveStudentsClicked;

        public delegate void SetStatusHandler(object sender, SetStatusEventArgs e);
    }

    /// <summary>
    /// Carries the values confirmed in the completion-date dialog to SetStatusClicked subscribers.
    /// </summary>
    public class SetStatusEventArgs : EventArgs
    {
        private string notes;
        private int[] transcriptIds;
        private int classSessionID;
        private DateTime completiondate;
        private string score;
        private decimal studentcost;
        private int statusValue;

        public SetStatusEventArgs(string score, int statusValue, int[] transcriptIDs, DateTime completionDate,
            int classSessionID, decimal studentCost, string notes)
        {
            StatusValue = statusValue;
            // Stores the caller's array reference, so changes to that array show through
            // TranscriptIDs.
            transcriptIds = transcriptIDs;
            completiondate = completionDate;
            ClassSessionID = classSessionID;
            Score = score;
            Notes = notes;
            studentcost = studentCost;
        }

        /// <summary>
        /// StatusValue, ClassSessionID, Score and Notes can be reassigned by handlers.
        /// TranscriptIDs, CompletionDate and StudentCost are read-only after construction.
        /// </summary>
        public int StatusValue
        {
            get => statusValue;
            set => statusValue = value;
        }

        public int ClassSessionID
        {
            get => classSessionID;
            set => classSessionID = value;
        }


        public int[] TranscriptIDs => transcriptIds;

        public DateTime CompletionDate => completiondate;

        public decimal StudentCost => studentcost;

        /// <summary>
        /// Holds the score exactly as text from the dialog. When no transcript row loaded, it is an
        /// empty string.
        /// </summary>
        public string Score
        {
            get => score;
            set => score = value;
        }

        public string Notes
        {
            get => notes;
            set => notes = value;
        }
    }
}
