/*
 * Reads the countries, with their centers, for the given language.
 */
using KravMagaMobile.BLL.Models;

namespace KravMagaMobile.BLL.Repositories
{
    public interface ICountriesRepository
    {
        Country[] GetCountries(int lang);
    }
}
