namespace TelreRo.Common.DAL
{
    /// <summary>Where the database lives: a file on this machine's server (Local), a server elsewhere (Remote).</summary>
    public enum DatabaseType { Local, Remote, FirebirdEmbedded, SqlServer }
}
