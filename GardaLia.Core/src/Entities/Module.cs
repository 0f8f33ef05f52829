using System.Collections.Generic;

namespace GardaLia.Core.Entities
{
    /// <summary>
    /// A group of business functions.
    /// </summary>
    public class Module : BaseEntity<int>
    {
        public Module()
        {
            BusinessFunctions = new List<BusinessFunction>();
        }

        public virtual IList<BusinessFunction> BusinessFunctions { get; set; }
    }
}
