/*
 * Holds one test's data, including its center, country, date and students, and treats two records
 * as the same test when their Id values match.
 */
using KravMagaMobile.BLL.Models;
using System;
using System.Collections.Generic;

namespace KravMagaMobile.DAL.Types
{
    internal class Test : IEquatable<Test>
    {
        public int Id { get; set; }

        public int Status { get; set; }

        public int InstructorId { get; set; }

        public int CenterId { get; set; }

        public int CountryId { get; set; }

        public string Name { get; set; }

        public string CenterName { get; set; }

        public string CountryName { get; set; }

        public DateTime Date { get; set; }

        public IEnumerable<StudentDTO> Students { get; set; }

        /// <summary>
        /// Compares only Id, so records that differ in every other field still count as equal.
        /// </summary>
        public bool Equals(Test other)
        {
            return Id == other.Id;
        }

        /// <summary>
        /// Hashes only Id, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
