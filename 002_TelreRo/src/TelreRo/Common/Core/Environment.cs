using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace TelreRo.Common;

public static class Environment
{
    public static string NewLine => System.Environment.NewLine;
    public static string MachineName => System.Environment.MachineName;
    public static string UserName => System.Environment.UserName;

    public static bool IsRemoteSession() => SystemInformation.TerminalServerSession;

    public static FileInfo UserConfigurationFile =>
        new FileInfo(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
}
