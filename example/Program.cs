using System;
using KravMagaMobile.BLL.Models;
using KravMagaMobile.BLL.Services;
using KravMagaMobile.DAL;
using Ninject;

// Plays the web host's part: a kernel with DalModule hands StudentsService its repository.
// Arguments: <instructor id> [<first name> <last name> <level id> <country id>]
var kernel = new StandardKernel(new DalModule());
var students = kernel.Get<StudentsService>();

Console.WriteLine("Levels:");
foreach (var level in students.GetLevels())
{
    Console.WriteLine($"  {level.Id} {level.Code} {level.Name}");
}

if (args.Length >= 5)
{
    var id = students.AddStudent(new StudentDTO { FirstName = args[1], LastName = args[2], LevelId = int.Parse(args[3]), CountryId = int.Parse(args[4]) });
    Console.WriteLine($"Added student {id}");
}

var instructorId = int.Parse(args[0]);
Console.WriteLine($"Students of instructor {instructorId}:");
foreach (var student in students.GetStudentByInstructorId(instructorId))
{
    Console.WriteLine($"  {student.Id} {student.FirstName} {student.LastName} level {student.LevelId} {student.LevelCode} {student.LevelName}");
}
