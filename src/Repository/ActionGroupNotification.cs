/*
 * Entity for a notification raised for an action group, grouping its per-action items and the rule
 * matches that point at it.
 */
namespace ExAPI.Repository
{
    using System;
    using System.Collections.Generic;
    
    public partial class ActionGroupNotification
    {
        /// <summary>
        /// Both collections start empty so a new notification can be filled before it is saved.
        /// </summary>
        public ActionGroupNotification()
        {
            this.ActionGroupNotificationItems = new HashSet<ActionGroupNotificationItem>();
            this.RuleMatches = new HashSet<RuleMatch>();
        }
    
        public long ActionGroupNotificationID { get; set; }
        public Nullable<int> ActionGroupID { get; set; }
        public System.DateTime DateAdded { get; set; }
    
        public virtual ICollection<ActionGroupNotificationItem> ActionGroupNotificationItems { get; set; }
        public virtual ICollection<RuleMatch> RuleMatches { get; set; }
    }
}
