/*
 * Reads and writes instructor groups (km_groups) and their student link rows (km_student_groups)
 * through one shared context, mapping them to and from Groups and StudentGroups. Creating or
 * updating a group walks its Students list. A positive Id links an existing student. Any other Id
 * first inserts a new km_students row and saves at once, so the generated ID exists before the
 * link row is built. Reads return only Id and Name for groups, filtered by instructor where a
 * userId is given. Deletion removes link rows before the groups themselves, in two separate saves.
 */
using KravMagaMobile.BLL.Models;
using KravMagaMobile.BLL.Repositories;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace KravMagaMobile.DAL.Repositories
{
    public class GroupRepository : IGroupsRepository
    {
        /// <summary>
        /// Every SaveChanges on this context commits all changes it is tracking, not only those
        /// made by the calling method.
        /// </summary>
        private readonly KravMagaEntities ctx;
        public GroupRepository(KravMagaEntities ctx)
        {
            this.ctx = ctx;
        }
        /// <summary>
        /// Builds the group with its link rows attached through the navigation collection, then
        /// saves them in one final call. Returns true when that call wrote at least one row.
        /// </summary>
        public bool CreateGroup(Groups group)
        {
            var entity = new km_groups();
            entity.GROUP_NAME = group.Name;
            entity.INSTRUCTOR_ID = group.INSTRUCTOR_ID;
            // A null or empty Students list creates a group with no members.
            if (group.Students != null && group.Students.Count > 0)
            {
                entity.km_student_groups = new List<km_student_groups>();
                foreach (var item in group.Students)
                {
                    // A positive Id means the student already exists, so only a link row is added
                    // and the student row is not touched.
                    if (item.Id > 0)
                    {
                        var membership = new km_student_groups();
                        membership.GROUP_ID = group.Id;
                        membership.STUDENT_ID = item.Id;
                        entity.km_student_groups.Add(membership);
                    }
                    else
                    {
                        var student = new km_students();
                        student.COUNTRY = item.CountryId;
                        student.EMAIL = item.Email;
                        student.F_NAME = item.FirstName;
                        // Only an exact empty string is replaced with "A"; a null LastName passes
                        // through unchanged. The caller's item is also modified.
                        if (item.LastName == "")
                            item.LastName = "A";
                        student.L_NAME = item.LastName;
                        student.LEVEL = item.LevelId;
                        // Columns the incoming model does not carry are filled with empty strings
                        // or 0.
                        student.P_ID = "";
                        student.TEL1 = "";
                        student.ADDRESS = "";
                        student.COMMENT = "";
                        student.DIRECT_ID = 0;
                        student.INST_EMAIL = "";
                        student.INST_NAME = "";
                        student.MY_KEY = "";
                        student.KEY_BY = "";
                        // The model has no date of birth, so the current time is stored.
                        student.DOB = DateTime.Now;
                        student.DEFAULT_EMAIL = item.DefautEmail;
                        student.INSTRUCTOR_ID = group.INSTRUCTOR_ID;
                        ctx.km_students.Add(student);
                        // Saving here inserts the student so that student.ID holds the
                        // database-assigned key. It costs one round trip for each new student.
                        ctx.SaveChanges();
                        // The new ID is written back into the caller's list item, so the caller
                        // can see which students were created.
                        item.Id = student.ID;
                        var membership = new km_student_groups();
                        membership.GROUP_ID = group.Id;
                        membership.STUDENT_ID = item.Id;
                        entity.km_student_groups.Add(membership);
                    }
                }
            }
            ctx.km_groups.Add(entity);
            // Inserts the group row and every attached link row together.
            var count = ctx.SaveChanges();
            return count > 0;
        }
        /// <summary>
        /// Returns null when no group has this ID. Students is left unset.
        /// </summary>
        public Groups GetGroupdByID(int groupid)
        {
            var groups = ctx.km_groups.Where(s => s.ID == groupid).Select(s => new Groups()
            {
                Id = s.ID,
                Name = s.GROUP_NAME
            });
            return groups.FirstOrDefault();
        }

        /// <summary>
        /// Returns every group, whatever instructor owns it.
        /// </summary>
        public Groups[] GetGroups()
        {
            var groups = ctx.km_groups.Select(s => new Groups()
            {
                Id = s.ID,
                Name = s.GROUP_NAME
            });
            return groups.ToArray();
        }
        public Groups[] GetGroups(int userId)
        {
            var groups = ctx.km_groups.Where(s => s.INSTRUCTOR_ID == userId).Select(s => new Groups()
            {
                Id = s.ID,
                Name = s.GROUP_NAME
            });
            return groups.ToArray();
        }

        public StudentGroups[] GetStudentsByGroupId(int groupid, int userId)
        {
            // The instructor check goes through the group navigation. A group owned by another
            // instructor therefore yields an empty array rather than an error. STUDENT_ID is cast
            // from its nullable type to int.
            var students = ctx.km_student_groups.Where(s => s.GROUP_ID == groupid && s.km_groups.INSTRUCTOR_ID == userId).Select(s => new StudentGroups()
            {
                GroupId = s.km_groups.ID,
                GroupName = s.km_groups.GROUP_NAME,
                StudentId = (int)s.STUDENT_ID,
                FirstName = s.km_students.F_NAME,
                LastName = s.km_students.L_NAME,
                CountryId = s.km_students.COUNTRY,
                Email = s.km_students.EMAIL,
                LevelId = s.km_students.LEVEL,
                LevelCode = s.km_students.km_levels.CODE,
                LevelName = s.km_students.km_levels.NAME
            });
            return students.ToArray();
        }

        /// <summary>
        /// Returns true only when the second save deletes at least one group. Any exception returns
        /// false. If the second save throws, the link rows removed by the first save stay deleted.
        /// </summary>
        public bool DeleteGroupdByID(List<int> groupids)
        {
            bool result = false;
            try
            {
                // groupids.Contains is translated into an SQL IN list. GROUP_ID is nullable, so
                // .Value is read for the comparison.
                var studentgroup = ctx.km_student_groups.Where(x => groupids.Contains(x.GROUP_ID.Value)).AsEnumerable();
                ctx.km_student_groups.RemoveRange(studentgroup);
                // Link rows are removed and saved first, so no link row still points to a group
                // when that group is deleted.
                ctx.SaveChanges();
                var groups = ctx.km_groups.Where(x => groupids.Contains(x.ID)).AsEnumerable();
                ctx.km_groups.RemoveRange(groups);
                // An empty groupids list matches nothing, so SaveChanges returns 0 and the result
                // is false.
                result = ctx.SaveChanges() > 0;
            }
            catch (Exception)
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// Renames the group when it exists. A non-empty Students list replaces the group's
        /// membership: all old link rows are deleted, then each student is updated or inserted and
        /// linked again. A null or empty list leaves membership as it was.
        /// </summary>
        public bool UpdateGroup(Groups groupdata)
        {
            var entity = ctx.km_groups.Where(gr => gr.ID == groupdata.Id).FirstOrDefault();
            if (entity != null)
                entity.GROUP_NAME = groupdata.Name;
            if (groupdata.Students != null && groupdata.Students.Count > 0)
            {
                var studentgroup = ctx.km_student_groups.Where(x => x.GROUP_ID == groupdata.Id).ToList();
                if(studentgroup != null && studentgroup.Count > 0)
                {
                    // Each link row is removed and saved on its own, one round trip per row.
                    foreach(var itm in studentgroup)
                    {
                        ctx.km_student_groups.Remove(itm);
                        ctx.SaveChanges();
                    }
                }
                entity.km_student_groups = new List<km_student_groups>();
                foreach (var item in groupdata.Students)
                {
                    // The existing student row is overwritten with the incoming fields. P_ID,
                    // TEL1, ADDRESS, COMMENT, INST_EMAIL, INST_NAME, MY_KEY and KEY_BY are reset
                    // to empty strings and DIRECT_ID to 0. DOB and INSTRUCTOR_ID keep their stored
                    // values.
                    if (item.Id > 0)
                    {
                        var student = ctx.km_students.Where(gr => gr.ID == item.Id).FirstOrDefault();
                        student.ID = item.Id;
                        student.COUNTRY = item.CountryId;
                        student.EMAIL = item.Email;
                        student.F_NAME = item.FirstName;
                        if (item.LastName == "")
                            item.LastName = "A";
                        student.L_NAME = item.LastName;
                        student.LEVEL = item.LevelId;
                        student.P_ID = "";
                        student.TEL1 = "";
                        student.ADDRESS = "";
                        student.COMMENT = "";
                        student.DIRECT_ID = 0;
                        student.INST_EMAIL = "";
                        student.INST_NAME = "";
                        student.MY_KEY = "";
                        student.KEY_BY = "";
                        student.DEFAULT_EMAIL = item.DefautEmail;
                        ctx.SaveChanges();
                        var membership = new km_student_groups();
                        membership.GROUP_ID = groupdata.Id;
                        membership.STUDENT_ID = item.Id;
                        entity.km_student_groups.Add(membership);
                    }
                    else
                    {
                        // A new student is built the same way as in CreateGroup, and it is saved
                        // at once so its generated ID can be used in the link row.
                        var student = new km_students();
                        student.COUNTRY = item.CountryId;
                        student.EMAIL = item.Email;
                        student.F_NAME = item.FirstName;
                        if (item.LastName == "")
                            item.LastName = "A";
                        student.L_NAME = item.LastName;
                        student.LEVEL = item.LevelId;
                        student.P_ID = "";
                        student.TEL1 = "";
                        student.ADDRESS = "";
                        student.COMMENT = "";
                        student.DIRECT_ID = 0;
                        student.INST_EMAIL = "";
                        student.INST_NAME = "";
                        student.MY_KEY = "";
                        student.KEY_BY = "";
                        student.DOB = DateTime.Now;
                        student.DEFAULT_EMAIL = item.DefautEmail;
                        ctx.km_students.Add(student);
                        ctx.SaveChanges();
                        item.Id = student.ID;
                        var membership = new km_student_groups();
                        membership.GROUP_ID = groupdata.Id;
                        membership.STUDENT_ID = item.Id;
                        entity.km_student_groups.Add(membership);
                    }
                }
            }

            // Commits the rename and the newly attached link rows. Returns true when that save
            // writes any row.
            var count = ctx.SaveChanges();
            return count > 0;
        }
    }
}
