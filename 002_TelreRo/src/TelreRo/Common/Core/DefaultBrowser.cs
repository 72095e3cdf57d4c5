/*
 * Opens a file or link with the program the desktop assigns to it. Open wraps Start and, unless
 * told otherwise, turns a failure into a warning box. Start uses shell execution except on Unix
 * and MacOSX platform ids, where it runs xdg-open.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TelreRo.Common;

public static class DefaultBrowser
{
    public static void Open(string target) => Open(target, true);

    public static void Open(string target, bool displayErrorMessages)
    {
        try
        {
            Start(target);
        }
        catch (Exception ex)
        {
            // With displayErrorMessages false, the exception is rethrown unchanged to the caller.
            if (!displayErrorMessages) throw;
            MessageBox.Show("Unable to open " + target + System.Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    // Shell on Windows; xdg-open elsewhere (Mono), whose exit code tells whether a program took the target.
    internal static void Start(string target)
    {
        if (System.Environment.OSVersion.Platform != PlatformID.Unix && System.Environment.OSVersion.Platform != PlatformID.MacOSX)
        {
            Process.Start(new ProcessStartInfo(target) { UseShellExecute = true })?.Dispose();
            return;
        }
        using var p = Process.Start(new ProcessStartInfo("xdg-open", "\"" + target.Replace("\"", "\\\"") + "\"") { UseShellExecute = false });
        // If xdg-open is still running after three seconds, that counts as success. Only a
        // finished xdg-open with a nonzero exit code raises.
        if (p.WaitForExit(3000) && p.ExitCode != 0)
            throw new ApplicationException("No program could open " + target + " (xdg-open exit code " + p.ExitCode + ").");
    }
}
