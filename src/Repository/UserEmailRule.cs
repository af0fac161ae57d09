/*
 * Entity tying a user to a rule and an action group, with an Enabled flag, last and next run
 * times, audit fields, and the rule matches recorded against it.
 */
namespace ExAPI.Repository
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    public partial class UserEmailRule
    {
        public UserEmailRule()
        {
            // Starts empty, so RuleMatches can be added to on a new object without a null check.
            this.RuleMatches = new HashSet<RuleMatch>();
        }
    
        /// <summary>
        /// The key that RuleMatch.EmailRuleID refers to.
        /// </summary>
        public int EmailRuleID { get; set; }
        public int UserID { get; set; }
        public int RuleID { get; set; }
        public int ActionGroupID { get; set; }
        public bool Enabled { get; set; }
        public Nullable<System.DateTime> LastRunTime { get; set; }
        public Nullable<System.DateTime> NextRunTime { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ActionGroup ActionGroup { get; set; }
        public virtual Rule Rule { get; set; }
        public virtual ICollection<RuleMatch> RuleMatches { get; set; }
        public virtual User User { get; set; }
    }
}
