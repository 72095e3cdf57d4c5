using System;
using System.IO;
using System.Security;
using Microsoft.Win32;

namespace TelreRo.Common;

public static class RegistryExtensions
{
    // keyPath like @"HKEY_CURRENT_USER\Software\..."; true when the key can be opened (or made) for writing.
    public static bool CanWriteKey(string keyPath)
    {
        int i = keyPath.IndexOf('\\');
        var root = keyPath.Substring(0, i) == "HKEY_LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
        try
        {
            using var key = root.CreateSubKey(keyPath.Substring(i + 1));
            return key != null;
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException || ex is SecurityException || ex is IOException)
        {
            return false;
        }
    }
}
