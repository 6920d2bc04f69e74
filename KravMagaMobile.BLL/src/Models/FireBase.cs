/*
 * A user's device id and user type, saved by SaveFirebaseId.
 */
namespace KravMagaMobile.BLL.Models
{
    public class FireBase
    {
        public int UserId { get; set; }
        public string DeviceId { get; set; }
        public string UserType { get; set; }
    }
}
