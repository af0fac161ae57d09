/*
 * Entity for a rule type, identified by RuleTypeID with a Code and DisplayName, holding the rule
 * items that use it.
 */
namespace ExAPI.Repository
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    public partial class RuleType
    {
        public RuleType()
        {
            // Starting with an empty set keeps RuleItems non-null on a new object, so items can be
            // added at once.
            this.RuleItems = new HashSet<RuleItem>();
        }
    
        public int RuleTypeID { get; set; }
        public string Code { get; set; }
        public string DisplayName { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ICollection<RuleItem> RuleItems { get; set; }
    }
}
