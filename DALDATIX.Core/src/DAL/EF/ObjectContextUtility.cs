using System;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Data.Mapping;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using EFTracingProvider;
using Oracle.DataAccess.Client;

namespace DALDATIX.Core.DAL.EF
{
    public class ObjectContextUtility
    {
        /// <summary>
        /// Takes the namespace after "DALDATIX.Core." and adds a dot, which gives "DAL.EF.". So
        /// FM1MessagesContext resolves to "DAL.EF.FM1.FM1MessagesModel".
        /// </summary>
        private static readonly string ModelNamespacePath = string.Format("{0}.", typeof (ObjectContextUtility).Namespace.Substring("DALDATIX.Core.".Length));

        /// <summary>
        /// Returns null for any type missing from EFModelsNames, and both context factories turn
        /// that into an exception. It is virtual, so a subclass can map extra types.
        /// </summary>
        protected virtual string GetEFModelPath(Type t)
        {
            if (EFModelsNames.ContainsKey(t))
                return ModelNamespacePath + EFModelsNames[t];
            return null;
        }

        /// <summary>
        /// Each context type that the factories can build needs an entry here. The value is the
        /// resource base name relative to ModelNamespacePath, and nested folders are written with
        /// dots.
        /// </summary>
        private static readonly Dictionary<Type, string> EFModelsNames =
            new Dictionary<Type, string>
                {
                    {typeof(DbTransportWebFM2Context), "DbTransportWebFM2Model"},
                    {typeof(FM1.FM1MessagesContext), "FM1.FM1MessagesModel"},
                    {typeof(FM2MessagesContext), "FM2MessagesModel"},
                    {typeof(DBTransportWebContext), "DBTransportWebModel"},
                    {typeof(HandbooksContext), "HandbooksModel"},
                    {typeof(SFMContext), "SFMModel"},
                    {typeof(SLKContext), "SLKModel"},
                    {typeof(ImportContext), "ImportModel"},
                    {typeof(Directory.DirectoryContext), "Directory.DirectoryModel"},
                    {typeof(RegistrationRequest.RegistrationRequestContext), "RegistrationRequest.RegistrationRequestModel"},
                    {typeof(SLC.SLCContext), "SLC.SLCModel"},
                };

        /// <summary>
        /// Loads the three metadata resources only from the assembly of the runtime type of this
        /// utility, so a subclass in another assembly searches that assembly instead. The
        /// connection is returned unopened.
        /// </summary>
        private EntityConnection CreateEntityConnection(DBConnectionContext ctx, string model)
        {
            var metadata = new[]
                               {
                                   string.Format("res://*/{0}.csdl", model),
                                   string.Format("res://*/{0}.ssdl", model),
                                   string.Format("res://*/{0}.msl", model)
                               };
            var wsp = new MetadataWorkspace(metadata, new[] { GetType().Assembly });

            var dbConnection = new OracleConnection(ctx.ConnectionString);
            var connection = new EntityConnection(wsp, dbConnection);
            return connection;
        }

        /// <summary>
        /// T must have a public constructor that takes an EntityConnection, as
        /// RegistrationRequestContext does, otherwise Activator.CreateInstance throws. An
        /// unregistered T throws IndexOutOfRangeException before any connection is built.
        /// </summary>
        public T CreateContext<T>(DBConnectionContext ctx) where T : ObjectContext
        {
            Type type = typeof (T);

            string model = GetEFModelPath(type);
            if (string.IsNullOrEmpty(model))
            {
                throw new IndexOutOfRangeException("Не найдена модель данных");
            }

            EntityConnection connection = CreateEntityConnection(ctx, model);
            return (T) Activator.CreateInstance(type, new object[] {connection});
        }

        /// <summary>
        /// Follows the same lookup as CreateContext. Before the first traced connection is built it
        /// also makes sure the tracing provider is registered.
        /// </summary>
        public T CreateTracedContext<T>(DBConnectionContext ctx) where T : ObjectContext
        {
            Type type = typeof(T);

            string model = GetEFModelPath(type);
            if (string.IsNullOrEmpty(model))
            {
                throw new IndexOutOfRangeException("Не найдена модель данных");
            }
            EnsureTracingProviderRegister();
            EntityConnection connection = CreateTracedEntityConnection(ctx, model);
            return (T)Activator.CreateInstance(type, new object[] { connection });
        }

