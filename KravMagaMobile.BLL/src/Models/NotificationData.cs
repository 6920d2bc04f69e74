/*
 * One saved notification: its message, date and user, from GetNotifications.
 */
using System;

namespace KravMagaMobile.BLL.Models
{
    public class NotificationData
    {
        public string Message { get; set; }
        public DateTime Date { get; set; }
        public int UserId { get; set; }
    }
}
