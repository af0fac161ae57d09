/*
 * Links one DomainDomain to one email header record through optional ids, with an optional added
 * date and references to both sides.
 */
namespace ExAPI.Model
{
    using System;
    
    public class EmailDomainDomain
    {
        public int EmailDomainID { get; set; }
        public Nullable<int> DomainID { get; set; }
        public Nullable<long> EmailHeaderID { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
    
        public virtual DomainDomain Domain { get; set; }
        public virtual EmailHeaderDomain EmailHeader { get; set; }
    }
}
