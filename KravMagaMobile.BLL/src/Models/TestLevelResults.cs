/*
 * A student's result at one level of a test: the rate, pass or fail with the failing item, free
 * text and attached files.
 */
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Models
{
    public class TestLevelResults
    {
        public string TestLevelCode { get; set; }
        public string TestLevelName { get; set; }
        public float TestLevelRate { get; set; }
        public bool IsFail { get; set; }
        public string Result { get; set; }
        public int TestLevelFailId { get; set; }
        public string TestLevelFailName { get; set; }
        public string FreeText { get; set; }
        public List<FileData> Files { get; set; }
    }
}
