using KravMagaMobile.BLL.Models;
using KravMagaMobile.BLL.Repositories;
using System;
using System.Data.Entity;
using System.Linq;

namespace KravMagaMobile.DAL.Repositories
{
    public class GroupRepository : IGroupsRepository
    {
        private readonly KravMagaEntities ctx;
        public GroupRepository(KravMagaEntities ctx)
        {
            this.ctx = ctx;
        }
        public bool CreateGroup(KravMagaMobile.BLL.Models.Groups group)
        {
            var entity = new km_groups();
            entity.GROUP_NAME = group.Name;
            entity.INSTRUCTOR_ID = group.INSTRUCTOR_ID;
            if (group.Students != null && group.Students.Count > 0)
            {
                entity.km_student_groups = new System.Collections.Generic.List<km_student_groups>();
                foreach (var item in group.Students)
                {
                    if (item.Id > 0)
                    {
                        var entity1 = new km_student_groups();
                        entity1.GROUP_ID = group.Id;
                        entity1.STUDENT_ID = item.Id;
                        entity.km_student_groups.Add(entity1);
                    }
                    else
                    {
                        var entity3 = new km_students();
                        entity3.COUNTRY = item.CountryId;
                        entity3.EMAIL = item.Email;
                        entity3.F_NAME = item.FirstName;
                        if (item.LastName == "")
                            item.LastName = "A";
                        entity3.L_NAME = item.LastName;
                        entity3.LEVEL = item.LevelId;
                        entity3.P_ID = "";
                        entity3.TEL1 = "";
                        entity3.ADDRESS = "";
                        entity3.COMMENT = "";
                        entity3.DIRECT_ID = 0;
                        entity3.INST_EMAIL = "";
                        entity3.INST_NAME = "";
                        entity3.MY_KEY = "";
                        entity3.KEY_BY = "";
                        entity3.DOB = DateTime.Now;
                        entity3.DEFAULT_EMAIL = item.DefautEmail;
                        entity3.INSTRUCTOR_ID = group.INSTRUCTOR_ID;
                        ctx.km_students.Add(entity3);
                        ctx.SaveChanges();
                        item.Id = entity3.ID;
                        var entity2 = new km_student_groups();
                        entity2.GROUP_ID = group.Id;
                        entity2.STUDENT_ID = item.Id;
                        entity.km_student_groups.Add(entity2);
                    }
                }
            }
            this.ctx.km_groups.Add(entity);
            var count = ctx.SaveChanges();
            return count > 0 ? true : false;
        }
        public KravMagaMobile.BLL.Models.Groups GetGroupdByID(int groupid)
        {
            var groups = ctx.km_groups.Where(s => s.ID == groupid).Select(s => new KravMagaMobile.BLL.Models.Groups()
            {
                Id = s.ID,
                Name = s.GROUP_NAME
            });
            return groups.FirstOrDefault();
        }

        public KravMagaMobile.BLL.Models.Groups[] GetGroups()
        {
            var groups = ctx.km_groups.Select(s => new KravMagaMobile.BLL.Models.Groups()
            {
                Id = s.ID,
                Name = s.GROUP_NAME
            });
            return groups.ToArray();
        }
        public KravMagaMobile.BLL.Models.Groups[] GetGroups(int userId)
        {
            var groups = ctx.km_groups.Where(s => s.INSTRUCTOR_ID == userId).Select(s => new KravMagaMobile.BLL.Models.Groups()
            {
                Id = s.ID,
                Name = s.GROUP_NAME
            });
            return groups.ToArray();
        }

