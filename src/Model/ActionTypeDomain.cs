/*
 * Holds one action type, meaning its key, code, display name and added and updated stamps,
 * together with the action group items that point at it.
 */
namespace ExAPI.Model
{
    using System;
    using System.Collections.Generic;
    
    public class ActionTypeDomain
    {
        public ActionTypeDomain()
        {
            // The item collection starts empty rather than null, so it can be read or added to on
            // a new instance.
            this.ActionGroupItems = new HashSet<ActionGroupItemDomain>();
        }
    
        public int ActionTypeID { get; set; }
        public string Code { get; set; }
        public string DisplayName { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ICollection<ActionGroupItemDomain> ActionGroupItems { get; set; }
    }
}
