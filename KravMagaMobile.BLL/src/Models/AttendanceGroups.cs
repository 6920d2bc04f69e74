/*
 * A named group with its members, taken by CreateGroup and returned by GetGroups.
 */
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Models
{
    public class AttendanceGroups
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<StudentDTO> Students { get; set; }
    }
}
