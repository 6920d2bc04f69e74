/*
 * Tracks a DOWNLOADS count per instructor and FILENAME, along with the CELL value and the last
 * update time.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_instructor_downloads
    {
        public int ID { get; set; }
        public int INST_ID { get; set; }
        public string FILENAME { get; set; }
        public int DOWNLOADS { get; set; }
        public string CELL { get; set; }
        public System.DateTime LAST_UPD { get; set; }
    }
}
