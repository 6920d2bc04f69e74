/*
 * A student with level details and an optional instructor; in the tests, CreateGroup links a
 * student that has an Id, and creates one without an Id and then fills in its new Id.
 */
using System;

namespace KravMagaMobile.BLL.Models
{
    public class StudentDTO
    {
        public int Id { get; set; }
        public Nullable<int> INSTRUCTORID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public int CountryId { get; set; }
        public int LevelId { get; set; }
        public string LevelCode { get; set; }
        public string LevelName { get; set; }
        public Nullable<bool> DefautEmail { get; set; }
    }
}
