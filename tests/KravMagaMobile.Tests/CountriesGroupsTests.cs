/*
 * Checks the countries and groups repositories against a live database. Each test inserts its own
 * rows through Db, using numbers from Db.Unique so they are unlikely to meet rows from other runs,
 * then calls Repository and compares short formatted strings. Country and Center write a base row
 * plus one translated name per language, which lets the first test show that GetCountries keeps
 * only names in the requested language. The group tests cover creating a group with an existing
 * and a new student, reading it back by instructor and id, replacing its members, and deleting
 * groups together with their memberships.
 */
using System.Collections.Generic;
using System.Linq;
using KravMagaMobile.BLL.Models;
using KravMagaMobile.DAL;
using Xunit;

namespace KravMagaMobile.Tests
{
    public class CountriesGroupsTests
    {
        /// <summary>
        /// Inserts a country with the given flag file, then one km_country_data row per (lang,
        /// name) pair linked by the new id. The base NAME is always 'x', so an expected name such
        /// as "Israel" can only have come from the translation table.
        /// </summary>
        private static int Country(string flag, params (int lang, string name)[] names)
        {
            var id = Db.Insert("INSERT INTO km_countries (NAME, LAND_ID, ABV, FILE_NAME) VALUES ('x', 1, 'XX', {0})", flag);
            foreach (var (lang, name) in names)
            {
                Db.Insert("INSERT INTO km_country_data (LANG, COUNTRY, NAME) VALUES ({0}, {1}, {2})", lang, id, name);
            }
            return id;
        }

        /// <summary>
        /// Same pattern as Country for a centre: a km_centers row under the given country, then one
        /// km_center_data row per language name.
        /// </summary>
        private static int Center(int country, params (int lang, string name)[] names)
        {
            var id = Db.Insert("INSERT INTO km_centers (COUNTRY, NAME, ADDRESS) VALUES ({0}, 'c', 'street')", country);
            foreach (var (lang, name) in names)
            {
                Db.Insert("INSERT INTO km_center_data (LANG, CENTER, NAME) VALUES ({0}, {1}, {2})", lang, id, name);
            }
            return id;
        }

        [Fact]
        public void GetCountriesNamesCountriesAndCentresInOneLanguageOnly()
        {
            // The two language ids are a fresh number and the one after it, so translations
            // written by other tests are unlikely to share them.
            var english = Db.Unique();
            var hebrew = english + 1;
            var israel = Country("il.png", (english, "Israel"), (hebrew, "ישראל"));
            var france = Country("fr.png", (english, "France"), (hebrew, "צרפת"));
            var telAviv = Center(israel, (english, "Tel Aviv"), (hebrew, "תל אביב"));
            // Haifa has only an English name and the French centre only a Hebrew one, so an
            // English query must keep Haifa and leave out the French centre.
            var haifa = Center(israel, (english, "Haifa"));
            Center(france, (hebrew, "פריז"));

            // Sorting by id makes the order independent of the repository; Israel was inserted
            // first, so it is at index 0.
            var countries = new Repository().Countries.GetCountries(english).OrderBy(c => c.id).ToArray();

            Assert.Equal(new[] { $"{israel} Israel il.png", $"{france} France fr.png" }, countries.Select(c => $"{c.id} {c.name} {c.flag}"));
            Assert.Equal(new[] { $"{telAviv} Tel Aviv", $"{haifa} Haifa" }, countries[0].centers.OrderBy(c => c.id).Select(c => $"{c.id} {c.name}"));
            // France still comes back as a country, but its centre list is empty because its only
            // centre has no English name.
            Assert.Empty(countries[1].centers);
        }

