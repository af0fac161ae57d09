/*
 * Entity for one action sent in a notification. It copies the action type and value and records
 * how delivery went.
 */
namespace ExAPI.Repository
{
    using System;
    
    public partial class ActionGroupNotificationItem
    {
        public long ActionGroupNotificationItemID { get; set; }
        public long ActionGroupNotificationID { get; set; }
        public int ActionGroupItemID { get; set; }
        /// <summary>
        /// Completed date, failed date and FailedCount are all nullable, so null means no outcome
        /// has been recorded yet.
        /// </summary>
        public Nullable<System.DateTime> CompletedNotificationDate { get; set; }
        public Nullable<System.DateTime> FailedNotificationDate { get; set; }
        public Nullable<int> FailedCount { get; set; }
        public int ActionTypeID { get; set; }
        public string Value { get; set; }
    
        public virtual ActionGroupNotification ActionGroupNotification { get; set; }
    }
}
