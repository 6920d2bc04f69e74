/*
 * Notification message for a UserId, with nullable creation and publication timestamps.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_notification
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string Message { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> PublishedOn { get; set; }
    }
}
