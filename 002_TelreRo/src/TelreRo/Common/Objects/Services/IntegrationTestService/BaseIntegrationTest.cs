/*
 * Base for integration tests that holds a name, a format string and two result strings, which
 * ClearResults empties. GetCaller returns the name of the calling member, which CallerMemberName
 * supplies when no argument is passed.
 */
using System.Runtime.CompilerServices;
using TelreRo.Common.Services.IntegrationTests;

namespace TelreRo.Common.Services.IntegrationTestService;

public abstract class BaseIntegrationTest : IIntegrationTest
{
    protected BaseIntegrationTest(string name)
    {
        Name = name;
    }

    public string DebugResult { get; set; }
    public string DisplayResult { get; set; }
    public string FormatString { get; set; }
    public string Name { get; set; }

    public void ClearResults()
    {
        DisplayResult = string.Empty;
        DebugResult = string.Empty;
    }

    protected static string GetCaller([CallerMemberName] string caller = null)
    {
        return caller;
    }
}
