/*
 * Reads the countries for one language and gives each one the centers recorded for it in that same
 * language, shaping the rows into Country and Center models. The query runs against the shared
 * context only when ToArray is called.
 */
using KravMagaMobile.BLL.Models;
using KravMagaMobile.BLL.Repositories;
using System.Linq;

namespace KravMagaMobile.DAL.Repositories
{
    public class CountriesRepository : ICountriesRepository
    {
        private readonly KravMagaEntities ctx;

        public CountriesRepository(KravMagaEntities ctx)
        {
            this.ctx = ctx;
        }

        public Country[] GetCountries(int lang)
        {
            // A group join (join ... into) acts as a left outer join, so a country with no centers
            // still appears, with an empty centers sequence. The composite key matches
            // center.COUNTRY to country.ID and requires equal LANG. For lang = 2, only language-2
            // country rows are kept, and each gets only its language-2 centers.
            var countries = from country in ctx.v_countries
                            join center in ctx.v_centers on new { country.ID, country.LANG } equals new { ID = center.COUNTRY, center.LANG }
                            into centers
                            where country.LANG == lang
                            select new Country
                            {
                                id = country.ID,
                                name = country.NAME,
                                flag = country.FILE_NAME,
                                centers = from center in centers
                                          select new Center
                                          {
                                              id = center.ID,
                                              name = center.NAME
                                          }
                            };

            return countries.ToArray();
        }
    }
}
