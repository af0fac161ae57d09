/*
 * Entity that records a match between a user email rule, through EmailRuleID, and an email header,
 * with run times and an optional action group notification.
 */
using System;

namespace ExAPI.Model
{
    public class RuleMatchDomain
    {
        public long RuleMatchID { get; set; }
        public int EmailRuleID { get; set; }
        public long EmailHeaderID { get; set; }
        public Nullable<System.DateTime> NextRunTime { get; set; }
        public Nullable<System.DateTime> LastRunTime { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<long> ActionGroupNotificationID { get; set; }
    
        public virtual ActionGroupNotificationDomain ActionGroupNotification { get; set; }
        public virtual UserEmailRuleDomain UserEmailRule { get; set; }
    }
}
