/*
 * Lookup entity for a kind of rule item, identified by a code and a display name. RuleItems lists
 * the items of this type and starts as an empty HashSet.
 */
using System;
using System.Collections.Generic;

namespace ExAPI.Model
{
    public class RuleTypeDomain
    {
        public RuleTypeDomain()
        {
            this.RuleItems = new HashSet<RuleItemDomain>();
        }
    
        public int RuleTypeID { get; set; }
        public string Code { get; set; }
        public string DisplayName { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ICollection<RuleItemDomain> RuleItems { get; set; }
    }
}
