/*
 * Holds a notification record for an action group: a long key, the optional group id, the date
 * added, and its notification items and rule matches.
 */
namespace ExAPI.Model
{
    using System;
    using System.Collections.Generic;
    
    public class ActionGroupNotificationDomain
    {
        public ActionGroupNotificationDomain()
        {
            // Both collections start as empty HashSets, so a fresh record never has null children.
            this.ActionGroupNotificationItems = new HashSet<ActionGroupNotificationItemDomain>();
            this.RuleMatches = new HashSet<RuleMatchDomain>();
        }
    
        public long ActionGroupNotificationID { get; set; }
        public Nullable<int> ActionGroupID { get; set; }
        public System.DateTime DateAdded { get; set; }
    
        public virtual ICollection<ActionGroupNotificationItemDomain> ActionGroupNotificationItems { get; set; }
        public virtual ICollection<RuleMatchDomain> RuleMatches { get; set; }
    }
}
