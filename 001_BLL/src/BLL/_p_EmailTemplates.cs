// dOOdads BusinessEntityCustomizationFileGenerator
// Dated 10/29/2014

using TelreRo.Common.DAL;
using TelreRo.TrainingManager.DAL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Entity for e-mail templates. It adds lookup by template name and the placeholder keys that
    /// stand for data put into template text.
    /// </summary>
    public class EmailTemplates : _EmailTemplates
    {
        #region Constructors
        public EmailTemplates()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }
        #endregion

        /// <summary>
        /// Filters on an exact TemplateName match; the loaded rows, possibly none, stay in this
        /// object.
        /// </summary>
        public void LoadByName(string EmailTemplateName)
        {
            base.Where.TemplateName.Value = EmailTemplateName;
            base.Where.TemplateName.Operator = WhereParameter.Operand.Equal;
            base.Query.Load();
        }

        //keys for embedded data
        public static string AttendeesEmail = "[[AttendeesEmail]]";
        /// <summary>
        /// Each key is the literal marker text, wrapped in double brackets, that stands for the
        /// named value in a template.
        /// </summary>
        public static string SupervisorsEmail = "[[SupervisorsEmail]]";
        public static string TrainerEmail = "[[TrainerEmail]]";
        public static string CurrentUserEmail = "[[CurrentUserEmail]]";
        public static string CourseTitle = "[[CourseTitle]]";
        public static string StartDateTime = "[[StartDateTime]]";
        public static string EndDateTime = "[[EndDateTime]]";
        public static string Location = "[[Location]]";
        public static string Trainer = "[[Trainer]]";
        public static string AttendeesList = "[[AttendeesList]]";
        public static string Notes = "[[Notes]]";
        public static string CourseVersion = "[[CourseVersion]]";
    }
}
