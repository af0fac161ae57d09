/*
 * Entity recording a match between a user email rule and an email header, with run times and an
 * optional link to an action group notification.
 */
namespace ExAPI.Repository
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class RuleMatch
    {
        public long RuleMatchID { get; set; }
        public int EmailRuleID { get; set; }
        public long EmailHeaderID { get; set; }
        public Nullable<System.DateTime> NextRunTime { get; set; }
        public Nullable<System.DateTime> LastRunTime { get; set; }
        public System.DateTime DateAdded { get; set; }
        /// <summary>
        /// Nullable, so a match can exist with no linked notification.
        /// </summary>
        public Nullable<long> ActionGroupNotificationID { get; set; }
    
        public virtual ActionGroupNotification ActionGroupNotification { get; set; }
        /// <summary>
        /// Reached through EmailRuleID.
        /// </summary>
        public virtual UserEmailRule UserEmailRule { get; set; }
    }
}
