using System;

namespace TelreRo.TrainingManager.BLL
{
    // The "SchemaVersion" column: a member of that name on the class SchemaVersion would hide the type in its static calls.
    public static class SchemaVersionColumn
    {
        extension(DAL._SchemaVersion sv)
        {
            public int SchemaVersion => Convert.ToInt32(sv.GetColumn("SchemaVersion"));
        }
    }
}
