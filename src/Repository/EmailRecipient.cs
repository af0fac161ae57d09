/*
 * Link entity joining an email header to an Email record, one row per recipient. Both keys are
 * nullable.
 */
namespace ExAPI.Repository
{
    using System;
    
    public partial class EmailRecipient
    {
        public int EmailRecipientID { get; set; }
        public Nullable<int> EmailID { get; set; }
        public Nullable<long> EmailHeaderID { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
    
        public virtual EmailHeader EmailHeader { get; set; }
        public virtual Email Email { get; set; }
    }
}
