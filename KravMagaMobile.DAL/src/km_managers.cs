/*
 * Entity for a manager with contact details, ROLE, login fields, a linked instructor id and a
 * profile picture, tied to one country.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_managers
    {
        public int ID { get; set; }
        public string DEV_ID { get; set; }
        public string F_NAME { get; set; }
        public string L_NAME { get; set; }
        /// <summary>
        /// Unlike on students and instructors, DOB here is a required DateTime rather than a
        /// nullable one.
        /// </summary>
        public System.DateTime DOB { get; set; }
        public string TEL1 { get; set; }
        public string TEL2 { get; set; }
        public string EMAIL { get; set; }
        public string ADDRESS { get; set; }
        public int COUNTRY { get; set; }
        public sbyte ROLE { get; set; }
        public string COMMENT { get; set; }
        public string USERNAME { get; set; }
        public string PASSWORD { get; set; }
        /// <summary>
        /// INST_ID is a plain int with no navigation property declared in this class.
        /// </summary>
        public int INST_ID { get; set; }
        public System.DateTime LAST_UPD { get; set; }
        public bool IS_GIT { get; set; }
        public string DEVICE_ID { get; set; }
        public string PROFILE_PIC { get; set; }
    
        public virtual km_countries km_countries { get; set; }
    }
}
