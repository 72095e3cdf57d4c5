/*
 * Builds and sends a training notification email for one class session, using the template named
 * "Training Notification" that the constructor loads once. Send is the entry point, and the caller
 * must set ClassSessionID before calling it. Send asks the user to confirm when the session has no
 * enrolled students or has already ended. It then has setKZMailProperties fill the shared
 * kzmailMessage with To and CC recipients, plus a subject and body made by substituting session
 * details into the template's placeholder tokens. The recipient helpers expand the placeholder
 * tokens in the template's SendTo and EmailCC text into addresses looked up from personnel
 * records, and pass the rest of that text through as literal addresses.
 */
using System;


using TelreRo.Common.Mail;
using TelreRo.Common.Forms;
using System.Data;
using System.Collections;

using System.Windows.Forms;

namespace TelreRo.TrainingManager.BLL
{
    public class ClassSessionReminder
    {
        #region Private Members

        private int classsessionid;

        /// <summary>
        /// Message being assembled. Its recipient lists are only added to in this class, never
        /// cleared, so each Send on the same instance appends to what earlier calls added.
        /// </summary>
        TelreRo.Common.Mail.KZMail kzmailMessage;
        /// <summary>
        /// Template supplying the SendTo, EmailCC, Subject and Message text with placeholder
        /// tokens; every builder method reads it.
        /// </summary>
        EmailTemplates emailTemplate;


        #endregion

        #region Constructors

