/*
 * A user account as the users repository returns it: name, device id and user type, email
 * settings, payment status, role, profile, country and level.
 */
namespace KravMagaMobile.BLL.Models
{
    public class User
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DeviceId { get; set; }
        public string UserType { get; set; }
        public string Email { get; set; }
        public long PaymentStatus { get; set; }
        public long Role { get; set; }
        public string Profile { get; set; }
        public string DefaultEmail { get; set; }
        public string Country { get; set; }
        public long LevelId { get; set; }
        public string LevelName { get; set; }
        public string LevelCode { get; set; }
    }
}
