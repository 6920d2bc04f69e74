/*
 * Checks the test-day repository: recording a student's attendance on a test, grading a test from
 * per-level results, and archiving a test. Small helpers insert tests, rated test levels, results
 * and students. GetTestResults then has to turn those rows into per-student points, a result band,
 * pass and fail totals, and sorted per-level details with attached files.
 */
using System;
using System.Linq;
using KravMagaMobile.BLL.Models;
using KravMagaMobile.DAL;
using Xunit;

namespace KravMagaMobile.Tests
{
    public class TestsRepositoryTests
    {
        private static int Test(string name) => Db.Insert("INSERT INTO km_tests (NAME, IS_ARCH, TEST_DATE) VALUES ({0}, 0, {1})", name, new DateTime(2026, 3, 1));

        /// <summary>
        /// RATE is the number of points a test level is worth; the grading test sets these rates.
        /// </summary>
        private static int Level(string code, float rate) => Db.Insert("INSERT INTO km_test_levels (NAME, CODE, RATE) VALUES ({0}, {1}, {2})", "level " + code, code, rate);

        /// <summary>
        /// By default a result is neither passed nor failed, has no fail level (0) and has NULL
        /// free text.
        /// </summary>
        private static int Result(int test, int testStudent, int level, bool passed = false, bool fail = false, int failLevel = 0, string text = null)
        {
            return Db.Insert("INSERT INTO km_test_student_results (TEST_ID, TEST_STUDENT_ID, TEST_LEVEL_ID, PASSED, TEST_LEVEL_FAIL_ID, FREE_TEXT, FAIL) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                test, testStudent, level, passed, failLevel, text, fail);
        }

        private static int Student(string firstName, int level) => Db.Insert("INSERT INTO km_students (F_NAME, L_NAME, COUNTRY, LEVEL, DIRECT_ID) VALUES ({0}, 'S', 1, {1}, 0)", firstName, level);

        [Fact]
        public void AddUpdateStudentInsertsOnceThenUpdatesTheSameRow()
        {
            var test = Test("add-update");
            var tests = new Repository().Tests;

            // The first call inserts a row. CONCAT_WS skips NULLs but keeps empty strings, so the
            // run of spaces holds the empty INST_NAME and INST_EMAIL; the row is expected to hold
            // shirt number 1 and SENT_EMAIL 0.
            var id = tests.AddUpdateStudent(new TestStudent { StudentId = 42, TestId = test, Present = true, ShirtNum = 0, FreeText = "first" });
            Assert.Equal("1 1   0 first", Db.Scalar<string>("SELECT CONCAT_WS(' ', PRESENT, SHIRT_NUM, INST_NAME, INST_EMAIL, SENT_EMAIL, FREE_TEXT) FROM km_test_student WHERE ID = {0}", id));

            // A second call with the same StudentId and TestId returns the same id and overwrites
            // the fields.
            Assert.Equal(id, tests.AddUpdateStudent(new TestStudent { StudentId = 42, TestId = test, Present = false, ShirtNum = 12, FreeText = "second", Fail = true }));
            // COUNT(*) = 1 over the whole test shows the update did not add a second row.
            Assert.Equal("0 12 1 second 1", Db.Scalar<string>("SELECT CONCAT_WS(' ', PRESENT, SHIRT_NUM, FAIL, FREE_TEXT, COUNT(*)) FROM km_test_student WHERE TEST_ID = {0}", test));
        }

        [Fact]
        public void GetTestResultsScoresEachBandAndCountsPassesAndFails()
        {
            var test = Test("grading");
            var level = Db.Insert("INSERT INTO km_levels (NAME, CODE, LVLORDER) VALUES ('Green', 'G', 3)");
            var kick = Level("B2", 7.5f);
            var punch = Level("A1", 8.25f);
            var big = Level("C3", 25f);
            var passedLevel = Level("D4", 50f);
            // Template for a test-student row; the third and fourth values are the PRESENT flag
            // and the shirt number.
            var present = "INSERT INTO km_test_student (TEST_ID, STUDENT_ID, PRESENT, SHIRT_NUM, SENT_EMAIL, FAIL) VALUES ({0}, {1}, {2}, {3}, 0, 0)";
            var good = Db.Insert(present, test, Student("Good", level), 1, 5);
            var middle = Db.Insert(present, test, Student("Middle", level), 1, 6);
            var weak = Db.Insert(present, test, Student("Weak", level), 1, 7);
            // This student is absent and is expected to be missing from the results.
            Db.Insert(present, test, Student("Absent", level), 0, 8);
            // The expected totals fit 100 minus the rates of every result not marked passed: Good
            // 100 − 7.5 = 92.50 (D4's 50 is passed and not taken off), Middle 100 − 7.5 − 8.25 =
            // 84.25, Weak 100 − 25 = 75.00.
            Result(test, good, passedLevel, passed: true);
            Result(test, good, kick);
            var withFile = Result(test, middle, kick, fail: true, failLevel: punch, text: "late guard");
            Result(test, middle, punch);
            Result(test, weak, big, fail: true);
            Db.Insert("INSERT INTO km_file_upload (RESULT_ID, FILE_URL, FILE_TYPE) VALUES ({0}, 'v.mp4', 'video')", withFile);

            var results = new Repository().Tests.GetTestResults(test);

            // TotalPassed counts both the "pass" and the "Pass Conditionally" students.
            Assert.Equal(("grading", 2, 1), (results.TestName, results.TotalPassed, results.TotalFailed));
            Assert.Equal(new[] { "Good 92.50 pass False 5", "Middle 84.25 Pass Conditionally False 6", "Weak 75.00 Fail True 7" },
                results.Students.Select(s => $"{s.FirstName} {s.TotalPoints} {s.Result} {s.IsStudentFail} {s.ShirtNum}"));
            Assert.All(results.Students, s => Assert.Equal((level, "G", "Green"), (s.LevelId, s.LevelCode, s.LevelName)));
            var middleResults = results.Students[1].Results;
            // A student's results are ordered by test level code, so A1 comes before B2 even
            // though B2 was inserted first.
            Assert.Equal(new[] { "A1", "B2" }, middleResults.Select(r => r.TestLevelCode));
            // A failed result reads "Fail" and names its fail level through TEST_LEVEL_FAIL_ID.
            Assert.Equal(("Fail", "level A1", "late guard", 7.5f), (middleResults[1].Result, middleResults[1].TestLevelFailName, middleResults[1].FreeText, middleResults[1].TestLevelRate));
            // Files are attached to the result whose id is in RESULT_ID.
            Assert.Equal("video v.mp4", string.Join(",", middleResults[1].Files.Select(f => f.FILETYPE + " " + f.FILEURL)));
            // A result that is neither passed nor failed reads "Mistake" and has an empty
            // fail-level name.
            Assert.Equal(("Mistake", ""), (middleResults[0].Result, middleResults[0].TestLevelFailName));
        }

        [Fact]
        public void MoveToArchiveSetsOnlyIsArchOfThatTest()
        {
            var test = Test("to archive");
            var other = Test("stays");

            new Repository().Tests.MoveToArchive(test);

            Assert.Equal("to archive 1", Db.Scalar<string>("SELECT CONCAT_WS(' ', NAME, IS_ARCH) FROM km_tests WHERE ID = {0}", test));
            // The other test keeps IS_ARCH 0, so the update was limited to the given id.
            Assert.Equal(0, Db.Scalar<int>("SELECT CAST(IS_ARCH AS SIGNED) FROM km_tests WHERE ID = {0}", other));
        }
    }
}
