/*
 * Entity for one stored email header, holding the account, server, sender, subject and status
 * fields of a message. It links to its domains and recipients through link rows and to an Email
 * record.
 */
namespace ExAPI.Repository
{
    using System;
    using System.Collections.Generic;
    
    public partial class EmailHeader
    {
        public EmailHeader()
        {
            this.EmailDomains = new HashSet<EmailDomain>();
            this.EmailRecipients = new HashSet<EmailRecipient>();
        }
    
        /// <summary>
        /// The key is a long, unlike the int keys of Email and Domain, so EmailDomain and
        /// EmailRecipient carry it as a nullable long.
        /// </summary>
        public long EmailHeaderID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string Account { get; set; }
        public string Server { get; set; }
        public Nullable<int> SenderEmailID { get; set; }
        /// <summary>
        /// TimeAcquired is kept as text, while DateTimeAcquired holds a typed value; the two exist
        /// side by side.
        /// </summary>
        public string TimeAcquired { get; set; }
        public string ClientIP { get; set; }
        public Nullable<int> AuthenticationStatus { get; set; }
        public string User { get; set; }
        public string Priority { get; set; }
        public string Campaign { get; set; }
        public string Status { get; set; }
        public string CommandType { get; set; }
        public string Subject { get; set; }
        public string SupplementalTextFilename { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
        public Nullable<System.DateTime> DateTimeAcquired { get; set; }
        /// <summary>
        /// Nullable, so null marks a header with no rules-applied date set.
        /// </summary>
        public Nullable<System.DateTime> DateAppliedRules { get; set; }
        public Nullable<int> TrackingEmailID { get; set; }
    
        public virtual ICollection<EmailDomain> EmailDomains { get; set; }
        public virtual Email Email { get; set; }
        public virtual ICollection<EmailRecipient> EmailRecipients { get; set; }
    }
}