        /// <summary>
        /// The plain connection is used only for its ConnectionString. The returned connection is a
        /// new one built from the rewritten string with the "EFTracingProvider" wrapper.
        /// </summary>
        private EntityConnection CreateTracedEntityConnection(DBConnectionContext ctx, string model)
        {
            EntityConnection originalConnection = CreateEntityConnection(ctx, model);
            string preparedConnectionString = PrepareConnectionString(originalConnection.ConnectionString, model);
            originalConnection = DBEntityConnectionWrapperUtils.CreateEntityConnectionWithWrappers(preparedConnectionString, new[] { "EFTracingProvider" });
            return originalConnection;
        }

        private static string PrepareConnectionString(string connectionString, string model)
        {
            var preparedConnectionString =
                Regex.Replace(connectionString,
                              @"reader\:\/\/.+?;",
                              string.Join(
                                  "|",
                                  new[]
                                      {
                                          string.Format("res://*/{0}.csdl", model),
                                          string.Format("res://*/{0}.ssdl", model),
                                          string.Format("res://*/{0}.msl", model)
                                      }) +
                              ";");

            return preparedConnectionString;
        }

        /// <summary>
        /// Set only after RegisterProvider returns. If registration throws, the flag stays false
        /// and the next traced context tries again.
        /// </summary>
        private static bool isTracingProviderRegister;

        private static void EnsureTracingProviderRegister()
        {
            if (!isTracingProviderRegister)
            {
                EFTracingProviderConfiguration.RegisterProvider();
                isTracingProviderRegister = true;
            }
        }

        private static class DBEntityConnectionWrapperUtils
        {
            #region Metadata_Memoizer

            /// <summary>
            /// Keyed by the full entity connection string and filled under a lock on itself.
            /// Entries are never removed, so each distinct string parses its metadata once per
            /// process.
            /// </summary>
            private static readonly Dictionary<string, MetadataWorkspace> metadataWorkspaceMemoizer = new Dictionary<string, MetadataWorkspace>();

            #endregion

            /// <summary>
            /// The IsSystemAssembly check compares an assembly's public key token against these
            /// bytes, byte by byte.
            /// </summary>
            private static readonly byte[] systemPublicKeyToken = new byte[] { 176, 63, 95, 127, 17, 213, 10, 58 };
            private static readonly Regex resRegex = new Regex(@"^res://(?<assembly>.*)/(?<resource>.*)$");
            private static string httpContextTypeName = "System.Web.HttpContext, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

            /// <summary>
            /// The wrapperProviders are applied only when the workspace for this connection string
            /// is first built. A later call with the same string reuses the cached workspace
            /// whatever wrappers it passes.
            /// </summary>
            public static EntityConnection CreateEntityConnectionWithWrappers(string entityConnectionString, params string[] wrapperProviders)
            {
                var entityConnectionStringBuilder = new EntityConnectionStringBuilder(entityConnectionString);

                MetadataWorkspace workspaceEntity;

                // Without the lock, two threads could both miss the cache and both call Add, and
                // the second Add would throw on the duplicate key.
                lock (metadataWorkspaceMemoizer)
                {
                    if (!metadataWorkspaceMemoizer.TryGetValue(entityConnectionStringBuilder.ConnectionString, out workspaceEntity))
                    {
                        workspaceEntity = CreateWrappedMetadataWorkspace(entityConnectionStringBuilder.Metadata, wrapperProviders);
                        metadataWorkspaceMemoizer.Add(
                                                      entityConnectionStringBuilder.ConnectionString,
                                                      workspaceEntity);
                    }
                }

                // Uses the inner provider connection string, so the Oracle connection is opened
                // without the EF metadata part.
                var connection = new OracleConnection();
                connection.ConnectionString = entityConnectionStringBuilder.ProviderConnectionString;

                var dbConnectionWrapper = new DbTracingConnection();
                dbConnectionWrapper.WrappedConnection = connection;

                EntityConnection wrappedConnection = new EntityConnection(workspaceEntity, dbConnectionWrapper);

                return wrappedConnection;
            }

