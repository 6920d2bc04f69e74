/*
 * A message to save for a list of users, with an optional publish time.
 */
using System;
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Models
{
    public class Notification
    {
        public string Message { get; set; }
        public Nullable<DateTime> PublishedOn { get; set; }
        public List<User> UserIds { get; set; }
    }
}
