namespace TelreRo.TrainingManager.BLL.DataUpdates
{
    // Data fixes for databases older than the schema in 001_BLL/db; that history is not in the repo,
    // and a database made from the schema is already current, so there is nothing to change.
    internal static class DataUpdate1 { public static void Execute() { } }
    internal static class DataUpdate2 { public static void Execute() { } }
    internal static class DataUpdate3 { public static void Execute() { } }
    internal static class DataUpdate4 { public static void Execute() { } }
    internal static class DataUpdate5 { public static void Execute() { } }
    internal static class DataUpdate6 { public static void Execute() { } }
    internal static class DataUpdate7 { public static void Execute() { } }
}
