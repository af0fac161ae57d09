/*
 * Entity linking an email to an email header as a recipient; both ids are nullable, and each side
 * has a navigation property.
 */
using System;

namespace ExAPI.Model
{
    public class EmailRecipientDomain
    {
        public int EmailRecipientID { get; set; }
        public Nullable<int> EmailID { get; set; }
        public Nullable<long> EmailHeaderID { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
    
        public virtual EmailHeaderDomain EmailHeader { get; set; }
        public virtual EmailDomain Email { get; set; }
    }
}
