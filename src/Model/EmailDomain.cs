/*
 * Holds the string Email1 with its key and optional added date, and two collections of header and
 * recipient records that the constructor creates empty, so they are never null on a new object.
 */
namespace ExAPI.Model
{
    using System;
    using System.Collections.Generic;
    
    public class EmailDomain
    {
        public EmailDomain()
        {
            this.EmailHeaders = new HashSet<EmailHeaderDomain>();
            this.EmailRecipients = new HashSet<EmailRecipientDomain>();
        }
    
        public int EmailID { get; set; }
        public string Email1 { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
    
        public virtual ICollection<EmailHeaderDomain> EmailHeaders { get; set; }
        public virtual ICollection<EmailRecipientDomain> EmailRecipients { get; set; }
    }
}
