/*
 * One student's outcome in a test: level, shirt number, overall fail flag and result, and the
 * per-level results; TotalPoints is held as a string.
 */
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Models
{
    public class TestResultsDTO
    {
        public int StudentId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int LevelId { get; set; }
        public string LevelCode { get; set; }
        public string LevelName { get; set; }
        public int ShirtNum { get; set; }
        public string TotalPoints { get; set; }
        public bool IsStudentFail { get; set; }
        public string Result { get; set; }
        public List<TestLevelResults> Results { get; set; }
    }
}
