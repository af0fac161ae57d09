/*
 * Entity for an email address tracked for a user. UserID is nullable, and the entity has a User
 * navigation property along with audit dates and user ids.
 */
using System;

namespace ExAPI.Model
{
    public class TrackingEmailDomain
    {
        public int TrackingEmailID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string EmailAddress { get; set; }
        public System.DateTime DateAdded { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public Nullable<int> UserAdded { get; set; }
        public Nullable<int> UserUpdated { get; set; }
    
        public virtual UserDomain User { get; set; }
    }
}
