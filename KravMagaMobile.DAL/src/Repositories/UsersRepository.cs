/*
 * Reads user rows from the v_users view and maps them to User objects, adding instructor, country,
 * level and payment data where needed. It also writes device ids, profile pictures, default
 * emails, notifications and Firebase device records through the km_managers, km_instructors,
 * km_notification and km_firebase_data sets. Every method works on the one context passed to the
 * constructor, and each write method commits with at most one SaveChanges call. Most methods catch
 * exceptions and report failure as null, false or 0 instead of throwing. The login lookup reuses
 * GetUserPaymentStatus to compute payment status live.
 */
using KravMagaMobile.BLL.Models;
using System;
using System.Data.Entity.Migrations;
using System.Linq;
using KravMagaMobile.BLL.Repositories;
using System.Collections.Generic;

namespace KravMagaMobile.DAL.Repositories
{
    public class UsersRepository : IUsersRepository
    {
        /// <summary>
        /// This single context serves every method, so entities loaded by one call stay tracked in
        /// it for later calls on the same repository.
        /// </summary>
        private readonly KravMagaEntities ctx;

        public UsersRepository(KravMagaEntities ctx)
        {
            this.ctx = ctx;
        }

        public User GetUserById(int userId)
        {
            // Returns null when no row has this ID. Only identity fields are mapped, so
            // PaymentStatus, Role and Profile keep their defaults here.
            var user = ctx.v_users.FirstOrDefault(p => p.ID == userId);
            if (user != null)
            {
                return new User
                {
                    Id = user.ID,
                    FirstName = user.F_NAME,
                    LastName = user.L_NAME,
                    DeviceId = user.DEVICE_ID,
                    UserType = user.USERTYPE,
                    Email = user.EMAIL,
                };
            }
            return null;
        }

        public User GetUserByLoginInfo(string username, string password)
        {
            // Username and password are compared with the view columns as given, and null is
            // returned when nothing matches.
            var tblUser = ctx.v_users.FirstOrDefault(p => p.USERNAME == username && p.PASSWORD == password);
            if (tblUser == null)
                return null;

            // The instructor row shares the view row's ID. The default email stays an empty string
            // when the user is not an instructor or has no default email set.
            var instructor = ctx.km_instructors.FirstOrDefault(x => x.ID == tblUser.ID);
            string defaultEmail = string.Empty;
            if (instructor != null && instructor.DEFAULT_EMAIL != null)
            {
                defaultEmail = instructor.DEFAULT_EMAIL;
            }

            // PaymentStatus is computed from the payment tables by email, unlike GetUserByEmail,
            // which copies the stored PAYMENTSTATUS column.
            var user = new User
            {
                Id = tblUser.ID,
                FirstName = tblUser.F_NAME,
                LastName = tblUser.L_NAME,
                UserType = tblUser.USERTYPE,
                DeviceId = tblUser.DEVICE_ID,
                PaymentStatus = GetUserPaymentStatus(tblUser.EMAIL),
                Role = tblUser.ROLE,
                Profile = tblUser.PROFILE_PIC,
                Email = tblUser.EMAIL,
                DefaultEmail = defaultEmail
            };

            return user;
        }

