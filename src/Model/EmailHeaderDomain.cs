/*
 * Carries one email header record between the service and its callers: who acquired it and from
 * where, a link to its sender, status and subject fields, and the sender itself as a nested Email
 * object.
 */
namespace ExAPI.Model
{
    using System;
    
    public class EmailHeaderDomain
    {
        public long EmailHeaderID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string Account { get; set; }
        public string Server { get; set; }
        public Nullable<int> SenderEmailID { get; set; }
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
        /// The tests send a new sender here on add and read the stored sender back from retrieve.
        /// </summary>
        public virtual EmailDomain Email { get; set; }
    }
}
