/*
 * xUnit tests that run the attendance repository against a database. Each test seeds rows with raw
 * SQL through Db, calls the repository, then checks the return value and reads the stored rows
 * back with SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KravMagaMobile.BLL.Models;
using KravMagaMobile.DAL;
using Xunit;

namespace KravMagaMobile.Tests
{
    public class AttendanceTests
    {
        [Fact]
        public void CreateGroupLinksMembersAndTheGroupReadsFindIt()
        {
            // The unique suffix lets Single below find only this run's group.
            var name = "Kids " + Db.Unique();
            var existing = Db.Insert("INSERT INTO km_atd_students (F_NAME, L_NAME, COUNTRY, LEVEL, DIRECT_ID) VALUES ('Tom', 'K', 1, 2, 0)");
            var newStudent = new StudentDTO { FirstName = "Lia", LastName = "", Email = "lia@x.test", CountryId = 3, LevelId = 2 };
            var attendance = new Repository().Attendance;

            // The first member has only an Id, so it is linked; the second has none, so it is
            // created and its Id filled in, and the next check reads that Id.
            Assert.True(attendance.CreateGroup(new AttendanceGroups { Name = name, Students = new List<StudentDTO> { new StudentDTO { Id = existing }, newStudent } }));

            // The new student's empty last name is expected back as A, with its country as given.
            Assert.Equal("Lia A 3", Db.Scalar<string>("SELECT CONCAT_WS(' ', F_NAME, L_NAME, COUNTRY) FROM km_atd_students WHERE ID = {0}", newStudent.Id));
            var group = attendance.GetGroups().Single(g => g.Name == name);
            Assert.Equal(name, attendance.GetGroupdByID(group.Id).Name);
            Assert.Null(attendance.GetGroupdByID(-1));
            // Both members, old and new, are expected with the group's name, sorted by student id.
            Assert.Equal(new[] { $"{existing} Tom {name}", $"{newStudent.Id} Lia {name}" },
                attendance.GetStudentsByGroupId(group.Id).OrderBy(s => s.StudentId).Select(s => $"{s.StudentId} {s.FirstName} {s.GroupName}"));
        }

        [Fact]
        public void DeleteGroupRemovesItsAttendanceAndMembershipsAndIsFalseWhenNoGroupMatched()
        {
            var group = Db.Insert("INSERT INTO km_atd_groups (GROUP_NAME) VALUES ('To delete')");
            Db.Insert("INSERT INTO km_atd_student_groups (STUDENT_ID, GROUP_ID) VALUES (1, {0})", group);
            Db.Insert("INSERT INTO km_attendance (GROUP_ID, STUDENT_ID, PRESENT, DATE, INSTRUCTORID) VALUES ({0}, 1, 1, {1}, 1)", group, DateTime.Today);

            Assert.True(new Repository().Attendance.DeleteGroupdByID(new List<int> { group }));

            // Adds up the group's rows in all three tables, so 0 means the group, its memberships
            // and its attendance are all gone.
            Assert.Equal(0L, Db.Scalar<long>("SELECT (SELECT COUNT(*) FROM km_atd_groups WHERE ID = {0}) + (SELECT COUNT(*) FROM km_atd_student_groups WHERE GROUP_ID = {0}) + (SELECT COUNT(*) FROM km_attendance WHERE GROUP_ID = {0})", group));
            // A second delete of the same id matches nothing and must return false.
            Assert.False(new Repository().Attendance.DeleteGroupdByID(new List<int> { group }));
        }

        [Fact]
        public void CreateAttendanceRecordsEachStudentAndCreatesTheNewOne()
        {
            // The unique instructor and group values let the GROUP_CONCAT below see only this
            // call's rows.
            var instructor = Db.Unique();
            var existing = Db.Insert("INSERT INTO km_students (F_NAME, L_NAME, COUNTRY, LEVEL, DIRECT_ID) VALUES ('Ben', 'B', 4, 1, 0)");
            var group = Db.Unique();
            var newStudent = new AttendanceStudent { FirstName = "Gal", LastName = "", LevelId = 1, GroupId = group, IsPresent = false };
            var day = new DateTime(2026, 4, 2);

            Assert.True(new Repository().Attendance.CreateAttendance(new Attendance { Date = day, InstructorId = instructor, Students = new List<AttendanceStudent> { new AttendanceStudent { StudentId = existing, GroupId = group, IsPresent = true }, newStudent } }));

            // The call filled in the new student's StudentId; the student is stored with last name
            // A, country 1 and the sheet's instructor.
            Assert.Equal($"A 1 {instructor}", Db.Scalar<string>("SELECT CONCAT_WS(' ', L_NAME, COUNTRY, INSTRUCTOR_ID) FROM km_students WHERE ID = {0}", newStudent.StudentId));
            // Ordered by row ID: the existing student present (1), then the new one absent (0).
            Assert.Equal($"{existing} 1,{newStudent.StudentId} 0", Db.Scalar<string>("SELECT GROUP_CONCAT(CONCAT_WS(' ', STUDENT_ID, PRESENT) ORDER BY ID) FROM km_attendance WHERE INSTRUCTORID = {0} AND DATE = {1} AND GROUP_ID = {2}", instructor, day, group));
            // A sheet with no students gives false.
            Assert.False(new Repository().Attendance.CreateAttendance(new Attendance { Date = day, InstructorId = instructor, Students = new List<AttendanceStudent>() }));
        }
    }
}
