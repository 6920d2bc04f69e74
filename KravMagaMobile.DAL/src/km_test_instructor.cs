/*
 * Assigns an instructor to a test at a center; all three keys are required ints.
 */
namespace KravMagaMobile.DAL
{
    public class km_test_instructor
    {
        public int ID { get; set; }
        public int CENTER { get; set; }
        public int TEST_ID { get; set; }
        public int INSTRUCTOR_ID { get; set; }
    
        public virtual km_centers km_centers { get; set; }
        public virtual km_instructors km_instructors { get; set; }
        public virtual km_tests km_tests { get; set; }
    }
}