        [Fact]
        public void CreateGroupLinksAnExistingStudentAndCreatesANewOne()
        {
            var instructor = Db.Unique();
            var level = Db.Insert("INSERT INTO km_levels (NAME, CODE, LVLORDER) VALUES ('Blue', 'B', 4)");
            var existing = Db.Insert("INSERT INTO km_students (F_NAME, L_NAME, COUNTRY, LEVEL, DIRECT_ID, INSTRUCTOR_ID) VALUES ('Old', 'One', 1, {0}, 0, {1})", level, instructor);
            // newStudent has no Id. CreateGroup is expected to insert it and write the new id back
            // into this object, which the later asserts read.
            var newStudent = new StudentDTO { FirstName = "New", LastName = "", CountryId = 2, LevelId = level };
            var repository = new Repository();

            // The existing student is passed with only its Id, so linking it to the group must not
            // need any of its other fields.
            Assert.True(repository.Groups.CreateGroup(new Groups { Name = "Morning", INSTRUCTOR_ID = instructor, Students = new List<StudentDTO> { new StudentDTO { Id = existing }, newStudent } }));

            // The new student's empty last name is stored as 'A', and the student takes the
            // group's instructor, e.g. "A 1234" for instructor 1234.
            Assert.Equal($"A {instructor}", Db.Scalar<string>("SELECT CONCAT_WS(' ', L_NAME, INSTRUCTOR_ID) FROM km_students WHERE ID = {0}", newStudent.Id));
            var group = Assert.Single(repository.Groups.GetGroups(instructor));
            Assert.Equal("Morning", group.Name);
            Assert.Equal("Morning", repository.Groups.GetGroupdByID(group.Id).Name);
            Assert.Contains(repository.Groups.GetGroups(), g => g.Id == group.Id);
            var members = repository.Groups.GetStudentsByGroupId(group.Id, instructor).OrderBy(m => m.StudentId).ToArray();
            Assert.Equal(new[] { $"{existing} Old B Blue Morning", $"{newStudent.Id} New B Blue Morning" }, members.Select(m => $"{m.StudentId} {m.FirstName} {m.LevelCode} {m.LevelName} {m.GroupName}"));
            // A real group id asked for under a different instructor gives no members, so the
            // members query is filtered by instructor as well as by group.
            Assert.Empty(repository.Groups.GetStudentsByGroupId(group.Id, instructor + 1));
            // A group with no Students list still saves and is listed under its own instructor.
            Assert.True(repository.Groups.CreateGroup(new Groups { Name = "Empty", INSTRUCTOR_ID = instructor + 1 }) && repository.Groups.GetGroups(instructor + 1).Single().Name == "Empty");
        }

        [Fact]
        public void UpdateGroupReplacesTheMembersThenDeleteRemovesGroupsAndMemberships()
        {
            var instructor = Db.Unique();
            // These students have no instructor id; in this test only the group links them.
            var first = Db.Insert("INSERT INTO km_students (F_NAME, L_NAME, COUNTRY, LEVEL, DIRECT_ID) VALUES ('First', 'F', 1, 1, 0)");
            var second = Db.Insert("INSERT INTO km_students (F_NAME, L_NAME, COUNTRY, LEVEL, DIRECT_ID) VALUES ('Second', 'S', 1, 1, 0)");
            var group = Db.Insert("INSERT INTO km_groups (GROUP_NAME, INSTRUCTOR_ID) VALUES ('Evening', {0})", instructor);
            Db.Insert("INSERT INTO km_groups (GROUP_NAME, INSTRUCTOR_ID) VALUES ('Empty', {0})", instructor);
            // Before the update, the group's only member is first.
            Db.Insert("INSERT INTO km_student_groups (STUDENT_ID, GROUP_ID) VALUES ({0}, {1})", first, group);
            var added = new StudentDTO { FirstName = "Third", LastName = "T", CountryId = 1, LevelId = 1 };

            // UpdateGroup replaces the member list: first is dropped, second is kept and its
            // fields are overwritten, and added is inserted as a new student.
            Assert.True(new Repository().Groups.UpdateGroup(new Groups { Id = group, Students = new List<StudentDTO> { new StudentDTO { Id = second, FirstName = "Renamed", LastName = "", CountryId = 5, LevelId = 1 }, added } }));

            // The expected order relies on added being inserted after second and so having the
            // larger id.
            Assert.Equal(new[] { second, added.Id }, new Repository().Groups.GetStudentsByGroupId(group, instructor).Select(m => m.StudentId).OrderBy(id => id));
            // As on create, the empty last name becomes 'A', and the country changes from 1 to 5.
            Assert.Equal("Renamed A 5", Db.Scalar<string>("SELECT CONCAT_WS(' ', F_NAME, L_NAME, COUNTRY) FROM km_students WHERE ID = {0}", second));

            Assert.True(new Repository().Groups.DeleteGroupdByID(new List<int> { group }));
            // GROUP_CONCAT over this instructor's groups leaves only "Empty", so only the listed
            // group was deleted.
            Assert.Equal("Empty", Db.Scalar<string>("SELECT GROUP_CONCAT(GROUP_NAME) FROM km_groups WHERE INSTRUCTOR_ID = {0}", instructor));
            // MySQL returns COUNT(*) as a 64-bit integer, hence 0L; no membership rows remain for
            // the deleted group.
            Assert.Equal(0L, Db.Scalar<long>("SELECT COUNT(*) FROM km_student_groups WHERE GROUP_ID = {0}", group));
        }
    }
}
