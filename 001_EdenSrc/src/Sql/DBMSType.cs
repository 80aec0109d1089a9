namespace Eden.Src.Sql
{
    /// <summary>The database server kind; PostgreSQL first, so it is the default.</summary>
    public enum DBMSType
    {
        PostgreSQL,
        MsSQLServer
    }
}
