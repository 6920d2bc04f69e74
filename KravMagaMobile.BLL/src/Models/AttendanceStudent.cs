/*
 * One student's line on an attendance sheet; in the tests, a zero StudentId makes CreateAttendance
 * create the student and fill in its new id.
 */
namespace KravMagaMobile.BLL.Models
{
    public class AttendanceStudent
    {
        public int StudentId { get; set; }
        public int GroupId { get; set; }
        public bool IsPresent { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public int LevelId { get; set; }
    }
}