        public KravMagaMobile.BLL.Models.StudentGroups[] GetStudentsByGroupId(int groupid, int userId)
        {
            var students = ctx.km_student_groups.Where(s => s.GROUP_ID == groupid && s.km_groups.INSTRUCTOR_ID == userId).Select(s => new KravMagaMobile.BLL.Models.StudentGroups()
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

        public bool DeleteGroupdByID(System.Collections.Generic.List<int> groupids)
        {
            bool result = false;
            try
            {
                var studentgroup = ctx.km_student_groups.Where(x => groupids.Contains(x.GROUP_ID.Value)).AsEnumerable();
                ctx.km_student_groups.RemoveRange(studentgroup);
                ctx.SaveChanges();
                var groups = ctx.km_groups.Where(x => groupids.Contains(x.ID)).AsEnumerable();
                ctx.km_groups.RemoveRange(groups);
                result = ctx.SaveChanges() > 0;
            }
            catch (Exception)
            {
                return false;
            }
            return result;
        }

        public bool UpdateGroup(KravMagaMobile.BLL.Models.Groups groupdata)
        {
            var entity = ctx.km_groups.Where(gr => gr.ID == groupdata.Id).FirstOrDefault();
            if (entity != null)
                entity.GROUP_NAME = groupdata.Name;
            if (groupdata.Students != null && groupdata.Students.Count > 0)
            {
                var studentgroup = ctx.km_student_groups.Where(x => x.GROUP_ID == groupdata.Id).ToList();
                if(studentgroup != null && studentgroup.Count > 0)
                {
                    foreach(var itm in studentgroup)
                    {
                        ctx.km_student_groups.Remove(itm);
                        ctx.SaveChanges();
                    }
                }
                entity.km_student_groups = new System.Collections.Generic.List<km_student_groups>();
                foreach (var item in groupdata.Students)
                {
                    if (item.Id > 0)
                    {
                        var entity3 = ctx.km_students.Where(gr => gr.ID == item.Id).FirstOrDefault();
                        entity3.ID = item.Id;
                        entity3.COUNTRY = item.CountryId;
                        entity3.EMAIL = item.Email;
                        entity3.F_NAME = item.FirstName;
                        if (item.LastName == "")
                            item.LastName = "A";
                        entity3.L_NAME = item.LastName;
                        entity3.LEVEL = item.LevelId;
                        entity3.P_ID = "";
                        entity3.TEL1 = "";
                        entity3.ADDRESS = "";
                        entity3.COMMENT = "";
                        entity3.DIRECT_ID = 0;
                        entity3.INST_EMAIL = "";
                        entity3.INST_NAME = "";
                        entity3.MY_KEY = "";
                        entity3.KEY_BY = "";
                        entity3.DEFAULT_EMAIL = item.DefautEmail;
                        ctx.SaveChanges();
                        var entity1 = new km_student_groups();
                        entity1.GROUP_ID = groupdata.Id;
                        entity1.STUDENT_ID = item.Id;
                        entity.km_student_groups.Add(entity1);
                    }
                    else
                    {
                        var entity3 = new km_students();
                        entity3.COUNTRY = item.CountryId;
                        entity3.EMAIL = item.Email;
                        entity3.F_NAME = item.FirstName;
                        if (item.LastName == "")
                            item.LastName = "A";
                        entity3.L_NAME = item.LastName;
                        entity3.LEVEL = item.LevelId;
                        entity3.P_ID = "";
                        entity3.TEL1 = "";
                        entity3.ADDRESS = "";
                        entity3.COMMENT = "";
                        entity3.DIRECT_ID = 0;
                        entity3.INST_EMAIL = "";
                        entity3.INST_NAME = "";
                        entity3.MY_KEY = "";
                        entity3.KEY_BY = "";
                        entity3.DOB = DateTime.Now;
                        entity3.DEFAULT_EMAIL = item.DefautEmail;
                        ctx.km_students.Add(entity3);
                        ctx.SaveChanges();
                        item.Id = entity3.ID;
                        var entity2 = new km_student_groups();
                        entity2.GROUP_ID = groupdata.Id;
                        entity2.STUDENT_ID = item.Id;
                        entity.km_student_groups.Add(entity2);
                    }
                }
            }

            var count = ctx.SaveChanges();
            return count > 0 ? true : false;
        }
    }
}
