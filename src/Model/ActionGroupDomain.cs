/*
 * Holds one action group's data: its key, owning user id, name, optional enabled flag, optional
 * source group id, added and updated dates and user ids, and the items and user email rules linked
 * to it.
 */
namespace ExAPI.Model
{
    using System;
    using System.Collections.Generic;
    
    public class ActionGroupDomain
    {
        public ActionGroupDomain()
        {
            // Both collections start as empty HashSets rather than null, so callers can add to a
            // new group straight away.
            this.ActionGroupItems = new HashSet<ActionGroupItemDomain>();
            this.UserEmailRules = new HashSet<UserEmailRuleDomain>();
        }
    
        public int ActionGroupID { get; set; }
        public int UserID { get; set; }
        public string Name { get; set; }
        public Nullable<bool> Enabled { get; set; }
        public Nullable<int> BasedOnActionGroupID { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ICollection<ActionGroupItemDomain> ActionGroupItems { get; set; }
        public virtual ICollection<UserEmailRuleDomain> UserEmailRules { get; set; }
    }
}
