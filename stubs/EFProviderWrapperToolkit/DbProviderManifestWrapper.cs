// Stand-in for EFProviderWrapperToolkit (the provider manifest wrapper), written from the project's callers.
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Data.Metadata.Edm;
using System.Xml;

namespace EFProviderWrapperToolkit
{
    /// <summary>
    /// The manifest of a wrapping provider: that of the wrapped provider.
    /// </summary>
    public class DbProviderManifestWrapper : DbProviderManifest
    {
        public DbProviderManifestWrapper(string wrappedProviderInvariantName, DbProviderManifest wrappedManifest)
        {
            WrappedProviderInvariantName = wrappedProviderInvariantName;
            WrappedManifest = wrappedManifest;
        }

        public string WrappedProviderInvariantName { get; }

        public DbProviderManifest WrappedManifest { get; }

        public override string NamespaceName => WrappedManifest.NamespaceName;

        public override ReadOnlyCollection<PrimitiveType> GetStoreTypes() => WrappedManifest.GetStoreTypes();

        public override ReadOnlyCollection<EdmFunction> GetStoreFunctions() => WrappedManifest.GetStoreFunctions();

        public override ReadOnlyCollection<FacetDescription> GetFacetDescriptions(EdmType edmType) => WrappedManifest.GetFacetDescriptions(edmType);

        public override TypeUsage GetEdmType(TypeUsage storeType) => WrappedManifest.GetEdmType(storeType);

        public override TypeUsage GetStoreType(TypeUsage edmType) => WrappedManifest.GetStoreType(edmType);

        protected override XmlReader GetDbInformation(string informationType) => WrappedManifest.GetInformation(informationType);

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter) => WrappedManifest.SupportsEscapingLikeArgument(out escapeCharacter);

        public override string EscapeLikeArgument(string argument) => WrappedManifest.EscapeLikeArgument(argument);
    }
}
