/*
 * Extension methods that switch Entity Framework's save-time entity validation on or off for a
 * KravMagaEntities context.
 */
using System.Data.Entity;

namespace KravMagaMobile.DAL
{
    internal static class KravMagaEntitiesExtensions
    {
        public static void ValidationOn(this KravMagaEntities ctx)
        {
            ctx.Configuration.ValidateOnSaveEnabled = true;
        }

        public static void ValidationOff(this KravMagaEntities ctx)
        {
            ctx.Configuration.ValidateOnSaveEnabled = false;
        }
    }
}
