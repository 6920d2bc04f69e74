/*
 * Calls two stored routines through the entity context: GetTestFailsByDate, which hands back a
 * page count through an ObjectParameter, and GetLevelFails.
 */
using System;
using System.Data.Entity.Core.Objects;
using KravMagaMobile.DAL;
using Xunit;

namespace KravMagaMobile.Tests
{
    public class StoredFunctionsTests
    {
        /// <summary>
        /// Creates one test on testDate with count results, all carrying the same FAIL flag.
        /// </summary>
        private static void Results(DateTime testDate, int count, bool fail)
        {
            var test = Db.Insert("INSERT INTO km_tests (NAME, IS_ARCH, TEST_DATE) VALUES ('fails', 0, {0})", testDate);
            for (var i = 0; i < count; i++)
            {
                Db.Insert("INSERT INTO km_test_student_results (TEST_ID, TEST_STUDENT_ID, TEST_LEVEL_ID, PASSED, TEST_LEVEL_FAIL_ID, FAIL) VALUES ({0}, 1, 1, 0, 0, {1})", test, fail);
            }
        }

        [Fact]
        public void GetTestFailsByDateCountsPagesOfTheFailsInsideTheRangeOnly()
        {
            // A date far in the future, shifted by a unique number of days, keeps each run's date
            // range clear of other runs' tests.
            var from = new DateTime(3000, 1, 1).AddDays(Db.Unique() % 1000000);
            var to = from.AddDays(7);
            Results(from.AddDays(3), 11, fail: true);
            Results(from.AddDays(4), 3, fail: false);
            // Of the 24 results, only the 11 fails on day 3 are in range; the 3 non-fails and the
            // 10 fails after "to" must not be counted.
            Results(to.AddDays(1), 10, fail: true);
            var pages = new ObjectParameter("Pages", typeof(int));

            new KravMagaEntities().GetTestFailsByDate(from, to, 1, pages);

            Assert.Equal(2, pages.Value);
        }

        [Fact]
        public void GetLevelFailsReachesItsRoutine()
        {
            // An unused id gives 0, showing the call reaches the routine and maps its result.
            Assert.Equal(0, new KravMagaEntities().GetLevelFails(Db.Unique(), 1));
        }
    }
}
