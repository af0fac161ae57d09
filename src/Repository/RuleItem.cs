/*
 * Entity for one item of a rule, linked to its Rule through RuleID and to a RuleType through
 * RuleTypeID, with a sequence number, condition text and logical operator.
 */
namespace ExAPI.Repository
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class RuleItem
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
    
        /// <summary>
        /// RuleID and RuleTypeID hold the keys behind these two navigation properties.
        /// </summary>
        public virtual Rule Rule { get; set; }
        public virtual RuleType RuleType { get; set; }
    }
}
