/*
 * Test records: saving a student's entry, reading a test's results, and archiving a test.
 */
using KravMagaMobile.BLL.Models;

namespace KravMagaMobile.BLL.Repositories
{
    public interface ITestsRepository
    {
        int AddUpdateStudent(TestStudent testStudent);
        ResultResponseModel GetTestResults(int testId);
        void MoveToArchive(int testId);
    }
}
