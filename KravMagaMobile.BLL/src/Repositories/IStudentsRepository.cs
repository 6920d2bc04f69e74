/*
 * Adds a student and returns the new id; also lists the levels and an instructor's students.
 */
using KravMagaMobile.BLL.Models;

namespace KravMagaMobile.BLL.Repositories
{
    public interface IStudentsRepository
    {
        int AddStudent(StudentDTO student);
        Leveln[] GetLevels();
        StudentDTO[] GetStudentByInstructorId(int instructorId);
    }
}
