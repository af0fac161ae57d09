/*
 * Entity for an email address kept for tracking; UserID is nullable, so an address can exist
 * without a linked User.
 */
namespace ExAPI.Repository
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class TrackingEmail
    {
        public int TrackingEmailID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string EmailAddress { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual User User { get; set; }
    }
}
