using System;
using System.Collections.Generic;

namespace GardaLia.Core.Entities
{
    /// <summary>
    /// Application user with its roles, culture and theme.
    /// </summary>
    public class User : BaseEntity<int>
    {
        public User()
        {
            UserRoles = new List<Role>();
        }

        public virtual string FirstName { get; set; }

        public virtual string LastName { get; set; }

        /// <summary>
        /// First and last name, as screens and reports show the user.
        /// </summary>
        public virtual string FullName
        {
            get { return string.Format("{0} {1}", FirstName, LastName); }
        }

        public virtual string Login { get; set; }

        public virtual string Password { get; set; }

        public virtual string Description { get; set; }

        public virtual DateTime CreateDate { get; set; }

        public virtual int MaxDiscount { get; set; }

        public virtual bool IsLocked { get; set; }

        public virtual ApplicationCulture Culture { get; set; }

        public virtual ApplicationTheme Theme { get; set; }

        public virtual IList<Role> UserRoles { get; set; }
    }
}
