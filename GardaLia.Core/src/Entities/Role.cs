using System.Collections.Generic;

namespace GardaLia.Core.Entities
{
    /// <summary>
    /// Role grouping users and the business functions they may run.
    /// </summary>
    public class Role : BaseEntity<int>
    {
        public Role()
        {
            Users = new List<User>();
            BusinessFunctions = new List<BusinessFunction>();
        }

        public virtual IList<User> Users { get; set; }

        public virtual IList<BusinessFunction> BusinessFunctions { get; set; }
    }
}
