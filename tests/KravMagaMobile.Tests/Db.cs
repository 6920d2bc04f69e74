using System;
using System.Linq;
using KravMagaMobile.DAL;

namespace KravMagaMobile.Tests
{
    /// <summary>
    /// Makes a test's own rows with parameterised SQL through the context ({0}, {1}... become
    /// parameters).
    /// </summary>
    internal static class Db
    {
        /// <summary>
        /// Runs one INSERT and returns the row's new ID.
        /// </summary>
        public static int Insert(string sql, params object[] values)
        {
            using (var ctx = new KravMagaEntities())
            {
                ctx.Database.Connection.Open();
                ctx.Database.ExecuteSqlCommand(sql, values);
                return (int)ctx.Database.SqlQuery<long>("SELECT CAST(LAST_INSERT_ID() AS SIGNED)").Single();
            }
        }

        public static T Scalar<T>(string sql, params object[] values)
        {
            using (var ctx = new KravMagaEntities())
            {
                return ctx.Database.SqlQuery<T>(sql, values).Single();
            }
        }

        /// <summary>
        /// A number no other test run uses, for ids and names that must not meet other rows.
        /// </summary>
        public static int Unique()
        {
            return Math.Abs(Guid.NewGuid().GetHashCode() % 1000000000) + 1000;
        }
    }
}
