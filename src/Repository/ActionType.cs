/*
 * Entity for a kind of action, identified by Code and shown by DisplayName, which action group
 * items refer to by ActionTypeID.
 */
namespace ExAPI.Repository
{
    using System;
    using System.Collections.Generic;
    
    public partial class ActionType
    {
        /// <summary>
        /// Starts the item collection empty so it is never null on a new instance.
        /// </summary>
        public ActionType()
        {
            this.ActionGroupItems = new HashSet<ActionGroupItem>();
        }
    
        public int ActionTypeID { get; set; }
        public string Code { get; set; }
        public string DisplayName { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ICollection<ActionGroupItem> ActionGroupItems { get; set; }
    }
}
