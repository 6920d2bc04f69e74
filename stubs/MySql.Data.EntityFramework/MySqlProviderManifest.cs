// Stand-in for MySQL's EF6 provider (MySql.Data.EntityFramework), which no registry here serves.
// The provider manifest: the store types that the model's SSDL names, read from the embedded
// ProviderManifest.xml, and their EDM counterparts.
using System;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Common;
using System.Xml;

namespace MySql.Data.EntityFramework
{
    public class MySqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public MySqlProviderManifest()
            : base(XmlReader.Create(typeof(MySqlProviderManifest).Assembly.GetManifestResourceStream("ProviderManifest.xml")))
        {
        }

        /// <summary>
        /// EF checks that each store column fits its conceptual property through this mapping,
        /// so tinyint must come back as SByte and float as Single.
        /// </summary>
        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var storeKind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            var edmType = PrimitiveType.GetEdmPrimitiveType(storeKind);
            if (storeKind == PrimitiveTypeKind.String)
            {
                return storeType.Facets.TryGetValue("MaxLength", false, out var maxLength) && maxLength.Value is int length
                    ? TypeUsage.CreateStringTypeUsage(edmType, true, false, length)
                    : TypeUsage.CreateStringTypeUsage(edmType, true, false);
            }
            return TypeUsage.CreateDefaultTypeUsage(edmType);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            foreach (var storeType in GetStoreTypes())
            {
                if (storeType.PrimitiveTypeKind == kind)
                {
                    return TypeUsage.CreateDefaultTypeUsage(storeType);
                }
            }
            throw new NotSupportedException("No MySQL store type for " + kind);
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException(informationType);
        }
    }
}
