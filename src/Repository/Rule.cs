/*
 * Entity for a user's named rule with notes and audit columns, together with its rule items and
 * the user-email rules that use it.
 */
namespace ExAPI.Repository
{
    using System;
    using System.Collections.Generic;
    
    public partial class Rule
    {
        /// <summary>
        /// Starts both collections empty so a new rule can take items before it is saved.
        /// </summary>
        public Rule()
        {
            this.RuleItems = new HashSet<RuleItem>();
            this.UserEmailRules = new HashSet<UserEmailRule>();
        }
    
        public int RuleID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// A nullable id of another rule, with no navigation property declared for it.
        /// </summary>
        public Nullable<int> BasedOnRuleID { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ICollection<RuleItem> RuleItems { get; set; }
        public virtual ICollection<UserEmailRule> UserEmailRules { get; set; }
    }
}
