using System;
using MyGeneration.dOOdads;

namespace TelreRo.Common.DAL
{
    /// <summary>Internal: TelreRo.TrainingManager.DAL and AssetManager.DAL have public _SystemLog classes of their own.</summary>
    internal abstract class _SystemLog : FirebirdSqlEntity
    {
        public _SystemLog()
        {
            this.QuerySource = "SystemLog";
            this.MappingName = "SystemLog";
            this.Dialect = 3;
        }

        public class ColumnNames
        {
            public const string CreatedDateTime = "CreatedDateTime";
            public const string MachineName = "MachineName";
            public const string MachineUser = "MachineUser";
            public const string AppUser = "AppUser";
            public const string LogType = "LogType";
            public const string LogValue = "LogValue";
        }

        public virtual DateTime CreatedDateTime { get => base.GetDateTime(ColumnNames.CreatedDateTime); set => base.SetDateTime(ColumnNames.CreatedDateTime, value); }
        public virtual string MachineName { get => base.Getstring(ColumnNames.MachineName); set => base.Setstring(ColumnNames.MachineName, value); }
        public virtual string MachineUser { get => base.Getstring(ColumnNames.MachineUser); set => base.Setstring(ColumnNames.MachineUser, value); }
        public virtual string AppUser { get => base.Getstring(ColumnNames.AppUser); set => base.Setstring(ColumnNames.AppUser, value); }
        public virtual string LogType { get => base.Getstring(ColumnNames.LogType); set => base.Setstring(ColumnNames.LogType, value); }
        public virtual string LogValue { get => base.Getstring(ColumnNames.LogValue); set => base.Setstring(ColumnNames.LogValue, value); }
    }
}
