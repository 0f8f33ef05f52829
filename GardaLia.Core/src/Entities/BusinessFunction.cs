using System.Collections.Generic;

namespace GardaLia.Core.Entities
{
    /// <summary>
    /// A permission: one method of a module, found by its Number.
    /// </summary>
    public class BusinessFunction : BaseEntity<int>
    {
        public BusinessFunction()
        {
            Roles = new List<Role>();
        }

        public virtual int Number { get; set; }

        public virtual Module Module { get; set; }

        public virtual IList<Role> Roles { get; set; }
    }
}
