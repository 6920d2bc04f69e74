/*
 * Exposes student operations through IStudents by forwarding each call unchanged to the Students
 * member of an injected repository, adding no checks or transformation of its own.
 */
using KravMagaMobile.BLL.Models;
using KravMagaMobile.BLL.Repositories;
using KravMagaMobile.BLL.Services.interfaces;
using Ninject;
using Ninject.Modules;
using Ninject.Web.Common;

namespace KravMagaMobile.BLL.Services
{
    public class StudentsService :IStudents
    {
        private readonly IRepository repository;

        /// <summary>
        /// The repository is stored unchecked, so a null one only fails when a method first uses
        /// it.
        /// </summary>
        public StudentsService(IRepository repository)
        {
            this.repository = repository;
        }

        public int AddStudent(StudentDTO student)
        {
           return repository.Students.AddStudent(student);
        }

        public Leveln[] GetLevels()
        {

            return repository.Students.GetLevels();
        }

        public StudentDTO[] GetStudentByInstructorId(int instructorId)
        {
            return repository.Students.GetStudentByInstructorId(instructorId);
        }
    }
}
