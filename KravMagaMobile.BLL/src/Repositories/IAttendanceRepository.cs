/*
 * Storage for attendance groups and sheets; in the tests, GetGroupdByID gives null for an unknown
 * id, and DeleteGroupdByID gives false when no group matched.
 */
using KravMagaMobile.BLL.Models;
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Repositories
{
    public interface IAttendanceRepository
    {
        bool CreateGroup(AttendanceGroups group);
        AttendanceGroups GetGroupdByID(int groupid);
        bool DeleteGroupdByID(List<int> groupids);
        AttendanceGroups[] GetGroups();
        AttendanceStudentGroups[] GetStudentsByGroupId(int groupid);
        bool CreateAttendance(Attendance attendance);
    }
}
