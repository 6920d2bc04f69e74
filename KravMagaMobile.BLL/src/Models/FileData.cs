/*
 * A file attached to a test level result: its type and URL.
 */
namespace KravMagaMobile.BLL.Models
{
    public class FileData
    {
        public string FILETYPE { get; set; }
        public string FILEURL { get; set; }
    }
}
