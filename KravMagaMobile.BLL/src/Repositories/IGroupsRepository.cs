/*
 * Storage for instructor groups: creating, updating and deleting them, and reading all groups, one
 * user's groups, or a group's members for a user.
 */
using KravMagaMobile.BLL.Models;
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Repositories
{
    public interface IGroupsRepository
    {
        bool CreateGroup(Groups group);
        Groups GetGroupdByID(int groupid);
        Groups[] GetGroups();
        Groups[] GetGroups(int userId);
        StudentGroups[] GetStudentsByGroupId(int groupid, int userId);
        bool DeleteGroupdByID(List<int> groupids);
        bool UpdateGroup(Groups groupdata);
    }
}
