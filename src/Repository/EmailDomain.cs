/*
 * Link entity joining one email header to one domain. Both keys are nullable, so a row can hold
 * only one side.
 */
namespace ExAPI.Repository
{
    using System;
    
    public partial class EmailDomain
    {
        public int EmailDomainID { get; set; }
        public Nullable<int> DomainID { get; set; }
        public Nullable<long> EmailHeaderID { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
    
        public virtual Domain Domain { get; set; }
        public virtual EmailHeader EmailHeader { get; set; }
    }
}
