using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TelreRo.Common;

public static class Environment
{
    public static string NewLine => System.Environment.NewLine;
    public static string MachineName => System.Environment.MachineName;
    public static string UserName => System.Environment.UserName;

    public static bool IsRemoteSession() => SystemInformation.TerminalServerSession;

    /// <summary>The user settings file; Mono's settings provider keeps it in a folder of its own, not at the configuration's path.</summary>
    public static FileInfo UserConfigurationFile =>
        typeof(SettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider")
            ?.GetField("userLocalPath", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null) is string { Length: > 0 } monoFolder
            ? new FileInfo(Path.Combine(monoFolder, "user.config"))
            : new FileInfo(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
}
