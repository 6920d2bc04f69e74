/*
 * Entity for an uploaded file's URL and type, optionally attached to one test result through
 * RESULT_ID.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_file_upload
    {
        public int ID { get; set; }
        public Nullable<int> RESULT_ID { get; set; }
        public string FILE_URL { get; set; }
        public string FILE_TYPE { get; set; }
    
        public virtual km_test_student_results km_test_student_results { get; set; }
    }
}
