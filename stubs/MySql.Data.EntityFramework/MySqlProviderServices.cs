// Stand-in for MySQL's EF6 provider (MySql.Data.EntityFramework), which no registry here serves.
// It turns EF's command trees into MySQL commands (MySqlSqlGenerator) and hands them to MySql.Data.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using MySql.Data.MySqlClient;

namespace MySql.Data.EntityFramework
{
    public class MySqlProviderServices : DbProviderServices
    {
        public static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "5.7";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new MySqlProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new MySqlCommand();
            var generator = new MySqlSqlGenerator(command);
            if (commandTree is DbFunctionCommandTree function)
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = function.EdmFunction.StoreFunctionNameAttribute ?? function.EdmFunction.Name;
            }
            else
            {
                command.CommandText = generator.Generate(commandTree);
            }
            // EF copies each value into the store parameter of the same name, and sets the
            // directions of a routine's parameters itself.
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.Add(new MySqlParameter { ParameterName = parameter.Key, DbType = MySqlSqlGenerator.DbTypeOf(parameter.Value) });
            }
            return CreateCommandDefinition(command);
        }
    }
}
