/*
 * Entity for an email record, whose text is held in Email1, referenced by email headers and by
 * recipient rows.
 */
namespace ExAPI.Repository
{
    using System;
    using System.Collections.Generic;
    
    public partial class Email
    {
        /// <summary>
        /// Both collections start empty on new instances.
        /// </summary>
        public Email()
        {
            this.EmailHeaders = new HashSet<EmailHeader>();
            this.EmailRecipients = new HashSet<EmailRecipient>();
        }
    
        public int EmailID { get; set; }
        public string Email1 { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
    
        public virtual ICollection<EmailHeader> EmailHeaders { get; set; }
        public virtual ICollection<EmailRecipient> EmailRecipients { get; set; }
    }
}
