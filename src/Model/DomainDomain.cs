/*
 * Holds a DomainName string with its key and optional added date, and the EmailDomainDomain links
 * that refer to it, which start as an empty set.
 */
namespace ExAPI.Model
{
    using System;
    using System.Collections.Generic;
    
    public class DomainDomain
    {
        public DomainDomain()
        {
            this.EmailDomains = new HashSet<EmailDomainDomain>();
        }
    
        public int DomainID { get; set; }
        public string DomainName { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
    
        public virtual ICollection<EmailDomainDomain> EmailDomains { get; set; }
    }
}
