/*
 * Writes and reads attendance groups, group memberships and attendance rows through a context
 * supplied by the caller. CreateGroup and CreateAttendance accept students that do not exist yet,
 * marked by an ID of 0 or less. Each such student is inserted and saved at once so its generated
 * ID can be copied back into the DTO and into the new link row, and one final SaveChanges stores
 * the rest. DeleteGroupdByID clears attendance, then memberships, then the groups, saving after
 * each step. The read methods project rows into BLL models inside the query, so only the listed
 * columns are fetched.
 */
using KravMagaMobile.BLL.Models;
using KravMagaMobile.BLL.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace KravMagaMobile.DAL.Repositories
{
    public class AttendanceRepository : IAttendanceRepository
    {
        /// <summary>
        /// Repository shares this context with its other repositories and disposes it, so every
        /// SaveChanges here also commits changes they left pending.
        /// </summary>
        private readonly KravMagaEntities ctx;

        public AttendanceRepository(KravMagaEntities ctx)
        {
            this.ctx = ctx;
        }

        public bool CreateGroup(AttendanceGroups group)
        {      
            km_atd_groups Groupdata = new km_atd_groups();
            Groupdata.GROUP_NAME = group.Name;        
            if(group.Students != null && group.Students.Count > 0)
            {
                Groupdata.km_atd_student_groups = new List<km_atd_student_groups>();
                foreach (StudentDTO student in group.Students)
                {
                    // A positive Id means the km_atd_students row already exists; 0 or a negative
                    // value creates one.
                    if (student.Id > 0)
                    {
                        km_atd_student_groups studata = new km_atd_student_groups();
                        // The link is added to the new group's collection, so it is inserted in
                        // the same save as the group.
                        studata.GROUP_ID = group.Id;
                        studata.STUDENT_ID = student.Id;
                        Groupdata.km_atd_student_groups.Add(studata);
                    }else
                    {
                        km_atd_students km_Atd_Students = new km_atd_students();
                        km_Atd_Students.COUNTRY = student.CountryId;
                        km_Atd_Students.EMAIL = student.Email;
                        km_Atd_Students.F_NAME = student.FirstName;
                        // Only an empty last name becomes "A"; null is kept. The DTO itself is
                        // changed, so the caller sees the new value.
                        if (student.LastName == "")
                            student.LastName = "A"; // set default surname also
                        km_Atd_Students.L_NAME = student.LastName;
                        km_Atd_Students.LEVEL = student.LevelId;
                        // Columns the DTO does not carry get empty strings, 0, and the current
                        // time as DOB.
                        km_Atd_Students.P_ID = "";
                        km_Atd_Students.TEL1 = "";
                        km_Atd_Students.ADDRESS = "";
                        km_Atd_Students.COMMENT = "";
                        km_Atd_Students.DIRECT_ID = 0;
                        km_Atd_Students.INST_EMAIL = "";
                        km_Atd_Students.INST_NAME = "";
                        km_Atd_Students.MY_KEY = "";
                        km_Atd_Students.KEY_BY = "";
                        km_Atd_Students.DOB = DateTime.Now;

                        km_Atd_Students.DEFAULT_EMAIL = student.DefautEmail;
                        ctx.km_atd_students.Add(km_Atd_Students);
                        // Saving here fills km_Atd_Students.ID from the database before the link
                        // needs it, and the student stays stored even if the later group save
                        // fails.
                        ctx.SaveChanges();
                        student.Id = km_Atd_Students.ID;
                        km_atd_student_groups studata = new km_atd_student_groups();
                        studata.GROUP_ID = group.Id;
                        studata.STUDENT_ID = student.Id;
                        Groupdata.km_atd_student_groups.Add(studata);
                    }                  
                }
            }
            ctx.km_atd_groups.Add(Groupdata);
            var atdStatus = ctx.SaveChanges();

            // The count includes the group and its links, so a group with no students still
            // returns true from its single row.
            return atdStatus > 0;
        }

        public AttendanceGroups GetGroupdByID(int groupid)
        {
           
            // FirstOrDefault returns null when no group has this ID; memberships are not loaded.
            var query = ctx.km_atd_groups.Where(s => s.ID == groupid).Select(s => new AttendanceGroups()
            {
                Id = s.ID,
                Name = s.GROUP_NAME
        });
            return query.FirstOrDefault();
        }
        /// <summary>
        /// Children go first, because attendance rows and memberships refer to groups through
        /// GROUP_ID. Each step saves on its own, so if a later step throws, the earlier deletions
        /// stay and false comes back. The result reflects only the group delete: an empty list or
        /// unknown IDs give false.
        /// </summary>
        public bool DeleteGroupdByID(List<int> groupids)
        {
            bool deletedb = false;
            try
            {
                // RemoveRange enumerates this query and loads the matching rows so they can be
                // marked deleted.
                var attendances = ctx.km_attendance.Where(x => groupids.Contains((int)x.GROUP_ID)).AsEnumerable();
                ctx.km_attendance.RemoveRange(attendances);
                ctx.SaveChanges();

                var studentGroups = ctx.km_atd_student_groups.Where(x => groupids.Contains((int)x.GROUP_ID)).AsEnumerable();
                ctx.km_atd_student_groups.RemoveRange(studentGroups);
                ctx.SaveChanges();

                var groups = ctx.km_atd_groups.Where(x => groupids.Contains(x.ID)).AsEnumerable();
                ctx.km_atd_groups.RemoveRange(groups);
                deletedb = ctx.SaveChanges() > 0;
            }
            catch (Exception)
            {
                return false;
            }
            return deletedb;
        }

        public AttendanceGroups[] GetGroups()
        {
            var query = ctx.km_atd_groups.Select(s => new AttendanceGroups()
            {
                Id = s.ID,
                Name = s.GROUP_NAME
            });
            return query.ToArray();
        }

        public AttendanceStudentGroups[] GetStudentsByGroupId(int groupid)
        {
            // Group and student columns come through navigation properties, which EF turns into
            // joins inside the same query.
            var query = ctx.km_atd_student_groups.Where(s=>s.GROUP_ID== groupid).Select(s => new AttendanceStudentGroups()
            {  
                GroupId = s.km_atd_groups.ID,
                GroupName = s.km_atd_groups.GROUP_NAME,
                StudentId = (int)s.STUDENT_ID,
                FirstName= s.km_atd_students.F_NAME,
                LastName= s.km_atd_students.L_NAME,
                CountryId= s.km_atd_students.COUNTRY,
                Email= s.km_atd_students.EMAIL,
                LevelId= s.km_atd_students.LEVEL
            });
            return query.ToArray();
        }

        /// <summary>
        /// Returns false on a null or empty student list, because nothing is added and the final
        /// save writes 0 rows; it also returns false on any exception.
        /// </summary>
        public bool CreateAttendance(Attendance attendance)
        {
            try
            {
                if(attendance.Students !=null && attendance.Students.Count > 0)
                {
                    foreach(AttendanceStudent student in attendance.Students)
                    {
                        km_attendance att = new km_attendance();
                        att.DATE = attendance.Date;
                        att.INSTRUCTORID = attendance.InstructorId;
                        if(student.StudentId > 0)
                        {
                            att.GROUP_ID = student.GroupId;
                            // The bool is stored as 1 or 0 in the sbyte column.
                            att.PRESENT = Convert.ToSByte(student.IsPresent ?  1 : 0);
                            att.STUDENT_ID = student.StudentId;
                            ctx.km_attendance.Add(att);
                        }
                        else
                        {
                            // New attendance students go to km_students rather than the
                            // km_atd_students table that CreateGroup uses. COUNTRY is fixed at 1,
                            // and the instructor is taken from the attendance.
                            km_students km_Students = new km_students();
                            km_Students.COUNTRY = 1;
                            km_Students.EMAIL = student.Email;
                            km_Students.F_NAME = student.FirstName;
                            if (student.LastName == "")
                                student.LastName = "A"; // set default surname also
                            km_Students.L_NAME = student.LastName;
                            km_Students.LEVEL = student.LevelId;
                            km_Students.P_ID = "";
                            km_Students.TEL1 = "";
                            km_Students.ADDRESS = "";
                            km_Students.COMMENT = "";
                            km_Students.DIRECT_ID = 0;
                            km_Students.INST_EMAIL = "";
                            km_Students.INST_NAME = "";
                            km_Students.MY_KEY = "";
                            km_Students.KEY_BY = "";
                            km_Students.DOB = DateTime.Now;
                            km_Students.INSTRUCTOR_ID = attendance.InstructorId;
                            ctx.km_students.Add(km_Students);
                            // This save also commits attendance rows added in earlier loop turns,
                            // so they stay stored even if a later step throws.
                            ctx.SaveChanges();
                            student.StudentId = km_Students.ID;
                            att.GROUP_ID = student.GroupId;
                            att.PRESENT = Convert.ToSByte(student.IsPresent ? 1 : 0);
                            att.STUDENT_ID = student.StudentId;
                            ctx.km_attendance.Add(att);

                        }

                    }
                }
                int response = ctx.SaveChanges();

                return response > 0;
            }
            catch(Exception)
            {
                return false;
            }

        }
    }
}
