/*
 * Holds the program's settings on .NET's ApplicationSettingsBase. Default is one synchronized
 * instance. Each property reads through the string indexer, with Get casting the value to the
 * property's type, and user-scoped properties also write through it. Each attribute marks a
 * setting as user or application scoped and gives its default as text, which the settings system
 * converts to the property's type. Application-scoped settings only have getters. Save marks every
 * value as set before the base class writes them out.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.DAL;
using TelreRo.TrainingManager.Reports;

namespace TelreRo.Common
{
    /// <summary>The program's settings, kept in the user's configuration file; defaults point at the database on this machine.</summary>
    public sealed class AppSettings : ApplicationSettingsBase, IAppSettings
    {
        /// <summary>
        /// Synchronized wraps the instance so it can be used from several threads; the cast gives
        /// back the typed class.
        /// </summary>
        public static AppSettings Default { get; } = (AppSettings)Synchronized(new AppSettings());

        /// <summary>
        /// The cast throws if the stored value is not of type T, so each property must ask for its
        /// own declared type.
        /// </summary>
        T Get<T>(string name) => (T)this[name];

        /// <summary>Mono writes settings that were only read as empty values; marking each one set makes it write them all.</summary>
        public override void Save()
        {
            // Assigning each value to itself must come before base.Save; each setting is then
            // saved, defaults included.
            foreach (SettingsPropertyValue value in PropertyValues) value.PropertyValue = value.PropertyValue;
            base.Save();
        }

        /// <summary>
        /// The three ClassRoster settings hold the last choices from
        /// ClassRosterReport.SetReportOptions.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")] public bool ClassRosterBlankHeader { get => Get<bool>(nameof(ClassRosterBlankHeader)); set => this[nameof(ClassRosterBlankHeader)] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ClassRosterBlankStudentList { get => Get<bool>(nameof(ClassRosterBlankStudentList)); set => this[nameof(ClassRosterBlankStudentList)] = value; }
        [UserScopedSetting, DefaultSettingValue("5")] public int ClassRosterExtraRows { get => Get<int>(nameof(ClassRosterExtraRows)); set => this[nameof(ClassRosterExtraRows)] = value; }
        /// <summary>
        /// An empty default means no value has been stored yet.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")] public string ClientGUID { get => Get<string>(nameof(ClientGUID)); set => this[nameof(ClientGUID)] = value; }
        [UserScopedSetting, DefaultSettingValue("TrainingManager")] public string DBName { get => Get<string>(nameof(DBName)); set => this[nameof(DBName)] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string DBPasswordHash { get => Get<string>(nameof(DBPasswordHash)); set => this[nameof(DBPasswordHash)] = value; }
        /// <summary>
        /// 3050 is Firebird's default port, which fits the .fdb path in LocalDatabase.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("3050")] public int DBPort { get => Get<int>(nameof(DBPort)); set => this[nameof(DBPort)] = value; }
        /// <summary>
        /// Application scoped, so it is read-only at run time and can only change in the
        /// application configuration.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("localhost")] public string DBServer => Get<string>(nameof(DBServer));
        /// <summary>
        /// The default text must be the name of a DatabaseType member, or the conversion fails.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Local")] public DatabaseType DBType { get => Get<DatabaseType>(nameof(DBType)); set => this[nameof(DBType)] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string DefaultBackupDirectory { get => Get<string>(nameof(DefaultBackupDirectory)); set => this[nameof(DefaultBackupDirectory)] = value; }
        [UserScopedSetting, DefaultSettingValue("Upcoming Sessions")] public string DefaultClassSessionsFilter { get => Get<string>(nameof(DefaultClassSessionsFilter)); set => this[nameof(DefaultClassSessionsFilter)] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string DefaultEmailAddress { get => Get<string>(nameof(DefaultEmailAddress)); set => this[nameof(DefaultEmailAddress)] = value; }
        /// <summary>
        /// Converted to System.Drawing.Printing.PaperKind by member name.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Letter")] public PaperKind DefaultPaperKind { get => Get<PaperKind>(nameof(DefaultPaperKind)); set => this[nameof(DefaultPaperKind)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool FirstRun { get => Get<bool>(nameof(FirstRun)); set => this[nameof(FirstRun)] = value; }
        [UserScopedSetting, DefaultSettingValue("DisplayText")] public string JobRoleSortColumn { get => Get<string>(nameof(JobRoleSortColumn)); set => this[nameof(JobRoleSortColumn)] = value; }
        /// <summary>
        /// The default text must name a Krypton PaletteMode member.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("ProfessionalOffice2003")] public PaletteMode KryptonPalette { get => Get<PaletteMode>(nameof(KryptonPalette)); set => this[nameof(KryptonPalette)] = value; }
        /// <summary>
        /// These dates default to DateTime.MinValue, so a date that was never stored compares
        /// earlier than any real date.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0001-01-01")] public DateTime LastAMPopUpShown { get => Get<DateTime>(nameof(LastAMPopUpShown)); set => this[nameof(LastAMPopUpShown)] = value; }
        [UserScopedSetting, DefaultSettingValue("0001-01-01")] public DateTime LastTMWebPopUpShown { get => Get<DateTime>(nameof(LastTMWebPopUpShown)); set => this[nameof(LastTMWebPopUpShown)] = value; }
        [UserScopedSetting, DefaultSettingValue("0001-01-01")] public DateTime LastCacheTimeAssignments { get => Get<DateTime>(nameof(LastCacheTimeAssignments)); set => this[nameof(LastCacheTimeAssignments)] = value; }
        [UserScopedSetting, DefaultSettingValue("0001-01-01")] public DateTime LastCacheTimeClassSessions { get => Get<DateTime>(nameof(LastCacheTimeClassSessions)); set => this[nameof(LastCacheTimeClassSessions)] = value; }
        [UserScopedSetting, DefaultSettingValue("0001-01-01")] public DateTime LastEEPopUpShown { get => Get<DateTime>(nameof(LastEEPopUpShown)); set => this[nameof(LastEEPopUpShown)] = value; }
        /// <summary>
        /// Application scoped and read-only, like the other application-scoped links.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("https://www.softwarevendor.example/support/find-license-key.htm")] public string LicenseKeyFindURL => Get<string>(nameof(LicenseKeyFindURL));
        [ApplicationScopedSetting, DefaultSettingValue("https://www.softwarevendor.example/support/license-key-help.htm")] public string LicenseKeyHelpURL => Get<string>(nameof(LicenseKeyHelpURL));
        [UserScopedSetting, DefaultSettingValue("/var/lib/firebird/3.0/data/TrainingManager.fdb")] public string LocalDatabase { get => Get<string>(nameof(LocalDatabase)); set => this[nameof(LocalDatabase)] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool LoginAutomatically { get => Get<bool>(nameof(LoginAutomatically)); set => this[nameof(LoginAutomatically)] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string LoginName { get => Get<string>(nameof(LoginName)); set => this[nameof(LoginName)] = value; }
        /// <summary>
        /// Point and Size defaults are parsed from "x, y" and "width, height" text.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("50, 50")] public Point MainWindowLocation { get => Get<Point>(nameof(MainWindowLocation)); set => this[nameof(MainWindowLocation)] = value; }
        [UserScopedSetting, DefaultSettingValue("tabPageCourseCatalog")] public string MainWindowSelectedTab { get => Get<string>(nameof(MainWindowSelectedTab)); set => this[nameof(MainWindowSelectedTab)] = value; }
        [UserScopedSetting, DefaultSettingValue("1000, 700")] public Size MainWindowSize { get => Get<Size>(nameof(MainWindowSize)); set => this[nameof(MainWindowSize)] = value; }
        [UserScopedSetting, DefaultSettingValue("Normal")] public FormWindowState MainWindowState { get => Get<FormWindowState>(nameof(MainWindowState)); set => this[nameof(MainWindowState)] = value; }
        /// <summary>
        /// Next90Days and ThisYear must be members of ReportDateRange.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Next90Days")] public ReportDateRange MixedFutureDateDefault { get => Get<ReportDateRange>(nameof(MixedFutureDateDefault)); set => this[nameof(MixedFutureDateDefault)] = value; }
        [UserScopedSetting, DefaultSettingValue("ThisYear")] public ReportDateRange MixedPastDateDefault { get => Get<ReportDateRange>(nameof(MixedPastDateDefault)); set => this[nameof(MixedPastDateDefault)] = value; }
        [UserScopedSetting, DefaultSettingValue("https://www.softwarevendor.example/training-manager/license-update-information.htm")] public string MoreInformationUrl { get => Get<string>(nameof(MoreInformationUrl)); set => this[nameof(MoreInformationUrl)] = value; }
        [UserScopedSetting, DefaultSettingValue("https://www.softwarevendor.example/training-manager/old-versions.htm")] public string OldVersionsUrl { get => Get<string>(nameof(OldVersionsUrl)); set => this[nameof(OldVersionsUrl)] = value; }
        /// <summary>
        /// An empty string is the default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")] public string PasswordHash { get => Get<string>(nameof(PasswordHash)); set => this[nameof(PasswordHash)] = value; }
        [ApplicationScopedSetting, DefaultSettingValue("https://www.softwarevendor.example/purchase/training-manager/")] public string PurchaseURL => Get<string>(nameof(PurchaseURL));
        [UserScopedSetting, DefaultSettingValue("False")] public bool RememberPassword { get => Get<bool>(nameof(RememberPassword)); set => this[nameof(RememberPassword)] = value; }
        [UserScopedSetting, DefaultSettingValue("localhost")] public string RemoteDatabase { get => Get<string>(nameof(RemoteDatabase)); set => this[nameof(RemoteDatabase)] = value; }
        /// <summary>
        /// Starts at 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")] public int SkipCounter { get => Get<int>(nameof(SkipCounter)); set => this[nameof(SkipCounter)] = value; }
        /// <summary>
        /// Each list's sort expression starts empty.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")] public string SortExpressionAssignments { get => Get<string>(nameof(SortExpressionAssignments)); set => this[nameof(SortExpressionAssignments)] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string SortExpressionClassSessions { get => Get<string>(nameof(SortExpressionClassSessions)); set => this[nameof(SortExpressionClassSessions)] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string SortExpressionCourses { get => Get<string>(nameof(SortExpressionCourses)); set => this[nameof(SortExpressionCourses)] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string SortExpressionEnrolledStudents { get => Get<string>(nameof(SortExpressionEnrolledStudents)); set => this[nameof(SortExpressionEnrolledStudents)] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string SortExpressionPersonnel { get => Get<string>(nameof(SortExpressionPersonnel)); set => this[nameof(SortExpressionPersonnel)] = value; }
        /// <summary>
        /// The default is 30 days.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("30")] public int UpcomingWarningDays { get => Get<int>(nameof(UpcomingWarningDays)); set => this[nameof(UpcomingWarningDays)] = value; }
        /// <summary>
        /// Defaults to true in a new settings file.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")] public bool UpgradeSettings { get => Get<bool>(nameof(UpgradeSettings)); set => this[nameof(UpgradeSettings)] = value; }
    }
}
