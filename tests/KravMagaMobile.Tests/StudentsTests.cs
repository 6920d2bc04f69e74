/*
 * Resolves StudentsService through a Ninject kernel built from DalModule and checks level
 * ordering, adding a student, and listing an instructor's students against rows each test inserts.
 */
using System.Linq;
using KravMagaMobile.BLL.Models;
using KravMagaMobile.BLL.Repositories;
using KravMagaMobile.BLL.Services;
using KravMagaMobile.DAL;
using Ninject;
using Xunit;

namespace KravMagaMobile.Tests
{
    public class StudentsTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own kernel.
        /// </summary>
        private readonly StandardKernel kernel = new StandardKernel(new DalModule());

        [Fact]
        public void KernelResolvesRepositoryForTheService()
        {
            // DalModule is expected to bind IRepository to Repository, and StudentsService must be
            // constructible from those bindings.
            Assert.IsType<Repository>(kernel.Get<IRepository>());
            Assert.NotNull(kernel.Get<StudentsService>());
        }

        [Fact]
        public void GetLevelsOrdersByLvlOrder()
        {
            // A unique code lets the Where clause pick out just the two levels this test inserts.
            var code = "L" + Db.Unique();
            // The levels are inserted in reverse, second with order -1 and then first with -2, so
            // the result order (first, second) can only come from LVLORDER, not from insertion
            // order or id.
            var second = Db.Insert("INSERT INTO km_levels (NAME, CODE, LVLORDER) VALUES ({0}, {1}, {2})", "second", code, -1);
            var first = Db.Insert("INSERT INTO km_levels (NAME, CODE, LVLORDER) VALUES ({0}, {1}, {2})", "first", code, -2);

            var levels = kernel.Get<StudentsService>().GetLevels().Where(l => l.Code == code).ToArray();

            Assert.Equal(new[] { first, second }, levels.Select(l => l.Id));
            Assert.Equal("first", levels[0].Name);
        }

        [Fact]
        public void AddStudentStoresTheRowAndAnAForAnEmptyLastName()
        {
            var email = Db.Unique() + "@example.com";

            // AddStudent returns the new row's id; the empty LastName is passed on purpose.
            var id = kernel.Get<StudentsService>().AddStudent(new StudentDTO { FirstName = "Dana", LastName = "", Email = email, CountryId = 3, LevelId = 4, DefautEmail = true });

            // The query checks every stored field at once: 'A' in place of the empty last name,
            // and DEFAULT_EMAIL 1 from DefautEmail = true.
            Assert.Equal(id, Db.Scalar<int>("SELECT ID FROM km_students WHERE EMAIL = {0} AND F_NAME = 'Dana' AND L_NAME = 'A' AND COUNTRY = 3 AND LEVEL = 4 AND DEFAULT_EMAIL = 1", email));
        }

        [Fact]
        public void GetStudentByInstructorIdGivesOnlyThatInstructorsStudentsWithTheirLevel()
        {
            var instructor = Db.Unique();
            var level = Db.Insert("INSERT INTO km_levels (NAME, CODE, LVLORDER) VALUES ({0}, {1}, 1)", "Yellow", "Y1");
            var student = Db.Insert("INSERT INTO km_students (F_NAME, L_NAME, EMAIL, COUNTRY, LEVEL, DIRECT_ID, INSTRUCTOR_ID) VALUES ('Noa', 'Levi', 'n@x', 2, {0}, 0, {1})", level, instructor);
            // A student of another instructor at the same level, which the result must leave out.
            Db.Insert("INSERT INTO km_students (F_NAME, L_NAME, COUNTRY, LEVEL, DIRECT_ID, INSTRUCTOR_ID) VALUES ('Other', 'B', 2, {0}, 0, {1})", level, instructor + 1);

            var students = kernel.Get<StudentsService>().GetStudentByInstructorId(instructor);

            var found = Assert.Single(students);
            Assert.Equal((student, "Noa", "Levi", level, "Y1", "Yellow", 2), (found.Id, found.FirstName, found.LastName, found.LevelId, found.LevelCode, found.LevelName, found.CountryId));
        }
    }
}