            /// <summary>
            /// Loads every CSDL, SSDL and MSL document named in the metadata string, rewrites the
            /// provider in each SSDL document, and then builds the three item collections into a
            /// fresh workspace.
            /// </summary>
            private static MetadataWorkspace CreateWrappedMetadataWorkspace(
                string metadata,
                IEnumerable<string> wrapperProviderNames)
            {
                MetadataWorkspace workspace = new MetadataWorkspace();
                List<XElement> typedCsdl = new List<XElement>();
                List<XElement> typedSsdl = new List<XElement>();
                List<XElement> typedMsl = new List<XElement>();

                ParseMetadata(metadata, typedCsdl, typedSsdl, typedMsl);

                foreach (var item in typedSsdl)
                {
                    foreach (string wrapperProviderName in wrapperProviderNames)
                    {
                        // With one wrapper, a Provider of P and a ProviderManifestToken of X, the
                        // token becomes "P;X" and the Provider becomes "EFTracingProvider". The
                        // prefix is read from typedSsdl[0], not from the current item.
                        item.Attribute("ProviderManifestToken").Value = typedSsdl[0].Attribute("Provider").Value + ";" + item.Attribute("ProviderManifestToken").Value;
                        item.Attribute("Provider").Value = wrapperProviderName;
                    }
                }

                // The MSL collection depends on both the CSDL and SSDL collections, so those two
                // are built first.
                var smia = new EdmItemCollection(typedCsdl.Select(c => c.CreateReader()));
                var ssdl = new StoreItemCollection(typedSsdl.Select(c => c.CreateReader()));
                var msl = new StorageMappingItemCollection(smia, ssdl, typedMsl.Select(c => c.CreateReader()));

                workspace = new MetadataWorkspace();
                workspace.RegisterItemCollection(smia);
                workspace.RegisterItemCollection(ssdl);
                workspace.RegisterItemCollection(msl);

                return workspace;
            }

            private static void ParseMetadata(string metadata, List<XElement> csdl, List<XElement> ssdl, List<XElement> msl)
            {
                // Split the metadata by the pipe character and parse each component.
                var components = metadata.Split(
                    new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim());
                foreach (var component in components)
                {
                    string com = component;
                    if (com.StartsWith("res://", StringComparison.Ordinal))
                    {
                        ParseResources(com, csdl, ssdl, msl);
                    }
                    else if (System.IO.Directory.Exists(com))
                    {
                        ParseDirectory(com, csdl, ssdl, msl);
                    }
                    else if (com.EndsWith(".csdl", StringComparison.OrdinalIgnoreCase))
                    {
                        csdl.Add(XElement.Load(com));
                    }
                    else if (com.EndsWith(".ssdl", StringComparison.OrdinalIgnoreCase))
                    {
                        ssdl.Add(XElement.Load(com));
                    }
                    else if (com.EndsWith(".msl", StringComparison.OrdinalIgnoreCase))
                    {
                        msl.Add(XElement.Load(com));
                    }
                    else
                    {
                        throw new NotSupportedException("Unknown metadata component: " + component);
                    }
                }
            }

