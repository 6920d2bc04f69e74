/*
 * Stores a device identifier for a user, tagged with a UserType string; it declares no navigation
 * properties.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_firebase_data
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string DeviceId { get; set; }
        public string UserType { get; set; }
    }
}
