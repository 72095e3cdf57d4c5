/*
 * Maps a SystemLog table whose columns record when an entry was made, on which machine, for which
 * machine and application user, and with what log type and value. Unlike the report and template
 * entities it has no Where clause, loader or FlushData override. Rows are filled and read only
 * through the typed properties and what FirebirdSqlEntity itself provides.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.Common.DAL
{
    /// <summary>Internal: TelreRo.TrainingManager.DAL and AssetManager.DAL have public _SystemLog classes of their own.</summary>
    internal abstract class _SystemLog : FirebirdSqlEntity
    {
        public _SystemLog() { QuerySource = "SystemLog"; MappingName = "SystemLog"; Dialect = 3; }
        public class ColumnNames
        {
            public const string CreatedDateTime = "CreatedDateTime";
            public const string MachineName = "MachineName";
            public const string MachineUser = "MachineUser";
            public const string AppUser = "AppUser";
            public const string LogType = "LogType";
            public const string LogValue = "LogValue";
        }
        /// <summary>
        /// Only CreatedDateTime goes through GetDateTime and SetDateTime; the other five columns
        /// are plain strings.
        /// </summary>
        public virtual DateTime CreatedDateTime { get => GetDateTime(ColumnNames.CreatedDateTime); set => SetDateTime(ColumnNames.CreatedDateTime, value); }
        public virtual string MachineName { get => Getstring(ColumnNames.MachineName); set => Setstring(ColumnNames.MachineName, value); }
        public virtual string MachineUser { get => Getstring(ColumnNames.MachineUser); set => Setstring(ColumnNames.MachineUser, value); }
        public virtual string AppUser { get => Getstring(ColumnNames.AppUser); set => Setstring(ColumnNames.AppUser, value); }
        public virtual string LogType { get => Getstring(ColumnNames.LogType); set => Setstring(ColumnNames.LogType, value); }
        public virtual string LogValue { get => Getstring(ColumnNames.LogValue); set => Setstring(ColumnNames.LogValue, value); }
    }
}
