/*
 * A group with an optional instructor and its members, as IGroupsRepository creates, reads and
 * updates it.
 */
using System;
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Models
{
    public class Groups
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> INSTRUCTOR_ID { get; set; }
        public List<StudentDTO> Students { get; set; }
    }
}