        public User GetUserByEmail(string email)
        {
            // When no row has this email, reading tblUser.ID throws, and the catch turns that into
            // a null result, the same as any other failure.
            try
            {
                var tblUser = ctx.v_users.FirstOrDefault(p => p.EMAIL == email);
                var user = new User
                {
                    Id = tblUser.ID,
                    FirstName = tblUser.F_NAME,
                    LastName = tblUser.L_NAME,
                    UserType = tblUser.USERTYPE,
                    DeviceId = tblUser.DEVICE_ID,
                    PaymentStatus = tblUser.PAYMENTSTATUS,
                    Role = tblUser.ROLE,
                    Profile = tblUser.PROFILE_PIC,
                    Email = tblUser.EMAIL,

                };
                // Country, level name and level code become null when the referenced row is
                // absent. The levels table is queried once for each of the two fields.
                user.Country = ctx.km_countries.FirstOrDefault(x => x.ID == tblUser.COUNTRY)?.NAME;
                user.LevelId = tblUser.LEVEL;

                user.LevelName = ctx.km_levels.FirstOrDefault(x => x.ID == tblUser.LEVEL)?.NAME;

                user.LevelCode = ctx.km_levels.FirstOrDefault(x => x.ID == tblUser.LEVEL)?.CODE;
                return user;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Returns 1 for paid and 0 otherwise. An instructor flagged IS_PAID returns 1 at once;
        /// anyone else is judged by their newest payment. Any exception, such as a null paymentdate
        /// reaching .Value, yields 0.
        /// </summary>
        public int GetUserPaymentStatus(string email)
        {
            try
            {
                var instructor = ctx.km_instructors.FirstOrDefault(x => x.EMAIL == email);
                if (instructor != null && instructor.IS_PAID == true)
                    return 1;
                // Ordering by paymentdate descending before FirstOrDefault picks the most recent
                // payment for this email.
                var paymentRecord = ctx.km_payment.OrderByDescending(p => p.paymentdate).FirstOrDefault(p => p.email == email);
                if (paymentRecord != null)
                {
                    // Both sides are cut to UTC calendar days. A payment on day D gives 1 through
                    // day D+30 (diff 30) and 0 from day D+31 onward.
                    var diff = (DateTime.UtcNow.Date - paymentRecord.paymentdate.Value.Date).TotalDays;
                    return diff > 30 ? 0 : 1;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Only the "Manager" and "Instructor" types are handled, and other values do nothing. The
        /// row changes only if its stored DEVICE_ID equals oldDeviceId, so a mismatch returns
        /// silently. Exceptions are not caught here.
        /// </summary>
        public void UpdateDeviceId(int userId, string oldDeviceId, string newDeviceId, string userType)
        {
            if (userType == "Manager")
            {
                var manager = ctx.km_managers.FirstOrDefault(p => p.ID == userId && p.DEVICE_ID == oldDeviceId);
                if (manager == null)
                    return;
                manager.DEVICE_ID = newDeviceId;
                ctx.km_managers.AddOrUpdate(manager);
                ctx.SaveChanges();
            }
            else if (userType == "Instructor")
            {
                var instructor = ctx.km_instructors.FirstOrDefault(p => p.ID == userId && p.DEVICE_ID == oldDeviceId);
                if (instructor == null)
                    return;
                instructor.DEVICE_ID = newDeviceId;
                ctx.km_instructors.AddOrUpdate(instructor);
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Returns true only when SaveChanges reports at least one affected row. An unknown
        /// userType leaves result at 0, and a missing user row throws inside the try; both give
        /// false.
        /// </summary>
        public bool UpdateProfilePic(int userId, string userType, string fileName)
        {
            var result = 0;
            try
            {
                if (userType == "Manager")
                {
                    var manager = ctx.km_managers.FirstOrDefault(p => p.ID == userId);
                    manager.PROFILE_PIC = fileName;
                    ctx.km_managers.AddOrUpdate(manager);
                    result = ctx.SaveChanges();
                }
                else if (userType == "Instructor")
                {
                    var instructor = ctx.km_instructors.FirstOrDefault(p => p.ID == userId);
                    instructor.PROFILE_PIC = fileName;
                    ctx.km_instructors.AddOrUpdate(instructor);
                    result = ctx.SaveChanges();
                }
            }
            catch
            {
                return false;
            }
            return result > 0;
        }


        public bool IsDefaultEmailEnabled(int userId, out string email)
        {
            // The out parameter is set first so it holds a value on every return path, including
            // the exception path.
            email = "";
            try
            {
                var user = ctx.km_instructors.FirstOrDefault(p => p.ID == userId);
                // Only an instructor whose enable flag is exactly true counts; no row, a false
                // flag or a null flag all return false.
                if (user != null && user.IS_DEFAULT_EMAIL_ENABLE == true)
                {
                    email = user.DEFAULT_EMAIL;
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Stores the address and the enable flag together, so disabling keeps the email saved. A
        /// missing instructor row throws and the method returns false.
        /// </summary>
        public bool SaveDefaultEmail(int userId, string email, bool isEnable)
        {
            var result = 0;
            try
            {
                var user = ctx.km_instructors.FirstOrDefault(p => p.ID == userId);
                user.DEFAULT_EMAIL = email;
                user.IS_DEFAULT_EMAIL_ENABLE = isEnable;

                ctx.km_instructors.AddOrUpdate(user);
                result = ctx.SaveChanges();
            }
            catch
            {
                return false;
            }
            return result > 0;
        }

        public bool SaveNotification(Notification notification)
        {
            var result = 0;
            try
            {
                // A null notification or an empty UserIds list skips the database and returns
                // false.
                if (notification != null && notification.UserIds != null && notification.UserIds.Count > 0)
                {
                    // Adds one km_notification row for each user id, all saved by the single
                    // SaveChanges after the loop. CreatedOn is the UTC insert time, while
                    // PublishedOn is copied from the input.
                    foreach (var user in notification.UserIds)
                    {
                        km_notification objKmNotification = new km_notification()
                        {
                            Message = notification.Message,
                            PublishedOn = notification.PublishedOn,
                            UserId = user.Id,
                            CreatedOn = DateTime.UtcNow
                        };
                        ctx.km_notification.Add(objKmNotification);
                    }
                    result = ctx.SaveChanges();
                }
            }
            catch
            {
                return false;
            }
            return result > 0;
        }

        /// <summary>
        /// Inserts a new row on each call rather than updating an existing one; GetFireBaseData
        /// then treats the highest Id as the current record.
        /// </summary>
        public bool SaveFirebaseId(FireBase fireBase)
        {
            var result = 0;
            try
            {
                if (fireBase != null)
                {
                    km_firebase_data objFireBase = new km_firebase_data()
                    {
                        UserType = fireBase.UserType,
                        DeviceId = fireBase.DeviceId,
                        UserId = fireBase.UserId
                    };
                    ctx.km_firebase_data.Add(objFireBase);
                    result = ctx.SaveChanges();
                }
            }
            catch
            {
                return false;
            }
            return result > 0;
        }

        public FireBase GetFireBaseData(int userId)
        {
            try
            {
                // Takes the user's row with the highest Id, or null when the user has none.
                var fireBaseData = ctx.km_firebase_data.Where(firebase => firebase.UserId == userId).OrderByDescending(firebase => firebase.Id)
                    .Select(firebase => new FireBase
                    {
                        DeviceId = firebase.DeviceId,
                        UserId = firebase.UserId.Value,
                        UserType = firebase.UserType
                    }).FirstOrDefault();
                return fireBaseData;
            }
            catch (Exception)
            {

                return null;
            }
        }

        public List<NotificationData> GetNotifications()
        {
            try
            {
                // Returns notifications for every user without filtering. Any exception yields
                // null rather than an empty list.
                var notifications = ctx.km_notification.Select
                    (nt => new NotificationData
                    {
                        Message = nt.Message,
                        Date = nt.PublishedOn.Value,
                        UserId = nt.UserId.Value
                    }).ToList();
                return notifications;
            }
            catch (Exception)
            {

                return null;
            }
        }



    }
}
