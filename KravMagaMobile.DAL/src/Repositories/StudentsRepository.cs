/*
 * Inserts student rows with fixed defaults for the columns the model lacks, lists the grading
 * levels in their defined order, and lists the students that belong to one instructor. All three
 * methods work through the same injected context.
 */
using KravMagaMobile.BLL.Models;
using KravMagaMobile.BLL.Repositories;
using System;
using System.Linq;

namespace KravMagaMobile.DAL.Repositories
{
    public class StudentsRepository : IStudentsRepository
    {
        private readonly KravMagaEntities ctx;
        public StudentsRepository(KravMagaEntities ctx)
        {
            this.ctx = ctx;
        }
        /// <summary>
        /// Saves immediately and returns the database-generated ID, which is read back from the
        /// entity after SaveChanges. INSTRUCTOR_ID is not set here.
        /// </summary>
        public int AddStudent(StudentDTO student)
        {
            var entity = new km_students();
            entity.COUNTRY = student.CountryId;
            entity.EMAIL = student.Email;
            entity.F_NAME = student.FirstName;
            // Only an exact empty string becomes "A"; a null LastName is stored as null. The
            // caller's object is changed too.
            if (student.LastName == "")
                student.LastName = "A";
            entity.L_NAME = student.LastName;
            entity.LEVEL = student.LevelId;
            entity.P_ID = "";
            entity.TEL1 = "";
            entity.ADDRESS = "";
            entity.COMMENT = "";
            entity.DIRECT_ID = 0;
            entity.INST_EMAIL = "";
            entity.INST_NAME = "";
            entity.MY_KEY = "";
            entity.KEY_BY = "";
            // No date of birth comes in, so the current time is stored.
            entity.DOB = DateTime.Now;
            entity.DEFAULT_EMAIL = student.DefautEmail;
            ctx.km_students.Add(entity);
            ctx.SaveChanges();
            return entity.ID;
        }

        public Leveln[] GetLevels()
        {
            // Sorted by LVLORDER rather than ID, so the array follows the levels' defined order.
            var levels = ctx.km_levels.OrderBy(lvl => lvl.LVLORDER)
                .Select(lvl => new Leveln
                {
                    Id = lvl.ID,
                    Code = lvl.CODE,
                    Name = lvl.NAME
                });

            return levels.ToArray();
        }

        public StudentDTO[] GetStudentByInstructorId(int instructorId)
        {
            // Level fields come from the joined km_levels row through its navigation property,
            // which turns into an SQL join. LevelId is that row's ID rather than the student's
            // LEVEL column.
            var students = ctx.km_students.Where(s => s.INSTRUCTOR_ID == instructorId).Select(s => new StudentDTO
            {
                Id = s.ID,
                INSTRUCTORID = s.INSTRUCTOR_ID,
                FirstName = s.F_NAME,
                LastName = s.L_NAME,
                Email = s.EMAIL,
                LevelId = s.km_levels.ID,
                LevelCode = s.km_levels.CODE,
                LevelName = s.km_levels.NAME,
                CountryId = s.COUNTRY
            });
            return students.ToArray();
        }
    }
}
