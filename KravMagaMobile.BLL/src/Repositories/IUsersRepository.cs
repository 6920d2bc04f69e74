/*
 * User lookups by id, login or email, with payment status, device and Firebase ids, profile
 * picture, default email setting and notifications. IsDefaultEmailEnabled also hands back an email
 * through its out parameter.
 */
using KravMagaMobile.BLL.Models;
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Repositories
{
    public interface IUsersRepository
    {
        User GetUserById(int userId);
        User GetUserByLoginInfo(string username, string password);
        User GetUserByEmail(string email);
        int GetUserPaymentStatus(string email);
        void UpdateDeviceId(int userId, string oldDeviceId, string newDeviceId, string userType);
        bool UpdateProfilePic(int userId, string userType, string fileName);
        bool IsDefaultEmailEnabled(int userId, out string email);
        bool SaveDefaultEmail(int userId, string email, bool isEnable);
        bool SaveNotification(Notification notification);
        bool SaveFirebaseId(FireBase fireBase);
        FireBase GetFireBaseData(int userId);
        List<NotificationData> GetNotifications();
    }
}
