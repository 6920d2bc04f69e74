/*
 * Creates one KravMagaEntities context and gives the same instance to every repository it exposes,
 * so they share change tracking. A SaveChanges called through one repository commits whatever the
 * others left pending. Disposing this object disposes that context, after which none of the
 * repositories can be used.
 */
using KravMagaMobile.BLL.Repositories;
using KravMagaMobile.DAL.Repositories;
using System;

namespace KravMagaMobile.DAL
{
    public class Repository : IRepository, IDisposable
    {
        private readonly KravMagaEntities ctx;      
        public IUsersRepository Users { get; }
        public ITestsRepository Tests { get; }
        public IStudentsRepository Students { get; }
        public ICountriesRepository Countries { get; }
        public IGroupsRepository Groups { get; }
        public IAttendanceRepository Attendance { get; }
        public Repository()
        {
            ctx = new KravMagaEntities();
            Users = new UsersRepository(ctx);
            Tests = new TestsRepository(ctx);
            Students = new StudentsRepository(ctx);
            Countries= new CountriesRepository(ctx);
            Groups = new GroupRepository(ctx);
            Attendance = new AttendanceRepository(ctx);
        }

        public void Dispose()
        {
            ctx.Dispose();
        }
    }
}
