// Stand-in for MySQL's EF6 provider (MySql.Data.EntityFramework), which no registry here serves.
// It registers the provider services below and MySql.Data's ADO.NET factory for the invariant name
// the model's SSDL and connection string use.
using System.Data.Entity;
using MySql.Data.MySqlClient;

namespace MySql.Data.EntityFramework
{
    public class MySqlDbConfiguration : DbConfiguration
    {
        public const string ProviderInvariantName = "MySql.Data.MySqlClient";

        public MySqlDbConfiguration()
        {
            // On .NET (not Framework) no machine-wide DbProviderFactories table exists, so the
            // factory is registered here beside the provider services.
            SetProviderFactory(ProviderInvariantName, MySqlClientFactory.Instance);
            SetProviderServices(ProviderInvariantName, MySqlProviderServices.Instance);
        }
    }
}
