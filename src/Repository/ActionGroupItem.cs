/*
 * Entity for one action in a group: the action type to run, its Value, an optional enabled flag
 * and audit columns.
 */
namespace ExAPI.Repository
{
    using System;
    
    public partial class ActionGroupItem
    {
        public int ActionGroupItemID { get; set; }
        /// <summary>
        /// Nullable, so an item may exist without a group.
        /// </summary>
        public Nullable<int> ActionGroupID { get; set; }
        public int ActionTypeID { get; set; }
        public string Value { get; set; }
        public Nullable<bool> Enabled { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ActionGroup ActionGroup { get; set; }
        public virtual ActionType ActionType { get; set; }
    }
}
