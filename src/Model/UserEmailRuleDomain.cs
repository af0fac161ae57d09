/*
 * Entity that assigns a rule and an action group to a user, with an Enabled flag and last and next
 * run times. Its RuleMatches collection is empty on construction, and each match names an email
 * header. EmailRuleID is the key that RuleMatchDomain.EmailRuleID refers to.
 */
using System;
using System.Collections.Generic;

namespace ExAPI.Model
{
    public class UserEmailRuleDomain
    {
        public UserEmailRuleDomain()
        {
            this.RuleMatches = new HashSet<RuleMatchDomain>();
        }
    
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
    
        public virtual ActionGroupDomain ActionGroup { get; set; }
        public virtual RuleDomain Rule { get; set; }
        public virtual ICollection<RuleMatchDomain> RuleMatches { get; set; }
        public virtual UserDomain User { get; set; }
    }
}
