/*
 * A country with its flag and centers, as GetCountries returns it for a language.
 */
using System.Collections.Generic;

namespace KravMagaMobile.BLL.Models
{
    public class Country
    {
        public int id { get; set; }
        public string name { get; set; }
        public string flag { get; set; }
        public IEnumerable<Center> centers { get; set; }
    }
}
