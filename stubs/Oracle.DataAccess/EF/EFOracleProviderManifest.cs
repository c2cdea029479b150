// Stand-in for ODP.NET's Entity Framework provider manifest: the Oracle store types of ProviderManifest.xml and
// their EDM types (README.txt beside this file gives the table).
using System;
using System.Data;
using System.Data.Common;
using System.Data.Metadata.Edm;
using System.Xml;

namespace Oracle.DataAccess.Client
{
    internal sealed class EFOracleProviderManifest : DbXmlEnabledProviderManifest
    {
        internal const string Token = "11.2";

        internal EFOracleProviderManifest() : base(Read()) { }

        private static XmlReader Read()
        {
            return XmlReader.Create(typeof(EFOracleProviderManifest).Assembly.GetManifestResourceStream("Oracle.DataAccess.EF.ProviderManifest.xml"));
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var name = storeType.EdmType.Name.ToLowerInvariant();
            switch (name)
            {
                case "number":
                    var precision = Facet<byte?>(storeType, "Precision");
                    var scale = Facet<byte?>(storeType, "Scale") ?? 0;
                    if (precision == null) return TypeUsage.CreateDecimalTypeUsage(Edm(PrimitiveTypeKind.Decimal));
                    if (scale == 0 && precision == 1) return Default(PrimitiveTypeKind.Boolean);
                    if (scale == 0 && precision <= 3) return Default(PrimitiveTypeKind.Byte);
                    if (scale == 0 && precision <= 5) return Default(PrimitiveTypeKind.Int16);
                    if (scale == 0 && precision <= 10) return Default(PrimitiveTypeKind.Int32);
                    if (scale == 0 && precision <= 19) return Default(PrimitiveTypeKind.Int64);
                    return TypeUsage.CreateDecimalTypeUsage(Edm(PrimitiveTypeKind.Decimal), precision.Value, scale);
                case "float":
                case "binary_double": return Default(PrimitiveTypeKind.Double);
                case "binary_float": return Default(PrimitiveTypeKind.Single);
                case "varchar2":
                case "nvarchar2":
                case "char":
                case "nchar":
                    return TypeUsage.CreateStringTypeUsage(Edm(PrimitiveTypeKind.String), name.StartsWith("n"), name.EndsWith("char"),
                        Facet<int?>(storeType, "MaxLength") ?? 4000);
                case "clob":
                case "nclob": return TypeUsage.CreateStringTypeUsage(Edm(PrimitiveTypeKind.String), name == "nclob", false);
                case "date":
                case "timestamp": return TypeUsage.CreateDateTimeTypeUsage(Edm(PrimitiveTypeKind.DateTime), null);
                case "raw": return TypeUsage.CreateBinaryTypeUsage(Edm(PrimitiveTypeKind.Binary), false, Facet<int?>(storeType, "MaxLength") ?? 2000);
                case "blob": return TypeUsage.CreateBinaryTypeUsage(Edm(PrimitiveTypeKind.Binary), false);
                // Store types missing from this switch, such as timestamp with time zone or
                // interval day to second, throw NotSupportedException in this stub, whereas
                // ODP.NET's manifest maps them to DateTimeOffset and Time.
                default: throw new NotSupportedException("Oracle store type " + name + " has no EDM type");
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return Number(1);
                case PrimitiveTypeKind.Byte: return Number(3);
                case PrimitiveTypeKind.Int16: return Number(5);
                case PrimitiveTypeKind.Int32: return Number(10);
                case PrimitiveTypeKind.Int64: return Number(19);
                case PrimitiveTypeKind.Decimal:
                    var precision = Facet<byte?>(edmType, "Precision");
                    return precision == null ? TypeUsage.CreateDecimalTypeUsage(Store("number"))
                        : TypeUsage.CreateDecimalTypeUsage(Store("number"), precision.Value, Facet<byte?>(edmType, "Scale") ?? 0);
                case PrimitiveTypeKind.Double: return TypeUsage.CreateDefaultTypeUsage(Store("binary_double"));
                case PrimitiveTypeKind.Single: return TypeUsage.CreateDefaultTypeUsage(Store("binary_float"));
                case PrimitiveTypeKind.String:
                    var unicode = Facet<bool?>(edmType, "Unicode") ?? true;
                    var fixedLength = Facet<bool?>(edmType, "FixedLength") ?? false;
                    var length = Facet<int?>(edmType, "MaxLength");
                    var limit = unicode ? 2000 : 4000;
                    if (length == null || length > limit)
                        return TypeUsage.CreateStringTypeUsage(Store(unicode ? "nclob" : "clob"), unicode, false);
                    return TypeUsage.CreateStringTypeUsage(Store((unicode ? "n" : "") + (fixedLength ? "char" : "varchar2")), unicode, fixedLength, length.Value);
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDefaultTypeUsage(Store("date"));
                case PrimitiveTypeKind.Binary:
                    var size = Facet<int?>(edmType, "MaxLength");
                    return size == null || size > 2000 ? TypeUsage.CreateBinaryTypeUsage(Store("blob"), false)
                        : TypeUsage.CreateBinaryTypeUsage(Store("raw"), false, size.Value);
                // DateTimeOffset and Time throw here, whereas ODP.NET's manifest maps them to
                // timestamp with time zone and interval day to second.
                default: throw new NotSupportedException("EDM type " + kind + " has no Oracle store type");
            }
        }

        /// <summary>
        /// In this stub, every information type throws ProviderIncompatibleException. ODP.NET's
        /// manifest instead returns the store schema definition and mapping as XML, which EF reads
        /// to build a model from an existing database.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new ProviderIncompatibleException("The Oracle stand-in gives no " + informationType);
        }

        private static T Facet<T>(TypeUsage type, string name)
        {
            Facet facet;
            return type.Facets.TryGetValue(name, false, out facet) && facet.Value != null && !facet.IsUnbounded ? (T)facet.Value : default(T);
        }

        private static PrimitiveType Edm(PrimitiveTypeKind kind)
        {
            return PrimitiveType.GetEdmPrimitiveType(kind);
        }

        private static TypeUsage Default(PrimitiveTypeKind kind)
        {
            return TypeUsage.CreateDefaultTypeUsage(Edm(kind));
        }

        private PrimitiveType Store(string name)
        {
            return StoreTypeNameToStorePrimitiveType[name];
        }

        private TypeUsage Number(byte precision)
        {
            return TypeUsage.CreateDecimalTypeUsage(Store("number"), precision, 0);
        }
    }
}
