/*
 * Entity for one line of a rule. It belongs to a RuleDomain through the required RuleID and to a
 * RuleTypeDomain through RuleTypeID, and it carries the condition text, a sequence number and a
 * logical operator.
 */
using System;

namespace ExAPI.Model
{
    public class RuleItemDomain
    {
        public int RuleItemID { get; set; }
        public int RuleID { get; set; }
        public int Sequence { get; set; }
        public int RuleTypeID { get; set; }
        public string Condition { get; set; }
        public string LogicalOperator { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual RuleDomain Rule { get; set; }
        public virtual RuleTypeDomain RuleType { get; set; }
    }
}
