/*
 * User account entity. UserGUID is the key that Email writes into activation and reset messages,
 * and Verified is stored as a byte. UserEmailRules starts as an empty HashSet, so a new user never
 * has a null rule collection.
 */
using System;
using System.Collections.Generic;

namespace ExAPI.Model
{
    public class UserDomain
    {
        public UserDomain()
        {
            this.UserEmailRules = new HashSet<UserEmailRuleDomain>();
        }
    
        public int UserID { get; set; }
        public System.Guid UserGUID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string Password { get; set; }
        public byte Verified { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ICollection<UserEmailRuleDomain> UserEmailRules { get; set; }
    }
}
