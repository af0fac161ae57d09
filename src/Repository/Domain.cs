/*
 * Entity for a domain name, linked to email headers through EmailDomain rows.
 */
namespace ExAPI.Repository
{
    using System;
    using System.Collections.Generic;
    
    public partial class Domain
    {
        /// <summary>
        /// Starts the link collection empty on new instances.
        /// </summary>
        public Domain()
        {
            this.EmailDomains = new HashSet<EmailDomain>();
        }
    
        public int DomainID { get; set; }
        public string DomainName { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
    
        public virtual ICollection<EmailDomain> EmailDomains { get; set; }
    }
}
