/*
 * A student's entry in a test, passed to AddUpdateStudent: presence, fail, notes and shirt number.
 */
namespace KravMagaMobile.BLL.Models
{
    public class TestStudent
    {
        public int StudentId { get; set; }
        public int TestId { get; set; }
        public bool Present { get; set; }
        public bool Fail { get; set; }
        public string FreeText { get; set; }
        public int ShirtNum { get; set; }
    }
}
