/*
 * Entity for a named rule owned by an optional user. It is made of RuleItems and attached to users
 * through UserEmailRules. The constructor sets both collections to empty HashSets, so a new
 * instance never starts with null collections.
 */
using System;
using System.Collections.Generic;

namespace ExAPI.Model
{
    public class RuleDomain
    {
        public RuleDomain()
        {
            this.RuleItems = new HashSet<RuleItemDomain>();
            this.UserEmailRules = new HashSet<UserEmailRuleDomain>();
        }
    
        public int RuleID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Nullable, so a rule can exist without a BasedOnRuleID.
        /// </summary>
        public Nullable<int> BasedOnRuleID { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ICollection<RuleItemDomain> RuleItems { get; set; }
        public virtual ICollection<UserEmailRuleDomain> UserEmailRules { get; set; }
    }
}
