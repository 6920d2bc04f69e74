/*
 * The service contract for students, with the same three methods as IStudentsRepository.
 */
using KravMagaMobile.BLL.Models;

namespace KravMagaMobile.BLL.Services.interfaces
{
    public interface IStudents
    {
        int AddStudent(StudentDTO student);
        Leveln[] GetLevels();
        StudentDTO[] GetStudentByInstructorId(int instructorId);
    }
}
