/*
 * Saves and reads belt-test records through the Entity Framework context passed in at
 * construction, with each method sharing that one context and saving its own changes.
 * AddUpdateStudent finds a student's row for a test by the student and test pair, then fills it or
 * a new row and saves it. GetTestResults takes the students present at a test and builds a score
 * for each by subtracting the rates of their non-passed level results from 100, then grades and
 * counts them. MoveToArchive flags a test as archived without first loading it.
 */
using KravMagaMobile.BLL.Models;
using KravMagaMobile.BLL.Repositories;
using KravMagaMobile.DAL.Types;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using km = KravMagaMobile.BLL.Models;

namespace KravMagaMobile.DAL.Repositories
{
    public class TestsRepository : ITestsRepository
    {
        private readonly KravMagaEntities ctx;

        public TestsRepository(KravMagaEntities ctx)
        {
            this.ctx = ctx;
        }
        public int AddUpdateStudent(TestStudent testStudent)
        {
            // The student and test pair identifies the row, so a repeated call for the same pair
            // reuses that row and keeps its ID rather than adding a second one.
            var entity = ctx.km_test_student.Where(st => st.STUDENT_ID == testStudent.StudentId && st.TEST_ID == testStudent.TestId).FirstOrDefault();
            if (entity != null)
            {
                entity.STUDENT_ID = testStudent.StudentId;
                entity.TEST_ID = testStudent.TestId;
                // A null or false Present is stored as 0, and only true gives 1.
                entity.PRESENT = testStudent.Present == true ? 1 : 0;
                entity.FAIL = testStudent.Fail;
                entity.FREE_TEXT = testStudent.FreeText;
                entity.INST_EMAIL = "";
                entity.INST_NAME = "";
                // A shirt number of zero or below is stored as 1.
                entity.SHIRT_NUM = testStudent.ShirtNum > 0 ? testStudent.ShirtNum : 1;
                // Saving always clears the instructor fields and resets SENT_EMAIL, both for an
                // existing row and for a new one.
                entity.SENT_EMAIL = false;
            }
            else
            {
                entity = new km_test_student();
                entity.STUDENT_ID = testStudent.StudentId;
                entity.TEST_ID = testStudent.TestId;
                entity.PRESENT = testStudent.Present == true ? 1 : 0;
                entity.FAIL = testStudent.Fail;
                entity.FREE_TEXT = testStudent.FreeText;
                entity.INST_EMAIL = "";
                entity.INST_NAME = "";
                entity.SHIRT_NUM = testStudent.ShirtNum > 0 ? testStudent.ShirtNum : 1;
                entity.SENT_EMAIL = false;
            }

            ctx.km_test_student.AddOrUpdate(entity);
            ctx.SaveChanges();

            // ID is read after SaveChanges, so it is the key of the saved row.
            return entity.ID;
        }
        public ResultResponseModel GetTestResults(int testId)
        {
            ResultResponseModel res = new ResultResponseModel();
            try
            {
                // Only rows marked present (PRESENT == 1) are scored, so absent students are left
                // out of the totals.
                List<km_test_student> allStudents = ctx.km_test_student.Where(r => r.PRESENT == 1 && r.TEST_ID == testId).ToList();
                var test = ctx.km_tests.Where(t => t.ID == testId).FirstOrDefault();
                res.TestId = test.ID;
                res.TestName = test.NAME;
                res.Students = new List<TestResultsDTO>();

                foreach (var item in allStudents)
                {
                    // Only results not marked as passed count against the student, sorted by level
                    // code so the levels are listed in order.
                    List<km_test_student_results> results = ctx.km_test_student_results.Where(r => r.TEST_STUDENT_ID == item.ID && r.TEST_ID == testId && r.PASSED != true).OrderBy(r => r.km_test_levels.CODE).ToList();
                    float TotalPoints = 100;
                    string result = "pass";
                    TestResultsDTO itemResDetails = new TestResultsDTO();
                    itemResDetails.Results = new List<TestLevelResults>();
                    foreach (var SubItem in results)
                    {
                        TestLevelResults SubItemResDetails = new TestLevelResults();
                        string failLevelName = "";
                        SubItemResDetails.TestLevelCode = SubItem.km_test_levels.CODE;
                        SubItemResDetails.TestLevelName = SubItem.km_test_levels.NAME;
                        SubItemResDetails.IsFail = SubItem.FAIL;
                        SubItemResDetails.Result = SubItem.FAIL == true ? "Fail" : "Mistake";

                        SubItemResDetails.Files = SubItem.km_file_upload.Select(x => new FileData { FILETYPE = x.FILE_TYPE, FILEURL = x.FILE_URL }).ToList();

                        if (failLevelName == null || failLevelName == "")
                        {
                            var levelFail = ctx.km_test_levels.Where(r => r.ID == SubItem.TEST_LEVEL_FAIL_ID).FirstOrDefault();
                            if (levelFail != null)
                            {
                                failLevelName = levelFail.NAME;
                            }
                            else
                            {
                                failLevelName = "";
                            }
                        }
                        SubItemResDetails.TestLevelFailId = SubItem.TEST_LEVEL_FAIL_ID;
                        SubItemResDetails.TestLevelFailName = failLevelName;
                        SubItemResDetails.FreeText = SubItem.FREE_TEXT;
                        // The rate is rounded to two decimals by formatting it with N2 and parsing
                        // it back.
                        SubItemResDetails.TestLevelRate = float.Parse(SubItem.km_test_levels.RATE.ToString("N2"));
                        itemResDetails.Results.Add(SubItemResDetails);

                        // Each listed result costs its level's rate, and the total is rounded
                        // after each step, so rounding cannot pile up across many levels.
                        TotalPoints = TotalPoints - SubItem.km_test_levels.RATE;
                        TotalPoints = float.Parse(TotalPoints.ToString("N2"));
                    }
                    // Grading by total: 85 or more stays "pass", 79 up to below 85 is "Pass
                    // Conditionally", and below 79 is "Fail". For example, rates of 10 and 8 give
                    // 100 − 10 − 8 = 82, which is conditional, while a single rate of 25 gives 75,
                    // which fails.
                    if (TotalPoints < 85 && TotalPoints >= 79)
                    {
                        result = "Pass Conditionally";
                        item.FAIL = false;
                    }
                    else if (TotalPoints < 79)
                    {
                        result = "Fail";
                        item.FAIL = true;
                    }

                    itemResDetails.StudentId = item.STUDENT_ID;
                    itemResDetails.FirstName = item.km_students.F_NAME;
                    itemResDetails.LastName = item.km_students.L_NAME;
                    itemResDetails.TotalPoints = TotalPoints.ToString("N2");
                    // When the total is 85 or more, item.FAIL keeps the value stored on the row,
                    // because neither grading branch sets it.
                    itemResDetails.IsStudentFail = item.FAIL;
                    itemResDetails.LevelId = item.km_students.km_levels.ID;
                    itemResDetails.LevelCode = item.km_students.km_levels.CODE;
                    itemResDetails.LevelName = item.km_students.km_levels.NAME;
                    itemResDetails.ShirtNum = item.SHIRT_NUM;
                    itemResDetails.Result = result;
                    res.Students.Add(itemResDetails);
                }

                // Pass and fail counts come from IsStudentFail, so a conditional pass is counted
                // as passed.
                res.TotalPassed = res.Students.Where(x => !x.IsStudentFail).Count();
                res.TotalFailed = res.Students.Where(x => x.IsStudentFail).Count();
            }
            catch (Exception e)
            {
                throw e;
            }
            return res;
        }

        public void MoveToArchive(int testId)
        {
            // A stub with only ID and IS_ARCH is attached, and only IS_ARCH is marked modified, so
            // the update changes that single column without loading the row.
            var test = new km_tests { ID = testId, IS_ARCH = true };
            ctx.km_tests.Attach(test);
            ctx.Entry(test).Property(p => p.IS_ARCH).IsModified = true;

            // The save runs between ValidationOff and ValidationOn, so validation is turned back
            // on for later saves on this shared context.
            ctx.ValidationOff();
            ctx.SaveChanges();
            ctx.ValidationOn();
        }
    }
}
