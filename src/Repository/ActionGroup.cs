/*
 * Entity for a user's named action group: an optionally enabled set of action items that
 * user-email rules can point to, with audit columns.
 */
namespace ExAPI.Repository
{
    using System;
    using System.Collections.Generic;
    
    public partial class ActionGroup
    {
        /// <summary>
        /// Starts both child collections empty so a new group can take items without null checks.
        /// </summary>
        public ActionGroup()
        {
            this.ActionGroupItems = new HashSet<ActionGroupItem>();
            this.UserEmailRules = new HashSet<UserEmailRule>();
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
    
        public virtual ICollection<ActionGroupItem> ActionGroupItems { get; set; }
        public virtual ICollection<UserEmailRule> UserEmailRules { get; set; }
    }
}
