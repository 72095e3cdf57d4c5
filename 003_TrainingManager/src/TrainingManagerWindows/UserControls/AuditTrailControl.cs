/*
 * Shows whether audit logging is on, lets a system administrator switch it on or off and delete
 * log records in a date range, and shows record counts. The constructor disables both changing
 * buttons for other users, and the delete handler checks the role again itself.
 * RefreshAuditTrailStatus turns AuditTrailLog.CurrentStatus into the toggle button's text, and the
 * toggle handler reads that text to decide which way to switch, so the two share state through the
 * button. The date pickers and the Refresh button all go through refreshRecordCount, which uses
 * the same whole-day bounds as the delete.
 */
namespace TelreRo.TrainingManager.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using TelreRo.Common.Forms;
    using TelreRo.TrainingManager.BLL;
    
    public class AuditTrailControl : UserControl
    {
        private IContainer components;
        private Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabelAuditTrailStatus;
        private Krypton.Toolkit.KryptonButton kryptonButtonToggleAuditTrailOnOff;
        private Krypton.Toolkit.KryptonGroupBox kryptonGroupBox2;
        private Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel2;
        private Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerFromDate;
        private Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel4;
        private Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerToDate;
        private Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel3;
        private Krypton.Toolkit.KryptonButton kryptonButtonDeleteEntries;
        private Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel5;
        private Label labelLogStatus;
        private Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabelBetween;
        private Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabelTotal;
        private Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabelDateStatus;
        private Krypton.Toolkit.KryptonButton kryptonButtonRefresh;
        private Krypton.Toolkit.KryptonGroupBox kryptonGroupBox3;

        /// <summary>
        /// Disabling the buttons only changes what the user can click;
        /// kryptonButtonDeleteEntries_Click repeats the administrator check before deleting.
        /// </summary>
        public AuditTrailControl()
        {
            this.InitializeComponent();

            if (!BLL.Personnel.CurrentUser.IsSystemAdministrator)
            {
                this.kryptonButtonDeleteEntries.Enabled = false;
                this.kryptonButtonToggleAuditTrailOnOff.Enabled = false;
            }
        }

        /// <summary>
        /// Only the exact, case-sensitive string "ON" shows as on; any other value, null included,
        /// shows as OFF. The button text set here is what the toggle handler reads next, so both
        /// branches must keep "OFF" and "ON" in the text.
        /// </summary>
        public void RefreshAuditTrailStatus()
        {
            if (AuditTrailLog.CurrentStatus == "ON")
            {
                this.kryptonButtonToggleAuditTrailOnOff.Text = "Turn OFF";
                this.labelLogStatus.Text = "ON";
                this.labelLogStatus.BackColor = Color.Green;
            }
            else
            {
                this.kryptonButtonToggleAuditTrailOnOff.Text = "Turn ON";
                this.labelLogStatus.Text = "OFF";
                this.labelLogStatus.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// From is cut to midnight, and To becomes its midnight plus one day minus one second, so
        /// the whole To day counts: To 10 Dec 14:30 gives 10 Dec 23:59:59. The finally block
        /// restores the cursor even when a count query throws.
        /// </summary>
        private void refreshRecordCount()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.kryptonWrapLabelTotal.Text = "Total: " + AuditTrailLog.GetTotalRecordCount().ToString();

                this.kryptonWrapLabelBetween.Text = "Between dates: " + AuditTrailLog.GetRecordCount(this.kryptonDateTimePickerFromDate.Value.Date, this.kryptonDateTimePickerToDate.Value.Date.AddDays(1).AddSeconds(-1)).ToString();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void kryptonButtonToggleAuditTrailOnOff_Click(object sender, EventArgs e)
        {
            try
            {
                String caption = "Turn audit trail ";
                String message = "Are you sure you want to turn the audit trail ";
                // Contains is case-sensitive, so "Turn OFF" matches only "OFF" and "Turn ON"
                // matches only "ON"; text with neither would build no question suffix and change
                // nothing.
                if (this.kryptonButtonToggleAuditTrailOnOff.Text.Contains("OFF"))
                {
                    message = message + "OFF?" + Environment.NewLine + Environment.NewLine + "The change will take place immediately.";
                    caption = caption + "OFF?";
                }
                if (this.kryptonButtonToggleAuditTrailOnOff.Text.Contains("ON"))
                {
                    message = message + "ON?" + Environment.NewLine + Environment.NewLine + "The change will take place immediately.";
                    caption = caption + "ON?";
                }
                // Answering anything but Yes returns before any change is made.
                if (MessageBoxYesNoQuestion.Show(message, caption) != DialogResult.Yes) return;
                if (this.kryptonButtonToggleAuditTrailOnOff.Text.Contains("OFF"))
                {
                    AuditTrailLog.TurnOff();
                }
                if (this.kryptonButtonToggleAuditTrailOnOff.Text.Contains("ON"))
                {
                    AuditTrailLog.TurnON();
                }
                // The display is rebuilt from the stored status rather than flipped locally, so it
                // shows what AuditTrailLog actually reports.
                this.RefreshAuditTrailStatus();
            }
            catch(TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedSystemAdministratorMessage();
            }
        }

        private void kryptonButtonDeleteEntries_Click(object sender, EventArgs e)
        {
            try
            {
                // Throwing here, rather than returning, routes a non-administrator to the same
                // access-denied message in the catch below.
                if (!BLL.Personnel.CurrentUser.IsSystemAdministrator) throw new TrainingRecordAccessDeniedException();

                // This compares full values, time of day included, and only warns; nothing is
                // deleted while From is after To.
                if (this.kryptonDateTimePickerFromDate.Value > this.kryptonDateTimePickerToDate.Value)
                {
                    String title = "Wrong date settings";
                    MessageBoxInformation.Show("Please select a 'From' date that comes before the 'To' date.", title);
                }
                else
                {
                    String caption = "Delete Audit Trail records?";
                    String message = "This action will delete the audit trail records that have been created" + Environment.NewLine + "from: " + this.kryptonDateTimePickerFromDate.Value.Date.ToString() + " to: " + this.kryptonDateTimePickerToDate.Value.Date.AddDays(1).AddSeconds(-1).ToString() +
                    "." + Environment.NewLine + "This action is NOT reversible." + Environment.NewLine + Environment.NewLine + "Are you sure you want to delete the audit trail records?" + Environment.NewLine + Environment.NewLine + "This action will take place immediately.";

                    if (MessageBoxYesNoQuestion.Show(message, caption) == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // These bounds match refreshRecordCount, so the deleted range is the one
                        // the "Between dates" count described.
                        DateTime startDate = this.kryptonDateTimePickerFromDate.Value.Date;
                        DateTime endDate = this.kryptonDateTimePickerToDate.Value.Date.AddDays(1).AddSeconds(-1);

                        AuditTrailLog.DeleteRecords(startDate, endDate);

                        // Only the counts are refreshed; the on/off status is left as it was.
                        this.refreshRecordCount();
                    }
                }
            }
            catch(TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedSystemAdministratorMessage();
            }
            finally
            {
                // Runs on every path, including the warning and the declined confirmation, where
                // the wait cursor was never set.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The warning label follows the same From-after-To test as the delete handler, and the
        /// counts are refreshed whether or not the range is valid.
        /// </summary>
        private void kryptonDateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {
            if (this.kryptonDateTimePickerFromDate.Value > this.kryptonDateTimePickerToDate.Value)
            {
                this.kryptonWrapLabelDateStatus.Visible = true;
            }
            else
            {
                this.kryptonWrapLabelDateStatus.Visible = false;
            }
            this.refreshRecordCount();
        }

        /// <summary>
        /// Repeats the From handler, because changing either picker can make the range valid or
        /// invalid.
        /// </summary>
        private void kryptonDateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {
            if (this.kryptonDateTimePickerFromDate.Value > this.kryptonDateTimePickerToDate.Value)
            {
                this.kryptonWrapLabelDateStatus.Visible = true;
            }
            else
            {
                this.kryptonWrapLabelDateStatus.Visible = false;
            }
            this.refreshRecordCount();
        }

        private void kryptonButtonRefresh_Click(object sender, EventArgs e)
        {
            this.refreshRecordCount();
        }
    
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        /// <summary>
        /// Each BeginInit and SuspendLayout here is matched by EndInit and ResumeLayout at the end,
        /// so layout runs once after all children are added; the click and ValueChanged handlers
        /// are attached here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new Krypton.Toolkit.KryptonPanel();
            this.kryptonGroupBox3 = new Krypton.Toolkit.KryptonGroupBox();
            this.kryptonButtonRefresh = new Krypton.Toolkit.KryptonButton();
            this.kryptonWrapLabelTotal = new Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabelBetween = new Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel5 = new Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonGroupBox2 = new Krypton.Toolkit.KryptonGroupBox();
            this.kryptonWrapLabelDateStatus = new Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel2 = new Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonDateTimePickerFromDate = new Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonWrapLabel4 = new Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonDateTimePickerToDate = new Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonWrapLabel3 = new Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonButtonDeleteEntries = new Krypton.Toolkit.KryptonButton();
            this.kryptonGroupBox1 = new Krypton.Toolkit.KryptonGroupBox();
            this.labelLogStatus = new Label();
            this.kryptonButtonToggleAuditTrailOnOff = new Krypton.Toolkit.KryptonButton();
            this.kryptonWrapLabelAuditTrailStatus = new Krypton.Toolkit.KryptonWrapLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3.Panel)).BeginInit();
            this.kryptonGroupBox3.Panel.SuspendLayout();
            this.kryptonGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).BeginInit();
            this.kryptonGroupBox2.Panel.SuspendLayout();
            this.kryptonGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox3);
            this.kryptonPanel1.Controls.Add(this.kryptonWrapLabel5);
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox2);
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonPanel1.Size = new System.Drawing.Size(494, 325);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // kryptonGroupBox3
            // 
            this.kryptonGroupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonGroupBox3.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonGroupBox3.GroupBorderStyle = Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonGroupBox3.Location = new System.Drawing.Point(314, 165);
            this.kryptonGroupBox3.Name = "kryptonGroupBox3";
            // 
            // kryptonGroupBox3.Panel
            // 
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonButtonRefresh);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonWrapLabelTotal);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonWrapLabelBetween);
            this.kryptonGroupBox3.Size = new System.Drawing.Size(160, 131);
            this.kryptonGroupBox3.TabIndex = 13;
            this.kryptonGroupBox3.Text = "Audit Trail Record Count";
            this.kryptonGroupBox3.Values.Heading = "Audit Trail Record Count";
            // 
            // kryptonButtonRefresh
            // 
            this.kryptonButtonRefresh.AutoSize = true;
            this.kryptonButtonRefresh.Location = new System.Drawing.Point(12, 63);
            this.kryptonButtonRefresh.Name = "kryptonButtonRefresh";
            this.kryptonButtonRefresh.Size = new System.Drawing.Size(86, 26);
            this.kryptonButtonRefresh.TabIndex = 7;
            this.kryptonButtonRefresh.Values.Image = global::TrainingManagerWindows.Properties.Resources.reload_page;
            this.kryptonButtonRefresh.Values.Text = "Refresh";
            this.kryptonButtonRefresh.Click += new EventHandler(this.kryptonButtonRefresh_Click);
            // 
            // kryptonWrapLabelTotal
            // 
            this.kryptonWrapLabelTotal.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabelTotal.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabelTotal.Location = new System.Drawing.Point(12, 23);
            this.kryptonWrapLabelTotal.Name = "kryptonWrapLabelTotal";
            this.kryptonWrapLabelTotal.Size = new System.Drawing.Size(34, 13);
            this.kryptonWrapLabelTotal.Text = "Total:";
            // 
            // kryptonWrapLabelBetween
            // 
            this.kryptonWrapLabelBetween.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabelBetween.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabelBetween.Location = new System.Drawing.Point(12, 43);
            this.kryptonWrapLabelBetween.Name = "kryptonWrapLabelBetween";
            this.kryptonWrapLabelBetween.Size = new System.Drawing.Size(81, 13);
            this.kryptonWrapLabelBetween.Text = "Between dates:";
            this.kryptonWrapLabelBetween.TextAlign = ContentAlignment.BottomLeft;
            // 
            // kryptonWrapLabel5
            // 
            this.kryptonWrapLabel5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonWrapLabel5.AutoSize = false;
            this.kryptonWrapLabel5.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabel5.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabel5.Location = new System.Drawing.Point(18, 10);
            this.kryptonWrapLabel5.Name = "kryptonWrapLabel5";
            this.kryptonWrapLabel5.Size = new System.Drawing.Size(456, 26);
            this.kryptonWrapLabel5.Text = "Only System Administrators can make changes to the audit trail settings.";
            this.kryptonWrapLabel5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // kryptonGroupBox2
            // 
            this.kryptonGroupBox2.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonGroupBox2.Location = new System.Drawing.Point(18, 165);
            this.kryptonGroupBox2.Name = "kryptonGroupBox2";
            // 
            // kryptonGroupBox2.Panel
            // 
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonWrapLabelDateStatus);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonWrapLabel2);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonDateTimePickerFromDate);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonWrapLabel4);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonDateTimePickerToDate);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonWrapLabel3);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonButtonDeleteEntries);
            this.kryptonGroupBox2.Size = new System.Drawing.Size(290, 131);
            this.kryptonGroupBox2.TabIndex = 12;
            this.kryptonGroupBox2.Text = "Data Administration";
            this.kryptonGroupBox2.Values.Heading = "Data Administration";
            // 
            // kryptonWrapLabelDateStatus
            // 
            this.kryptonWrapLabelDateStatus.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabelDateStatus.ForeColor = Color.Red;
            this.kryptonWrapLabelDateStatus.Location = new System.Drawing.Point(15, 87);
            this.kryptonWrapLabelDateStatus.Name = "kryptonWrapLabelDateStatus";
            this.kryptonWrapLabelDateStatus.Size = new System.Drawing.Size(253, 13);
            this.kryptonWrapLabelDateStatus.StateNormal.TextColor = Color.Red;
            this.kryptonWrapLabelDateStatus.Text = "Select a \'From\' date that comes before the \'To\' date.";
            this.kryptonWrapLabelDateStatus.Visible = false;
            // 
            // kryptonWrapLabel2
            // 
            this.kryptonWrapLabel2.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabel2.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabel2.Location = new System.Drawing.Point(15, 11);
            this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
            this.kryptonWrapLabel2.Size = new System.Drawing.Size(124, 13);
            this.kryptonWrapLabel2.Text = "Delete audit trail records:";
            // 
            // kryptonDateTimePickerFromDate
            // 
            this.kryptonDateTimePickerFromDate.CalendarTodayDate = new DateTime(2013, 12, 10, 0, 0, 0, 0);
            this.kryptonDateTimePickerFromDate.Format = DateTimePickerFormat.Short;
            this.kryptonDateTimePickerFromDate.Location = new System.Drawing.Point(54, 36);
            this.kryptonDateTimePickerFromDate.Name = "kryptonDateTimePickerFromDate";
            this.kryptonDateTimePickerFromDate.Size = new System.Drawing.Size(90, 18);
            this.kryptonDateTimePickerFromDate.TabIndex = 4;
            this.kryptonDateTimePickerFromDate.ValueChanged += new EventHandler(this.kryptonDateTimePickerFromDate_ValueChanged);
            // 
            // kryptonWrapLabel4
            // 
            this.kryptonWrapLabel4.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabel4.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabel4.Location = new System.Drawing.Point(15, 38);
            this.kryptonWrapLabel4.Name = "kryptonWrapLabel4";
            this.kryptonWrapLabel4.Size = new System.Drawing.Size(33, 13);
            this.kryptonWrapLabel4.Text = "From:";
            // 
            // kryptonDateTimePickerToDate
            // 
            this.kryptonDateTimePickerToDate.CalendarTodayDate = new DateTime(2013, 12, 10, 0, 0, 0, 0);
            this.kryptonDateTimePickerToDate.Format = DateTimePickerFormat.Short;
            this.kryptonDateTimePickerToDate.Location = new System.Drawing.Point(54, 58);
            this.kryptonDateTimePickerToDate.Name = "kryptonDateTimePickerToDate";
            this.kryptonDateTimePickerToDate.Size = new System.Drawing.Size(90, 18);
            this.kryptonDateTimePickerToDate.TabIndex = 5;
            this.kryptonDateTimePickerToDate.ValueChanged += new EventHandler(this.kryptonDateTimePickerToDate_ValueChanged);
            // 
            // kryptonWrapLabel3
            // 
            this.kryptonWrapLabel3.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabel3.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabel3.Location = new System.Drawing.Point(15, 60);
            this.kryptonWrapLabel3.Name = "kryptonWrapLabel3";
            this.kryptonWrapLabel3.Size = new System.Drawing.Size(23, 13);
            this.kryptonWrapLabel3.Text = "To:";
            // 
            // kryptonButtonDeleteEntries
            // 
            this.kryptonButtonDeleteEntries.Location = new System.Drawing.Point(150, 36);
            this.kryptonButtonDeleteEntries.Name = "kryptonButtonDeleteEntries";
            this.kryptonButtonDeleteEntries.Size = new System.Drawing.Size(106, 40);
            this.kryptonButtonDeleteEntries.TabIndex = 6;
            this.kryptonButtonDeleteEntries.Values.Text = "Delete Entries";
            this.kryptonButtonDeleteEntries.Click += new EventHandler(this.kryptonButtonDeleteEntries_Click);
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonGroupBox1.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(18, 39);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.labelLogStatus);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonButtonToggleAuditTrailOnOff);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabelAuditTrailStatus);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(456, 109);
            this.kryptonGroupBox1.TabIndex = 11;
            this.kryptonGroupBox1.Text = "Status";
            this.kryptonGroupBox1.Values.Heading = "Status";
            // 
            // labelLogStatus
            // 
            this.labelLogStatus.BackColor = Color.Green;
            this.labelLogStatus.BorderStyle = BorderStyle.FixedSingle;
            this.labelLogStatus.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelLogStatus.ForeColor = Color.White;
            this.labelLogStatus.Location = new System.Drawing.Point(15, 26);
            this.labelLogStatus.Name = "labelLogStatus";
            this.labelLogStatus.Size = new System.Drawing.Size(129, 44);
            this.labelLogStatus.TabIndex = 2;
            this.labelLogStatus.Text = "ON";
            this.labelLogStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // kryptonButtonToggleAuditTrailOnOff
            // 
            this.kryptonButtonToggleAuditTrailOnOff.Location = new System.Drawing.Point(150, 26);
            this.kryptonButtonToggleAuditTrailOnOff.Name = "kryptonButtonToggleAuditTrailOnOff";
            this.kryptonButtonToggleAuditTrailOnOff.Size = new System.Drawing.Size(106, 44);
            this.kryptonButtonToggleAuditTrailOnOff.TabIndex = 0;
            this.kryptonButtonToggleAuditTrailOnOff.Values.Text = "Turn OFF";
            this.kryptonButtonToggleAuditTrailOnOff.Click += new EventHandler(this.kryptonButtonToggleAuditTrailOnOff_Click);
            // 
            // kryptonWrapLabelAuditTrailStatus
            // 
            this.kryptonWrapLabelAuditTrailStatus.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabelAuditTrailStatus.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabelAuditTrailStatus.Location = new System.Drawing.Point(15, 10);
            this.kryptonWrapLabelAuditTrailStatus.Name = "kryptonWrapLabelAuditTrailStatus";
            this.kryptonWrapLabelAuditTrailStatus.Size = new System.Drawing.Size(90, 13);
            this.kryptonWrapLabelAuditTrailStatus.Text = "Audit Trail Status:";
            // 
            // AuditTrailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "AuditTrailControl";
            this.Size = new System.Drawing.Size(494, 325);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3.Panel)).EndInit();
            this.kryptonGroupBox3.Panel.ResumeLayout(false);
            this.kryptonGroupBox3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3)).EndInit();
            this.kryptonGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).EndInit();
            this.kryptonGroupBox2.Panel.ResumeLayout(false);
            this.kryptonGroupBox2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).EndInit();
            this.kryptonGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
