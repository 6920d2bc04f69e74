/*
 * Exercises IUsersRepository against managers, instructors, payments, notifications and device
 * tokens that the tests insert themselves. It covers lookups by id, login and email, payment
 * status, device id and profile picture updates, the default email setting, notifications, and
 * Firebase ids. The users field is one repository per test instance; some reads go through a new
 * Repository, so they cannot rely on state held by the repository that did the write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KravMagaMobile.BLL.Models;
using KravMagaMobile.BLL.Repositories;
using KravMagaMobile.DAL;
using Xunit;

namespace KravMagaMobile.Tests
{
    public class UsersTests
    {
        private readonly IUsersRepository users = new Repository().Users;

        /// <summary>
        /// Inserts an instructor whose email doubles as username, with password 'secret' and device
        /// 'dev-1'; null optional values leave those columns NULL.
        /// </summary>
        private static int Instructor(string email, bool paid = false, string defaultEmail = null, bool? defaultEnabled = null, int country = 1, int level = 1)
        {
            return Db.Insert("INSERT INTO km_instructors (F_NAME, L_NAME, USERNAME, PASSWORD, EMAIL, COUNTRY, LEVEL, DEVICE_ID, PROFILE_PIC, IS_PAID, DEFAULT_EMAIL, IS_DEFAULT_EMAIL_ENABLE) "
                + "VALUES ('Ido', 'Bar', {0}, 'secret', {0}, {1}, {2}, 'dev-1', 'pic.png', {3}, {4}, {5})", email, country, level, paid, defaultEmail, defaultEnabled);
        }

        private static int Manager(string email)
        {
            // Managers are inserted with role 3 and device 'dev-m'.
            return Db.Insert("INSERT INTO km_managers (F_NAME, L_NAME, USERNAME, PASSWORD, EMAIL, COUNTRY, ROLE, DEVICE_ID, PROFILE_PIC) VALUES ('Mia', 'Cohen', {0}, 'pw', {0}, 1, 3, 'dev-m', 'm.png')", email);
        }

        /// <summary>
        /// A unique address, so lookups by email find only this test's row.
        /// </summary>
        private static string Email() => Db.Unique() + "@users.test";

        [Fact]
        public void GetUserByIdReadsTheViewAndGivesNullForAnUnknownId()
        {
            var email = Email();
            var id = Manager(email);

            var user = users.GetUserById(id);

            // The user type "Manager" is expected to come from which table the id is found in.
            Assert.Equal((id, "Mia", "Cohen", "dev-m", "Manager", email), (user.Id, user.FirstName, user.LastName, user.DeviceId, user.UserType, user.Email));
            // A negative id matches no user and gives null rather than an exception.
            Assert.Null(users.GetUserById(-5));
        }

        [Fact]
        public void LoginOfAnInstructorCarriesDefaultEmailAndPaymentStatusAndAWrongPasswordGivesNull()
        {
            var email = Email();
            var id = Instructor(email, paid: true, defaultEmail: "office@x.test");

            var user = users.GetUserByLoginInfo(email, "secret");

            // PaymentStatus 1 comes from IS_PAID, and Role is 0 for an instructor; both are read
            // as long.
            Assert.Equal((id, "Instructor", "pic.png", "office@x.test", 1L, 0L), (user.Id, user.UserType, user.Profile, user.DefaultEmail, user.PaymentStatus, user.Role));
            // A correct email with a wrong password gives null.
            Assert.Null(users.GetUserByLoginInfo(email, "wrong"));
        }

        [Fact]
        public void GetUserByEmailAddsCountryAndLevelNamesOrGivesNull()
        {
            var country = Db.Insert("INSERT INTO km_countries (NAME, LAND_ID, ABV, FILE_NAME) VALUES ('Israel', 1, 'IL', 'il.png')");
            var level = Db.Insert("INSERT INTO km_levels (NAME, CODE, LVLORDER) VALUES ('Orange', 'O1', 2)");
            var email = Email();
            Instructor(email, country: country, level: level);

            var user = users.GetUserByEmail(email);

            // The country and level ids on the instructor row are resolved to their names and
            // code.
            Assert.Equal(("Israel", (long)level, "Orange", "O1"), (user.Country, user.LevelId, user.LevelName, user.LevelCode));
            Assert.Null(users.GetUserByEmail(Email()));
        }

        [Fact]
        public void PaymentStatusBranches()
        {
            var paid = Email();
            Instructor(paid, paid: true);
            var recent = Email();
            var old = Email();
            // The "recent" email has one payment 40 days old and one 10 days old; "old" has only
            // the 40-day one.
            Db.Insert("INSERT INTO km_payment (email, paymentdate) VALUES ({0}, {1})", recent, DateTime.UtcNow.AddDays(-40));
            Db.Insert("INSERT INTO km_payment (email, paymentdate) VALUES ({0}, {1})", recent, DateTime.UtcNow.AddDays(-10));
            Db.Insert("INSERT INTO km_payment (email, paymentdate) VALUES ({0}, {1})", old, DateTime.UtcNow.AddDays(-40));

            // Expected: the paid instructor gives 1 from IS_PAID with no payment rows, "recent"
            // gives 1 from its 10-day payment, "old" gives 0 because its only payment is 40 days
            // old, and an unknown email gives 0.
            Assert.Equal(new[] { 1, 1, 0, 0 }, new[] { paid, recent, old, Email() }.Select(users.GetUserPaymentStatus));
        }

        [Fact]
        public void UpdateDeviceIdChangesOnlyTheRowWhoseOldDeviceIdMatchesAndSkipsAStaleOrUnknownOne()
        {
            var manager = Manager(Email());
            var instructor = Instructor(Email());

            users.UpdateDeviceId(manager, "dev-m", "dev-m2", "Manager");
            users.UpdateDeviceId(instructor, "dev-1", "dev-2", "Instructor");

            Assert.Equal("dev-m2", Db.Scalar<string>("SELECT DEVICE_ID FROM km_managers WHERE ID = {0}", manager));
            Assert.Equal("dev-2", Db.Scalar<string>("SELECT DEVICE_ID FROM km_instructors WHERE ID = {0}", instructor));
            // The old device id 'dev-1' no longer matches, so this call must change nothing; the
            // next call uses an unknown id, and neither call may throw.
            new Repository().Users.UpdateDeviceId(instructor, "dev-1", "dev-3", "Instructor");
            new Repository().Users.UpdateDeviceId(-5, "dev-m", "dev-3", "Manager");
            Assert.Equal("dev-2", Db.Scalar<string>("SELECT DEVICE_ID FROM km_instructors WHERE ID = {0}", instructor));
        }

        [Fact]
        public void UpdateProfilePicForManagerAndInstructor()
        {
            var manager = Manager(Email());
            var instructor = Instructor(Email());

            Assert.True(users.UpdateProfilePic(manager, "Manager", "new-m.png"));
            Assert.True(users.UpdateProfilePic(instructor, "Instructor", "new-i.png"));

            Assert.Equal("new-m.png", Db.Scalar<string>("SELECT PROFILE_PIC FROM km_managers WHERE ID = {0}", manager));
            Assert.Equal("new-i.png", Db.Scalar<string>("SELECT PROFILE_PIC FROM km_instructors WHERE ID = {0}", instructor));
        }

        [Fact]
        public void SaveDefaultEmailThenIsDefaultEmailEnabled()
        {
            var instructor = Instructor(Email());

            // A new instructor has no default email set, so the check returns false; the out value
            // is discarded.
            Assert.False(users.IsDefaultEmailEnabled(instructor, out _));
            Assert.True(users.SaveDefaultEmail(instructor, "desk@x.test", true));

            Assert.True(new Repository().Users.IsDefaultEmailEnabled(instructor, out var email));
            Assert.Equal("desk@x.test", email);
        }

        [Fact]
        public void SaveNotificationWritesOneRowPerUserAndNotificationsListThem()
        {
            var message = "note " + Db.Unique();
            var published = new DateTime(2026, 5, 1, 10, 0, 0);

            // One notification row is written per listed user, each carrying the same message and
            // date.
            Assert.True(users.SaveNotification(new Notification { Message = message, PublishedOn = published, UserIds = new List<User> { new User { Id = 7 }, new User { Id = 8 } } }));
            // An empty user list returns false.
            Assert.False(users.SaveNotification(new Notification { Message = message, UserIds = new List<User>() }));

            var saved = new Repository().Users.GetNotifications().Where(n => n.Message == message).OrderBy(n => n.UserId).ToList();
            // Only users 7 and 8 appear, so the failed call added no rows.
            Assert.Equal(new[] { 7, 8 }, saved.Select(n => n.UserId));
            Assert.All(saved, n => Assert.Equal(published, n.Date));
        }

        [Fact]
        public void SaveFirebaseIdThenGetFireBaseDataGivesTheNewestDevice()
        {
            // A unique user id keeps tokens saved by other runs out of the lookup.
            var userId = Db.Unique();

            Assert.True(users.SaveFirebaseId(new FireBase { UserId = userId, DeviceId = "old-token", UserType = "Instructor" }));
            // A second token for the same user; GetFireBaseData must return this newer one rather
            // than "old-token".
            Assert.True(users.SaveFirebaseId(new FireBase { UserId = userId, DeviceId = "fcm-token", UserType = "Instructor" }));

            var data = new Repository().Users.GetFireBaseData(userId);
            Assert.Equal((userId, "fcm-token", "Instructor"), (data.UserId, data.DeviceId, data.UserType));
        }
    }
}
