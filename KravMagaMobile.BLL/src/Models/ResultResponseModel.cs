/*
 * One test's results from GetTestResults: each student's outcome, plus the counts of passes and
 * fails.
 */
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Models
{
    public class ResultResponseModel
    {
        public int TestId { get; set; }
        public string TestName { get; set; }
        public List<TestResultsDTO> Students { get; set; }
        public int TotalPassed { get; set; }
        public int TotalFailed { get; set; }
    }
}