            /// <summary>
            /// Reads one resource. It comes from a single named assembly, or from every loaded
            /// assembly when the name is "*", plus whatever the entry assembly references.
            /// </summary>
            private static void ParseResources(string resPath, List<XElement> csdl, List<XElement> ssdl, List<XElement> msl)
            {
                var match = resRegex.Match(resPath);
                if (!match.Success)
                {
                    throw new NotSupportedException("Not supported resource path: " + resPath);
                }

                var assemblyName = match.Groups["assembly"].Value;
                var resourceName = match.Groups["resource"].Value;
                var assemblies = new List<Assembly>();
                if (assemblyName == "*")
                {
                    assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
                }
                else
                {
                    assemblies.Add(Assembly.Load(new AssemblyName(assemblyName)));
                }

                // DomainManager or its EntryAssembly can be null, and then only the first
                // candidate list is searched.
                var domain = AppDomain.CurrentDomain.DomainManager;
                if (domain != null && domain.EntryAssembly != null)
                {
                    foreach (AssemblyName entryRefAsmName in domain.EntryAssembly.GetReferencedAssemblies())
                    {
                        // An entry assembly reference that fails to load is skipped, so one
                        // missing dependency does not stop the search.
                        try
                        {
                            Assembly load = Assembly.Load(entryRefAsmName);
                            if (!assemblies.Contains(load))
                                assemblies.Add(load);
                        }
                        // ReSharper disable once EmptyGeneralCatchClause
                        catch
                        {
                        }
                    }
                }

                // The first matching assembly wins and the method returns after adding one
                // document. A stream whose name has none of the three extensions falls through,
                // and after all assemblies are tried the method ends in InvalidOperationException.
                foreach (Assembly asm in assemblies.Where(asm => !IsEcmaAssembly(asm) && !IsSystemAssembly(asm)))
                {
                    using (Stream resourceStream = asm.GetManifestResourceStream(resourceName))
                    {
                        if (resourceStream == null)
                            continue;
                        if (resourceName.EndsWith(".csdl", StringComparison.OrdinalIgnoreCase))
                        {
                            csdl.Add(XElement.Load(XmlReader.Create(resourceStream)));
                            return;
                        }
                        if (resourceName.EndsWith(".ssdl", StringComparison.OrdinalIgnoreCase))
                        {
                            ssdl.Add(XElement.Load(XmlReader.Create(resourceStream)));
                            return;
                        }
                        if (resourceName.EndsWith(".msl", StringComparison.OrdinalIgnoreCase))
                        {
                            msl.Add(XElement.Load(XmlReader.Create(resourceStream)));
                            return;
                        }
                    }
                }

                throw new InvalidOperationException("Resource " + resPath + " not found.");
            }

            /// <summary>
            /// True only when the public key is exactly 16 bytes long and its ninth byte is 0x04.
            /// Assemblies with no public key return false.
            /// </summary>
            private static bool IsEcmaAssembly(Assembly asm)
            {
                var asmName = asm.GetName();
                var publicKey = asmName.GetPublicKey();
                if (publicKey != null && publicKey.Length == 16 && publicKey[8] == 0x04)
                    return true;
                return false;
            }

            /// <summary>
            /// True only when the eight-byte token equals systemPublicKeyToken exactly. A null
            /// token or one of a different length returns false.
            /// </summary>
            private static bool IsSystemAssembly(Assembly asm)
            {
                var asmName = asm.GetName();
                var publicKeyToken = asmName.GetPublicKeyToken();
                if (publicKeyToken != null && publicKeyToken.Length == systemPublicKeyToken.Length)
                {
                    for (int i = 0; i < systemPublicKeyToken.Length; i++)
                    {
                        if (systemPublicKeyToken[i] != publicKeyToken[i])
                        {
                            return false;
                        }
                    }

                    return true;
                }
                return false;
            }

            /// <summary>
            /// Searches only the top level of the directory and loads files in the order GetFiles
            /// returns them.
            /// </summary>
            private static void ParseDirectory(string directory, List<XElement> csdl, List<XElement> ssdl, List<XElement> msl)
            {
                foreach (string file in System.IO.Directory.GetFiles(directory, "*.csdl"))
                {
                    csdl.Add(XElement.Load(file));
                }

                foreach (string file in System.IO.Directory.GetFiles(directory, "*.ssdl"))
                {
                    ssdl.Add(XElement.Load(file));
                }

                foreach (string file in System.IO.Directory.GetFiles(directory, "*.msl"))
                {
                    msl.Add(XElement.Load(file));
                }
            }
        }

        /// <summary>
        /// The wrapping connection that CreateEntityConnectionWithWrappers puts around the
        /// OracleConnection.
        /// </summary>
        private class DbTracingConnection : EFTracingConnection
        {
            #region Protected Methods

            /// <summary>
            /// Hands back the command created by the wrapped OracleConnection itself rather than
            /// one built by the base class.
            /// </summary>
            protected override System.Data.Common.DbCommand CreateDbCommand()
            {
                return this.WrappedConnection.CreateCommand();
            }

            #endregion
        }
    }

}
