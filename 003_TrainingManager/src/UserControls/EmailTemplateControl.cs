/*
 * Edits the single stored email template whose name is "Training Notification". The public
 * properties map between the stored strings and the controls: each recipient checkbox stands for a
 * token from EmailTemplates that is joined to the front of the typed text on read, and found and
 * stripped out again on write. Every text or check change sets IsDirty. LoadData fills the
 * properties and then clears the flag. Save reloads the same row and writes the four properties
 * back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls
{
    public partial class EmailTemplateControl : UserControl
    {
        public EmailTemplateControl()
        {
            InitializeComponent();

            // Only the button's Click is wired in the designer; these change events are hooked up
            // here so that any edit marks the control dirty.
            kryptonTextBoxMessage.TextChanged += new EventHandler(kryptonTextBoxMessage_TextChanged);
            kryptonTextBoxSubject.TextChanged += new EventHandler(kryptonTextBoxSubject_TextChanged);
            kryptonTextBoxTo.TextChanged += new EventHandler(kryptonTextBoxTo_TextChanged);
            kryptonTextBoxCC.TextChanged += new EventHandler(kryptonTextBoxCC_TextChanged);

            kryptonCheckBoxAttendees.CheckedChanged += new EventHandler(kryptonCheckBoxAttendees_CheckedChanged);
            kryptonCheckBoxSupervisors.CheckedChanged += new EventHandler(kryptonCheckBoxSupervisors_CheckedChanged);
            kryptonCheckBoxTrainer.CheckedChanged +=new EventHandler(kryptonCheckBoxTrainer_CheckedChanged);
            kryptonCheckBoxCurrentUser.CheckedChanged += new EventHandler(kryptonCheckBoxCurrentUser_CheckedChanged);
        }

        /// <summary>
        /// This is set to true by every change handler and cleared only by LoadData; Save leaves it
        /// unchanged.
        /// </summary>
        private bool isDirty = false;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDirty
        {
            get { return isDirty; }
            set { isDirty = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SendTo
        {
            get
            {
                // The attendee token goes straight in front of the typed addresses with no
                // separator added. For example, a checked box and "a@x" give AttendeesEmail +
                // "a@x".
                string prefix = string.Empty;
                if (kryptonCheckBoxAttendees.Checked)
                {
                    prefix = EmailTemplates.AttendeesEmail;
                }
                return prefix + kryptonTextBoxTo.Text;
            }
            set
            {
                // if the prefix is there we need to remove it else its part
                // of the actual to text
                kryptonCheckBoxAttendees.Checked = value.Contains(EmailTemplates.AttendeesEmail);
                // Replace removes every occurrence, so the text box gets only the free text. The
                // checkbox is set first, so both assignments can raise change events. A null value
                // throws at Contains.
                value = value.Replace(EmailTemplates.AttendeesEmail, string.Empty);

                kryptonTextBoxTo.Text = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CCTo
        {
            get
            {
                // Tokens are always joined in the order Supervisors, Trainer, CurrentUser, then
                // the typed CC text, again with no separators.
                string prefix = string.Empty;
                if (kryptonCheckBoxSupervisors.Checked)
                {
                    prefix = EmailTemplates.SupervisorsEmail;
                }
                if (kryptonCheckBoxTrainer.Checked)
                {
                    prefix = prefix + EmailTemplates.TrainerEmail;
                }
                if (kryptonCheckBoxCurrentUser.Checked)
                {
                    prefix = prefix + EmailTemplates.CurrentUserEmail;
                }
                return prefix + kryptonTextBoxCC.Text;
            }
            set
            {
                // Each checkbox is set from a separate Contains test, so the tokens can appear in
                // any order or position in the stored string. Stripping happens only after all
                // three tests.
                kryptonCheckBoxSupervisors.Checked = value.Contains(EmailTemplates.SupervisorsEmail);
                kryptonCheckBoxTrainer.Checked = value.Contains(EmailTemplates.TrainerEmail);
                kryptonCheckBoxCurrentUser.Checked = value.Contains(EmailTemplates.CurrentUserEmail);

                value = value.Replace(EmailTemplates.SupervisorsEmail, string.Empty);
                value = value.Replace(EmailTemplates.TrainerEmail, string.Empty);
                value = value.Replace(EmailTemplates.CurrentUserEmail, string.Empty);

                kryptonTextBoxCC.Text = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Subject
        {
            get
            {
                return kryptonTextBoxSubject.Text;
            }
            set
            {
                kryptonTextBoxSubject.Text = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Message
        {
            get
            {
                return kryptonTextBoxMessage.Text;
            }
            set
            {
                kryptonTextBoxMessage.Text = value;
            }
        }

        public void LoadData()
        {
            // The row is found by an equality filter on TemplateName; Query.Load runs the select
            // and fills RowCount.
            EmailTemplates emailTemplate = new EmailTemplates();
            emailTemplate.Where.TemplateName.Value = "Training Notification";
            emailTemplate.Where.TemplateName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            emailTemplate.Query.Load();
            // When no row matches, the controls keep their current contents, but IsDirty is still
            // cleared below.
            if (emailTemplate.RowCount > 0)
            {
                SendTo = emailTemplate.SendTo;
                CCTo = emailTemplate.EmailCC;
                Subject = emailTemplate.Subject;
                Message = emailTemplate.Message;
            }
            // This must come after the property assignments, because their setters raise
            // TextChanged and CheckedChanged, which set the flag back to true.
            IsDirty = false;
        }

        public void Save()
        {
            EmailTemplates emailTemplate = new EmailTemplates();
            emailTemplate.Where.TemplateName.Value = "Training Notification";
            emailTemplate.Where.TemplateName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            // Save re-queries instead of reusing the object from LoadData. If the row is missing,
            // nothing is written; no new row is inserted.
            emailTemplate.Query.Load();
            if (emailTemplate.RowCount > 0)
            {
                emailTemplate.SendTo = SendTo;
                emailTemplate.EmailCC = CCTo;
                emailTemplate.Subject = Subject;
                emailTemplate.Message = Message;
                emailTemplate.Save();
            }
        }

        /// <summary>
        /// Each of these change handlers only sets the dirty flag.
        /// </summary>
        private void kryptonCheckBoxTrainer_CheckedChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void kryptonCheckBoxSupervisors_CheckedChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void kryptonCheckBoxAttendees_CheckedChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void kryptonCheckBoxCurrentUser_CheckedChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void kryptonTextBoxCC_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void kryptonTextBoxTo_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void kryptonTextBoxSubject_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void kryptonTextBoxMessage_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void kryptonButtonSetBackToDefault_Click(object sender, EventArgs e)
        {
            string title = "Training Manager";
            // Defaults are applied only when the user answers Yes. They go through the same
            // setters, so IsDirty ends up true until the next LoadData.
            if (TelreRo.Common.Forms.MessageBoxYesNoQuestion.Show("Set email template to default?", title) == DialogResult.Yes)
            {
                // Passing only the attendee token checks Attendees and leaves the To box empty;
                // likewise, the trainer token on the next line checks only Trainer.
                this.SendTo = EmailTemplates.AttendeesEmail;
                this.CCTo = EmailTemplates.TrainerEmail;
                this.Subject = "Class Session Reminder";
                this.Message = "This is a reminder that you are currently enrolled in the following class session:" + Environment.NewLine + Environment.NewLine;
                // Each += reads the current Message back from the text box and appends to it. The
                // bracketed fields are stored as literal text.
                Message += "Course Title: [[CourseTitle]]" + Environment.NewLine + Environment.NewLine;
                Message += "Start Date/Time: [[StartDateTime]]" + Environment.NewLine;
                Message += "End Date/Time: [[EndDateTime]]" + Environment.NewLine;
                Message += "Location: [[Location]]" + Environment.NewLine;
                Message += "Trainer: [[Trainer]]" + Environment.NewLine;
            }
        }
    }
}
