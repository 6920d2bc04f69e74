/*
 * An attendance sheet for CreateAttendance: one date and instructor, and each student's presence.
 */
using System;
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Models
{
    public class Attendance
    {
        public DateTime Date { get; set; }
        public int InstructorId { get; set; }
        public List<AttendanceStudent> Students { get; set; }
    }
}
