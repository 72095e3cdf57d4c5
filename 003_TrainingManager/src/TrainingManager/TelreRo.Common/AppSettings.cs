/*
 * Declares the scope a user setting can have and the contract for the program's persisted user
 * settings. The settings cover window layout, database connection, login, report defaults, grid
 * sort expressions, pop-up timestamps and product links. Callers read and assign the properties
 * and call Save to persist them.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Krypton.Toolkit;

using TelreRo.Common.DAL;
using TelreRo.TrainingManager.Reports;

namespace TelreRo.Common
{
    /// <summary>
    /// Members start at 1, so a default or zeroed SettingTypes value is 0 and matches neither Local
    /// nor Roaming.
    /// </summary>
    public enum SettingTypes
    {
        /// <summary>
        /// User settings are local to the current variant of the application
        /// </summary>
        Local = 1,
        /// <summary>
        /// User settings can be shared among all variants of the application
        /// </summary>
        Roaming = 2
    }

    /// <summary>
    /// Declared internal, so it is not part of the assembly's public surface, and any implementer
    /// must supply every property plus Save and Upgrade.
    /// </summary>
    internal interface IAppSettings
    {
        bool ClassRosterBlankHeader { get; set; }
        bool ClassRosterBlankStudentList { get; set; }
        int ClassRosterExtraRows { get; set; }
        string ClientGUID { get; set; }
        string DBName { get; set; }
        string DBPasswordHash { get; set; }
        int DBPort { get; set; }
        /// <summary>
        /// DBServer has no setter here, and neither do the license and purchase URL properties, so
        /// callers can only read them through this interface.
        /// </summary>
        string DBServer { get; }
        DatabaseType DBType { get; set; }
        string DefaultBackupDirectory { get; set; }
        string DefaultClassSessionsFilter { get; set; }
        string DefaultEmailAddress { get; set; }
        PaperKind DefaultPaperKind { get; set; }
        bool FirstRun { get; set; }
        string JobRoleSortColumn { get; set; }
        /// <summary>
        /// Typed with the Krypton toolkit's PaletteMode, which is why this file imports
        /// Krypton.Toolkit.
        /// </summary>
        PaletteMode KryptonPalette { get; set; }
        DateTime LastAMPopUpShown { get; set; }
        DateTime LastTMWebPopUpShown { get; set; }
        DateTime LastCacheTimeAssignments { get; set; }
        DateTime LastCacheTimeClassSessions { get; set; }
        DateTime LastEEPopUpShown { get; set; }
        string LicenseKeyFindURL { get; }
        string LicenseKeyHelpURL { get; }
        string LocalDatabase { get; set; }
        bool LoginAutomatically { get; set; }
        string LoginName { get; set; }
        Point MainWindowLocation { get; set; }
        string MainWindowSelectedTab { get; set; }
        Size MainWindowSize { get; set; }
        FormWindowState MainWindowState { get; set; }
        /// <summary>
        /// Both defaults hold ReportDateRange values, where a zero value means AllDates because it
        /// is that enum's first member.
        /// </summary>
        ReportDateRange MixedFutureDateDefault { get; set; }
        ReportDateRange MixedPastDateDefault { get; set; }
        string MoreInformationUrl { get; set; }
        string OldVersionsUrl { get; set; }        
        string PasswordHash { get; set; }
        string PurchaseURL { get; }
        bool RememberPassword { get; set; }
        string RemoteDatabase { get; set; }
        int SkipCounter { get; set; }
        string SortExpressionAssignments { get; set; }
        string SortExpressionClassSessions { get; set; }
        string SortExpressionCourses { get; set; }
        string SortExpressionEnrolledStudents { get; set; }
        string SortExpressionPersonnel { get; set; }
        int UpcomingWarningDays { get; set; }
        bool UpgradeSettings { get; set; }
        void Save();
        void Upgrade();
    }
}
