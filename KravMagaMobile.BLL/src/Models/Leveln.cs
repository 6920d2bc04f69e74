/*
 * A level by id, code and name, as GetLevels returns it.
 */
namespace KravMagaMobile.BLL.Models
{
    public class Leveln
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