        public ClassSessionReminder()
        {
            kzmailMessage = new KZMail();
            emailTemplate = new EmailTemplates();
            emailTemplate.LoadByName("Training Notification");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Throws ClassSessionNotFoundException before any recipient is added when no row has the
        /// given ID. To recipients are added before CC ones, and then the body and subject are set
        /// from the same loaded session row.
        /// </summary>
        private void setKZMailProperties(int ClassSessionID)
        {
            ClassSessions classsession = new ClassSessions();
            classsession.LoadByPrimaryKey(ClassSessionID);
            if (classsession.RowCount == 0)
                throw new ClassSessionNotFoundException("The Class Session could not be found.");


            addSendMessageToRecipients(ClassSessionID);
            addCCMessageToRecipients(classsession);

            kzmailMessage.EmailBody = this.getEmailBody(classsession);
            kzmailMessage.EmailSubject = this.getEmailSubject(classsession);
        }

        private void addCCMessageToRecipients(ClassSessions classSessions)
        {
            // Each CC placeholder is tested with Contains on the raw template text, so it is
            // expanded at most once however many times the token appears.
            if (emailTemplate.EmailCC.Contains(EmailTemplates.CurrentUserEmail))
            {
                // An empty result, meaning no record or no address, adds nothing.
                string CurrentUserEmail = this.getPersonnelEmail(Personnel.CurrentUser.PersonnelID);
                if (!string.IsNullOrEmpty(CurrentUserEmail))
                    kzmailMessage.EmailCC.Add(CurrentUserEmail);
            }

            if (emailTemplate.EmailCC.Contains(EmailTemplates.TrainerEmail))
            {
                string TrainerEmail = this.getTrainerEmail(classSessions.NullableTrainerID);
                if (!string.IsNullOrEmpty(TrainerEmail))
                    kzmailMessage.EmailCC.Add(TrainerEmail);
            }

            if (emailTemplate.EmailCC.Contains(EmailTemplates.SupervisorsEmail))
            {
                // Keys are the IDs of supervisors already added, so a supervisor shared by several
                // students is CC'd once.
                Hashtable htSupervisorsEmail = new Hashtable();

                // All personnel rows are loaded once with only the three columns needed; the
                // Filter is then switched per student and per supervisor instead of querying
                // again.
                Personnel SupervisorPersonnel = new Personnel();
                SupervisorPersonnel.Query.AddResultColumn("PersonnelID");
                SupervisorPersonnel.Query.AddResultColumn("SUPERVISOR_ID");
                SupervisorPersonnel.Query.AddResultColumn("EmailAddress");
                SupervisorPersonnel.Query.Load();
                SupervisorPersonnel.Sort = Personnel.ColumnNames.EmailAddress;

                // Every enrolled-students row is used here whatever its status, unlike the To
                // list, and the table is fetched by the ClassSessionID property.
                foreach (DataRow row in ClassSessions.EnrolledStudentsTable(ClassSessionID).Rows)
                {
                    // Narrows the view to the student's own row; a missing row or a null
                    // SUPERVISOR_ID skips the student.
                    SupervisorPersonnel.Filter = Personnel.ColumnNames.PersonnelID + " = " + row[ClassSessionStudents.ColumnNames.PERSONNELID].ToString();
                    if (SupervisorPersonnel.RowCount > 0 && !SupervisorPersonnel.IsColumnNull(Personnel.ColumnNames.SUPERVISOR_ID))
                        if (!htSupervisorsEmail.ContainsKey(SupervisorPersonnel.SUPERVISOR_ID))
                        {
                            // Re-filters to the supervisor's row. A supervisor with an empty
                            // address is not recorded in the hashtable, so that supervisor is
                            // looked up again for later students.
                            SupervisorPersonnel.Filter = Personnel.ColumnNames.PersonnelID + " = " + SupervisorPersonnel.SUPERVISOR_ID.ToString();
                            if (SupervisorPersonnel.RowCount > 0 && !string.IsNullOrEmpty(SupervisorPersonnel.EmailAddress) &&
                                !kzmailMessage.EmailCC.Contains(SupervisorPersonnel.EmailAddress))
                            {
                                kzmailMessage.EmailCC.Add(SupervisorPersonnel.EmailAddress);
                                htSupervisorsEmail.Add(SupervisorPersonnel.PersonnelID, SupervisorPersonnel.EmailAddress);
                            }
                        }
                }
            }

            char[] delimiter = new char[] { ';', ',' };

            foreach (string email in emailTemplate.EmailCC.Replace(EmailTemplates.SupervisorsEmail, string.Empty).
                                                            Replace(EmailTemplates.CurrentUserEmail, string.Empty).
                                                            Replace(EmailTemplates.TrainerEmail, string.Empty).
                                                            Split(delimiter))
            {
                if (!string.IsNullOrEmpty(email))
                    kzmailMessage.EmailCC.Add(email);
            }
        }

        private void addSendMessageToRecipients(int ClassSessionID)
        {
            if (emailTemplate.SendTo.Contains(EmailTemplates.AttendeesEmail))
            {
                string PersonnelEmail = string.Empty;
                foreach (DataRow row in ClassSessions.EnrolledStudentsTable(ClassSessionID).Rows)
                {
                    // Only students whose status text is exactly Enrolled, Completed or Failed
                    // receive the message; other statuses are skipped.
                    if (row[ClassSessionStudents.ColumnNames.STATUSDISPLAY].ToString() == "Enrolled" ||
                        row[ClassSessionStudents.ColumnNames.STATUSDISPLAY].ToString() == "Completed" ||
                        row[ClassSessionStudents.ColumnNames.STATUSDISPLAY].ToString() == "Failed")
                    {
                        PersonnelEmail = this.getPersonnelEmail(Convert.ToInt32(row[ClassSessionStudents.ColumnNames.PERSONNELID]));
                        if (!string.IsNullOrEmpty(PersonnelEmail))
                            kzmailMessage.EmailTo.Add(PersonnelEmail);
                    }
                }
            }

            char[] delimiter = new char[] { ';', ',' };

            foreach (string email in emailTemplate.SendTo.Replace(EmailTemplates.AttendeesEmail, string.Empty).
                                                          Split(delimiter))
            {
                if (!string.IsNullOrEmpty(email))
                    kzmailMessage.EmailTo.Add(email);
            }
        }

        /// <summary>
        /// Returns an empty string when no personnel row has the ID; callers treat empty as no
        /// address.
        /// </summary>
        private string getPersonnelEmail(int PersonnelID)
        {
            Personnel personnel = new Personnel();
            personnel.LoadByPrimaryKey(PersonnelID);
            if (personnel.RowCount == 0)
                return string.Empty;

            return personnel.EmailAddress;
        }

        /// <summary>
        /// Each placeholder is replaced with a value built from the session. The lookups, such as
        /// the course and attendee list, run even when the template lacks the token.
        /// </summary>
        private string getEmailBody(ClassSessions classSession)
        {
            // Times have their seconds subtracted before formatting, so 09:30:45 becomes 09:30:00,
            // and the date and time are joined with a space.
            string Message = emailTemplate.Message.Replace(EmailTemplates.CourseTitle, this.getCourseName(classSession))
                                                  .Replace(EmailTemplates.StartDateTime, classSession.StartDateTime.ToShortDateString() + " " + classSession.StartDateTime.AddSeconds(-classSession.StartDateTime.Second).ToShortTimeString())
                                                  .Replace(EmailTemplates.EndDateTime, classSession.EndDateTime.ToShortDateString() + " " + classSession.EndDateTime.AddSeconds(-classSession.EndDateTime.Second).ToShortTimeString())
                                                  .Replace(EmailTemplates.Location, this.getLocation(classSession.NullableLocationID))
                                                  .Replace(EmailTemplates.Trainer, this.getTrainerName(classSession.NullableTrainerID))
                                                  .Replace(EmailTemplates.AttendeesList, this.getAttendeeList(classSession.ClassSessionID))
                                                  .Replace(EmailTemplates.Notes, classSession.Notes)
                                                  .Replace(EmailTemplates.CourseVersion, classSession.s_CourseVersion);

            return Message;
        }

        private string getEmailSubject(ClassSessions classSession)
        {
            // Applies the same substitutions as the body, so placeholders resolve identically in
            // the subject.
            string Subject = emailTemplate.Subject.Replace(EmailTemplates.CourseTitle, this.getCourseName(classSession))
                                                  .Replace(EmailTemplates.StartDateTime, classSession.StartDateTime.ToShortDateString() + " " + classSession.StartDateTime.AddSeconds(-classSession.StartDateTime.Second).ToShortTimeString())
                                                  .Replace(EmailTemplates.EndDateTime, classSession.EndDateTime.ToShortDateString() + " " + classSession.EndDateTime.AddSeconds(-classSession.EndDateTime.Second).ToShortTimeString())
                                                  .Replace(EmailTemplates.Location, this.getLocation(classSession.NullableLocationID))
                                                  .Replace(EmailTemplates.Trainer, this.getTrainerName(classSession.NullableTrainerID))
                                                  .Replace(EmailTemplates.AttendeesList, this.getAttendeeList(classSession.ClassSessionID))
                                                  .Replace(EmailTemplates.Notes, classSession.Notes)
                                                  .Replace(EmailTemplates.CourseVersion, classSession.s_CourseVersion);

            return Subject;
        }

        /// <summary>
        /// Queries only the title and number of the session's course. The result reads "Title
        /// (Number)", or "Course not found" when no row matches.
        /// </summary>
        private string getCourseName(ClassSessions classSession)
        {
            Courses course = new Courses();
            course.Query.AddResultColumn(Courses.ColumnNames.CourseTitle);
            course.Query.AddResultColumn(Courses.ColumnNames.CourseNumber);
            course.Where.CourseID.Value = classSession.Course_ID;
            course.Where.CourseID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            course.Query.Load();
            if (course.RowCount == 0)
                return "Course not found";

            return course.CourseTitle + " (" + course.CourseNumber.ToString() + ")";
        }

        /// <summary>
        /// A null ID and an unmatched location both give "N/A"; otherwise the location's name is
        /// returned.
        /// </summary>
        private string getLocation(object LocationID)
        {
            if (LocationID == null)
                return "N/A";

            int LocationID1 = Convert.ToInt32(LocationID);
            LocationsView loc = new LocationsView();
            loc.Where.LOCATIONID.Value = LocationID1;
            loc.Where.LOCATIONID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            loc.Query.Load();

            if (loc.RowCount == 0)
                return "N/A";

            return loc.LOCATIONNAME;
        }

        /// <summary>
        /// Formats the trainer as "Last, First" from the string accessors, or returns "N/A" when
        /// there is no trainer ID or record.
        /// </summary>
        private string getTrainerName(object TrainerID)
        {
            if (TrainerID == null)
                return "N/A";

            int TrainerID1 = Convert.ToInt32(TrainerID);
            Personnel personnel = new Personnel();
            personnel.Query.AddResultColumn(Personnel.ColumnNames.FirstName);
            personnel.Query.AddResultColumn(Personnel.ColumnNames.LastName);
            personnel.Where.PersonnelID.Value = TrainerID1;
            personnel.Where.PersonnelID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnel.Query.Load();

            if (personnel.RowCount == 0)
                return "N/A";

            return personnel.s_LastName + ", " + personnel.s_FirstName;
        }

        /// <summary>
        /// Returns empty rather than "N/A" so the CC step's IsNullOrEmpty check skips a missing
        /// trainer address.
        /// </summary>
        private string getTrainerEmail(object TrainerID)
        {
            if (TrainerID == null)
                return string.Empty;

            int TrainerID1 = Convert.ToInt32(TrainerID);
            Personnel personnel = new Personnel();
            personnel.Query.AddResultColumn(Personnel.ColumnNames.EmailAddress);
            personnel.Where.PersonnelID.Value = TrainerID1;
            personnel.Where.PersonnelID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnel.Query.Load();

            if (personnel.RowCount == 0)
                return string.Empty;

            return personnel.s_EmailAddress;
        }

        /// <summary>
        /// Loads the ID, names and barcode of one person and returns DisplayNameAndNumber, or empty
        /// when no row is found.
        /// </summary>
        private string getPersonnelDisplayName(int PersonnelID)
        {
            Personnel personnel = new Personnel();
            personnel.Query.AddResultColumn(Personnel.ColumnNames.PersonnelID);
            personnel.Query.AddResultColumn(Personnel.ColumnNames.FirstName);
            personnel.Query.AddResultColumn(Personnel.ColumnNames.LastName);
            personnel.Query.AddResultColumn(Personnel.ColumnNames.PersonnelBarcode);
            personnel.Where.PersonnelID.Value = PersonnelID;
            personnel.Where.PersonnelID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnel.Query.Load();
            if (personnel.RowCount == 0)
                return string.Empty;

            return personnel.DisplayNameAndNumber;
        }

        /// <summary>
        /// Builds the list only when the template Message contains the attendee placeholder.
        /// Otherwise it returns empty, and that empty value is also what replaces the token in the
        /// subject.
        /// </summary>
        private string getAttendeeList(int ClassSessionID)
        {
            bool first = true;
            string AttendeeList = string.Empty;

            if (emailTemplate.Message.Contains(EmailTemplates.AttendeesList))
            {
                string PersonnelDisplayName = string.Empty;
                DataTable dtEnrolledStudents = ClassSessions.EnrolledStudentsTable(ClassSessionID);
                // Sorting the default view and copying it with ToTable gives rows ordered by
                // display name.
                dtEnrolledStudents.DefaultView.Sort = ClassSessions.EnrolledStudentsTableColumns.PERSONNELDISPLAYNAME;
                foreach (DataRow row in dtEnrolledStudents.DefaultView.ToTable().Rows)
                {
                    if (row[ClassSessionStudents.ColumnNames.STATUSDISPLAY].ToString() == "Enrolled" ||
                        row[ClassSessionStudents.ColumnNames.STATUSDISPLAY].ToString() == "Completed" ||
                        row[ClassSessionStudents.ColumnNames.STATUSDISPLAY].ToString() == "Failed")
                    {
                        PersonnelDisplayName = this.getPersonnelDisplayName(Convert.ToInt32(row[ClassSessionStudents.ColumnNames.PERSONNELID]));
                        if (!string.IsNullOrEmpty(PersonnelDisplayName))
                        {
                            // Names are joined by newlines with no trailing separator, so for A
                            // and B the result is "A" + NewLine + "B". People not found are left
                            // out without leaving a blank line.
                            if (!first)
                                AttendeeList += Environment.NewLine;

                            AttendeeList += PersonnelDisplayName;

                            first = false;
                        }
                    }
                }
            }

            return AttendeeList;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Must be set before Send. Send and the supervisor lookup read it directly, and Send
        /// passes it to setKZMailProperties.
        /// </summary>
        public int ClassSessionID
        {
            get { return classsessionid; }
            set { classsessionid = value; }
        }

        #endregion

        #region Public Methods

        public void Send()
        {
            // The prompt appears only when the enrolled table is empty; answering No returns
            // before any mail is built.
            if (ClassSessions.EnrolledStudentsTable(this.ClassSessionID).Rows.Count == 0 &&
                MessageBoxYesNoQuestion.Show("The selected class session doesn't have any enrolled students.  Are you sure you want to open a new email message?",
                                             "No enrolled students") ==
                DialogResult.No)
                    return;

            // Only the ID and EndDateTime are loaded, which is just enough for the ended-session
            // check; setKZMailProperties loads the full row later.
            ClassSessions classSession = new ClassSessions();
            classSession.Query.AddResultColumn(ClassSessions.ColumnNames.ClassSessionID);
            classSession.Query.AddResultColumn(ClassSessions.ColumnNames.EndDateTime);
            classSession.Where.ClassSessionID.Value = this.ClassSessionID;
            classSession.Where.ClassSessionID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            classSession.Query.Load();
            // Compared with local current time; a session that has already ended triggers a second
            // confirmation.
            if (classSession.EndDateTime < DateTime.Now &&
                MessageBoxYesNoQuestion.Show("The selected class session has already ended.  Are you sure you want to open a new email message?",
                                             "Class Session Ended") ==
                DialogResult.No)
                    return;
 
            // Recipients, subject and body are filled only after both confirmations pass, and then
            // the message is sent.
            setKZMailProperties(this.ClassSessionID);
            kzmailMessage.Send();
        }

        #endregion
    }
}
