namespace GardaLia.Core.XmlConfiguration
{
    /// <summary>
    /// Kind of database a connection profile points at; a profile without one is MsSql.
    /// </summary>
    public enum XmlUserConnectionDatabaseTypeEnum
    {
        MsSql = 1,
        SqlCE = 2
    }
}
