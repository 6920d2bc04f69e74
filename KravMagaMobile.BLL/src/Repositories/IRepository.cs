/*
 * One access point that exposes the users, tests, students, countries, groups and attendance
 * repositories.
 */
namespace KravMagaMobile.BLL.Repositories
{
    public interface IRepository
    {
        IUsersRepository Users { get; }
        ITestsRepository Tests { get; }
        IStudentsRepository Students { get; }
        ICountriesRepository Countries { get; }
        IGroupsRepository Groups { get; }
        IAttendanceRepository Attendance { get; }
    }
}
