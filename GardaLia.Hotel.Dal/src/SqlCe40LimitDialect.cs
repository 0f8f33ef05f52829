using NHibernate.Dialect;

namespace GardaLia.Hotel.Dal
{
    /// <summary>
    /// Custom Dialect class, It doesnt exist in NHibernate Framework. 
    /// It is used to support LIMIT in SQL query logic in NHibernate
    /// </summary>
    public class SqlCe40LimitDialect : MsSqlCe40Dialect
    {
        /// <summary>
        /// Set if supports variable limit to true, SQL Compact does not support this feature
        /// </summary>
        public override bool SupportsVariableLimit
        {
            // The override returning true lets NHibernate put the row limit into the generated SQL
            // for paged queries instead of passing it as a parameter.
            get { return true; }
        }
    }
}
