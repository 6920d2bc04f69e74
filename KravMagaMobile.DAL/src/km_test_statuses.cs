/*
 * Status lookup with a NAME and FILE_NAME that lists the tests carrying that status.
 */
namespace KravMagaMobile.DAL
{
    using System.Collections.Generic;
    
    public class km_test_statuses
    {
        /// <summary>
        /// The tests collection starts empty.
        /// </summary>
        public km_test_statuses()
        {
            this.km_tests = new HashSet<km_tests>();
        }
    
        public int ID { get; set; }
        public string NAME { get; set; }
        public string FILE_NAME { get; set; }
    
        public virtual ICollection<km_tests> km_tests { get; set; }
    }
}
