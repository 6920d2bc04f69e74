/*
 * One flat row per group membership, pairing the group with the student's details and level, as
 * GetStudentsByGroupId returns them for a group and user.
 */
namespace KravMagaMobile.BLL.Models
{
    public class StudentGroups
    {
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public int StudentId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int CountryId { get; set; }
        public string Email { get; set; }
        public int LevelId { get; set; }
        public string LevelCode { get; set; }
        public string LevelName { get; set; }
    }
}
