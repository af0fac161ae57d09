/*
 * Entity for an account: names, email address, password, a byte verification flag, a Guid held
 * alongside the integer UserID, and audit fields, with the user's email rules and tracking emails
 * as collections.
 */
namespace ExAPI.Repository
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    public partial class User
    {
        public User()
        {
            // Both collections start as empty sets, so they are non-null on a new User and items
            // can be added without a null check.
            this.UserEmailRules = new HashSet<UserEmailRule>();
            this.TrackingEmails = new HashSet<TrackingEmail>();
        }
    
        public int UserID { get; set; }
        public System.Guid UserGUID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string Password { get; set; }
        public byte Verified { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual ICollection<UserEmailRule> UserEmailRules { get; set; }
        public virtual ICollection<TrackingEmail> TrackingEmails { get; set; }
    }
}
