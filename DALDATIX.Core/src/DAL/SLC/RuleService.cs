/*
 * Reads and writes SLK validation rules and message-version metadata through an Entity Framework
 * context. Every database operation runs inside DBServiceUtility.DBInvoke, passing the
 * connection's SyncObj and the service locator; each lambda writes its result into a local that
 * the method returns afterwards. Version GUIDs are turned into uppercase strings to match the
 * stored VERSIONCODE values. The fields of each message version are loaded once into a static
 * cache that all instances share, and the rule getters look up each rule's field by
 * DOCUMENT_FIELD_ID in that cache. Shared Fill helpers turn the rows into typed rule models, and
 * SaveRule and RemoveRule keep an SLK_RULE row together with its typed sub-row.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.DAL.EF.SLC;

namespace DALDATIX.Core.DAL.SLC
{
    /// <summary>
    /// The class that manage the rule objects / Класс для управления SLK правилами
    /// </summary>
    public class RuleService
    {
        //Our current thinking is that the metadata for a particular document is static and not dependent on user input.

        private static Dictionary<string, Dictionary<string, DocumentField>> fields = new Dictionary<string, Dictionary<string, DocumentField>>();
        /// <summary>
        /// Its SyncObj is handed to every DBInvoke call in this class.
        /// </summary>
        private readonly DBConnectionContext connectionContext;
        /// <summary>
        /// Passed to every DBInvoke call, together with the sync object, to obtain the SLCContext.
        /// </summary>
        private readonly IServiceLocator serviceLocator;
        /// <summary>
        /// Its Language decides whether Kazakh names are used for message names and whether the
        /// Kazakh sort order is used for fields.
        /// </summary>
        private readonly EnvironmentService envService;

        /// <summary>
        /// Only stores the three dependencies; none of them is checked for null here.
        /// </summary>
        public RuleService(IServiceLocator serviceLocator, DBConnectionContext connectionContext, EnvironmentService envService)
        {
            this.serviceLocator = serviceLocator;
            this.connectionContext = connectionContext;
            this.envService = envService;
        }

        /// <summary>
        /// Maps a version GUID to its integer version number. FM1 versions are read from
        /// FM1_REVISION; every other type is read from MESSAGES_VERSIONS, filtered by both type and
        /// code. Returns -1 when no row matches, and SingleOrDefault throws if more than one row
        /// matches.
        /// </summary>
        public int GetMessageVersion(MessageType messageType, Guid versionCode)
        {
            int? res = null;
            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                {
                    // The "D" format is the hyphenated 36-character form, uppercased, so that a
                    // GUID printed as a1b2… is compared as A1B2….
                    string version = versionCode.ToString("D").ToUpper();
                    if (messageType == MessageType.FM1)
                    {
                        // The cast to int? makes an empty result come back as null rather than 0,
                        // so a missing revision can be told apart from version 0 and becomes -1 at
                        // the end.
                        res = ctx.FM1_REVISION
                            .Where(r => r.FM1_REVISION_GUID == version)
                            .Select(r => (int?)r.FM1_VERSION)
                            .SingleOrDefault();
                    }
                    else
                    {
                        // The enum is cast to decimal to compare with MESS_TYPE, and the (int?)
                        // projection again keeps "not found" distinct from 0.
                        res = ctx.MESSAGES_VERSIONS
                            .Where(v => v.MESS_TYPE == (decimal)messageType && v.VERSIONCODE == version)
                            .Select(v => (int?)v.VERSIONID)
                            .SingleOrDefault();
                    }
                });
            // -1 is the "unknown version" result; callers must check for it rather than expect an
            // exception.
            return res ?? -1;
        }

        /// <summary>
        /// Does the reverse of GetMessageVersion: it looks up the stored code for an integer
        /// version, using the same split between FM1_REVISION and MESSAGES_VERSIONS.
        /// </summary>
        public Guid GetMessageVersionCode(MessageType messageType, int version)
        {
            string versionCode = null;

            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                {
                    if (messageType == MessageType.FM1)
                    {
                        versionCode = ctx.FM1_REVISION            
                            .Where(r => r.FM1_VERSION == version)
                            .Select(r => r.FM1_REVISION_GUID)
                            .SingleOrDefault();
                    }
                    else
                    {
                        versionCode = ctx.MESSAGES_VERSIONS
                            .Where(v => v.MESS_TYPE == (decimal)messageType && v.VERSIONID == version)
                            .Select(v => v.VERSIONCODE)
                            .SingleOrDefault();
                    }
                });
            // A missing or empty code gives Guid.Empty, while a stored code that is not a valid
            // GUID makes Guid.Parse throw a FormatException.
            return !string.IsNullOrEmpty(versionCode) ? Guid.Parse(versionCode) : Guid.Empty;
        }

        /// <summary>
        /// Returns the versions of the requested message types, with localized names. A null array
        /// throws and an empty array returns an empty list without touching the database. Repeating
        /// a type in the array does not repeat rows, because the types are only used in Contains
        /// tests.
        /// </summary>
        public List<MessageVersion> GetMessageVersions(params MessageType[] messageTypes)
        {
            if (messageTypes == null)
                throw new ArgumentNullException("messageTypes");

            if (messageTypes.Length == 0)
                return new List<MessageVersion>();

            // The language is read once, outside the query, and then used for every row.
            var isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);
            // FM1 is split off because its versions live in FM1_REVISION rather than
            // MESSAGES_VERSIONS.
            bool hasFM1 = messageTypes.Contains(MessageType.FM1);
            // The remaining types are converted to decimal so that the Contains test below
            // compares directly with the decimal MESS_TYPE column.
            List<decimal> withoutFM1 = hasFM1
                                           ? messageTypes.Where(x => x != MessageType.FM1)
                                                         .Select(x => (decimal) x)
                                                         .ToList()
                                           : messageTypes.Select(x => (decimal) x).ToList();
            List<MessageVersion> result = null;
            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                    {
                        // Stays null when FM1 was not requested, which tells the final step to
                        // return only the other versions.
                        List<MessageVersion> fm1Versions = null;
                        // Pairs every FM1 revision with the MESSAGES_TYPES row whose MESS_TYPE is
                        // 1, which supplies both name columns. The MessageVersion object is partly
                        // filled inside the query and finished in memory after ToList.
                        if(hasFM1)
                            fm1Versions = ctx.FM1_REVISION
                                            .Select(rev => new
                                                               {
                                                                   rev,
                                                                   mt = ctx.MESSAGES_TYPES.FirstOrDefault(t => t.MESS_TYPE == 1)
                                                               })
                                            .Select(x => new
                                                             {
                                                                 Object = new MessageVersion
                                                                              {
                                                                                  StartDate = x.rev.START_DATE,
                                                                                  EndDate = x.rev.END_DATE,
                                                                                  Version = (int)x.rev.FM1_VERSION,
                                                                                  FM1RevisionID = (int?) x.rev.FM1_REVISION_ID
                                                                              },
                                                                 x.rev.FM1_REVISION_GUID,
                                                                 x.mt.MESS_NAME,
                                                                 x.mt.MESS_NAME_KZ
                                                             })
                                            .ToList()
                                            .ConvertAll(x=>
                                                            {
                                                                // These assignments run after materialization
                                                                // because Guid.Parse and the language choice are
                                                                // plain .NET code, not part of the database query.
                                                                x.Object.MessageType = MessageType.FM1;
                                                                // Throws a FormatException if a stored revision GUID
                                                                // is malformed, which aborts the whole call.
                                                                x.Object.VersionCode = Guid.Parse(x.FM1_REVISION_GUID);
                                                                // Uses the Kazakh name when the environment language
                                                                // is Kazakh, and MESS_NAME otherwise; a null Kazakh
                                                                // name is passed through unchanged.
                                                                x.Object.MessageName = isKazakhLanguage ? x.MESS_NAME_KZ : x.MESS_NAME;
                                                                return x.Object;
                                                            });
                        
                        // Inner-joins versions to their type rows on MESS_TYPE, so a version
                        // without a matching type row is dropped. If FM1 was the only type
                        // requested, the Contains test over an empty list matches nothing and this
                        // list is empty.
                        List<MessageVersion> otherSLKVersions =
                            ctx.MESSAGES_VERSIONS
                                .Where(v => withoutFM1.Contains(v.MESS_TYPE))
                                .Join(
                                    ctx.MESSAGES_TYPES,
                                    v => v.MESS_TYPE,
                                    mt => mt.MESS_TYPE,
                                    (v, mt) => new
                                                   {
                                                       Object = new MessageVersion
                                                                    {
                                                                        MessageType = (MessageType) (int) v.MESS_TYPE,
                                                                        StartDate = v.BEGINDATE,
                                                                        EndDate = v.ENDDATE,
                                                                        Version = (int) v.VERSIONID
                                                                    },
                                                       v.VERSIONCODE,
                                                       mt.MESS_NAME,
                                                       mt.MESS_NAME_KZ
                                                   }
                                )
                                .ToList()
                                .ConvertAll(x =>
                                            {
                                                // The version code and name are set in memory, for
                                                // the same reason as in the FM1 branch.
                                                x.Object.VersionCode = Guid.Parse(x.VERSIONCODE);
                                                x.Object.MessageName = isKazakhLanguage ? x.MESS_NAME_KZ : x.MESS_NAME;
                                                return x.Object;
                                            })
                            ;

                        // FM1 versions come first, followed by the other types in query order; no
                        // further sorting is applied.
                        result = fm1Versions == null ? otherSLKVersions : fm1Versions.Concat(otherSLKVersions).ToList();
                    });

            return result;
        }

        /// <summary>
        /// Returns the XML schema from storage for the specified message and version
        /// </summary>
        /// <param name="versionCode">The code of the message version.</param>
        public System.Xml.Schema.XmlSchema GetXmlSchema(Guid versionCode)
        {
            // Stays null when the stored schema column is null, so callers get null rather than an
            // empty schema.
            System.Xml.Schema.XmlSchema schema = null;
            // The plain ToString() is also the hyphenated form, uppercased to match VERSIONCODE.
            string version = versionCode.ToString().ToUpper();
            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                {
                    // Selects by version code alone, without the message type. Single throws when
                    // no row has this code, and also when several rows do.
                    byte[] schemaBytes = ctx.MESSAGES_VERSIONS
                        .Where(v => v.VERSIONCODE == version)
                        .Select(v => v.XML_SCHEMA)
                        .Single();

                    // A row whose XML_SCHEMA is null ends with the null result.
                    if (schemaBytes != null)
                    {
                        // DTDs are rejected and no external resource is resolved while the stored
                        // bytes are read.
                        var settings = new System.Xml.XmlReaderSettings
                        {
                            DtdProcessing = System.Xml.DtdProcessing.Prohibit,
                            XmlResolver = null
                        };
                        // The schema is read straight from the stored bytes; the reader is
                        // disposed once reading finishes.
                        using (var reader = System.Xml.XmlReader.Create(new System.IO.MemoryStream(schemaBytes), settings))
                        {
                            // With a null validation handler, XmlSchema.Read throws on an invalid
                            // schema instead of reporting it, so malformed stored schemas surface
                            // as exceptions.
                            schema = System.Xml.Schema.XmlSchema.Read(reader, null);
                        }
                    }
                });

            return schema;
        }

        /// <summary>
        /// The projection target for the compiled field queries. It holds raw column values so that
        /// enum parsing, GUID parsing and bool conversion can run in memory in GetDocumentFields.
        /// </summary>
        private class _DocumentField
        {
            /// <summary>
            /// Holds a DocumentField that carries only the parent field's ID; GetDocumentFields
            /// later replaces it with the real cached parent object or with null.
            /// </summary>
            public DocumentField Context;
            /// <summary>
            /// Nullable because DATACODE may be empty; it is copied to the model unchanged.
            /// </summary>
            public Int64? DataCode;
            /// <summary>
            /// The name of a DataType member; it is parsed with Enum.Parse later and throws if it
            /// matches none.
            /// </summary>
            public string DataType;
            public string DefaultValue;
            public string ID;
            public string Name;
            public string NameKz;
            public string XPath;
            /// <summary>
            /// The first sort key of both compiled queries.
            /// </summary>
            public Int64 Priority;
            /// <summary>
            /// A numeric flag turned into a bool later, where any nonzero value counts as true.
            /// </summary>
            public Int16 XUseExtraCode;
            /// <summary>
            /// Parsed with Guid.Parse into MessageVersionCode when the field is built.
            /// </summary>
            public string VersionCode;
        }

        /// <summary>
        /// Compiled once and stored in a static field, so the translation to SQL is reused on every
        /// call. Returns the fields of one version ordered by PRIORITY and then by NAME.
        /// </summary>
        private static Func<SLCContext, string, IQueryable<_DocumentField>> GetDocumentFieldsQuery = CompiledQuery.Compile(
            (SLCContext ctx, string version) => ctx.DOCUMENT_FIELD
                .Where(f => f.VERSIONCODE == version)
                .OrderBy(f => f.PRIORITY)
                .ThenBy(f => f.NAME)
                .Select(f => new _DocumentField
                {
                    Context = new DocumentField { ID = f.CONTEXT },
                    DataCode = (long?)f.DATACODE,
                    DataType = f.DATA_TYPE,
                    DefaultValue = f.DEFAULT_VALUE,
                    ID = f.ID,
                    Name = f.NAME,
                    NameKz = f.NAME_KZ,
                    XPath = f.XPATH,
                    Priority = (long)f.PRIORITY,
                    XUseExtraCode = f.XUSE_EXTRACODE,
                    VersionCode = f.VERSIONCODE
                })
            );

        /// <summary>
        /// Identical to the other compiled query except that ties on PRIORITY are broken by
        /// NAME_KZ; it is used when the environment language is Kazakh.
        /// </summary>
        private static Func<SLCContext, string, IQueryable<_DocumentField>> GetDocumentFieldsQueryKz = CompiledQuery.Compile(
            (SLCContext ctx, string version) => ctx.DOCUMENT_FIELD
                .Where(f => f.VERSIONCODE == version)
                .OrderBy(f => f.PRIORITY)
                .ThenBy(f => f.NAME_KZ)
                .Select(f => new _DocumentField
                {
                    Context = new DocumentField { ID = f.CONTEXT },
                    DataCode = (long?)f.DATACODE,
                    DataType = f.DATA_TYPE,
                    DefaultValue = f.DEFAULT_VALUE,
                    ID = f.ID,
                    Name = f.NAME,
                    NameKz = f.NAME_KZ,
                    XPath = f.XPATH,
                    Priority = (long)f.PRIORITY,
                    XUseExtraCode = f.XUSE_EXTRACODE,
                    VersionCode = f.VERSIONCODE
                })
            );

        /// <summary>
        /// Returns the fields that can occur in the SLK document
        /// </summary>
        private static Dictionary<string, DocumentField> GetDocumentFields(SLCContext ctx, string version, EnvironmentService envService)
        {
            // The cache key is the version string alone. The first caller for a version therefore
            // decides which of the two queries runs, and every later call returns the same
            // dictionary whatever its language. Every caller in this class reaches this code only
            // from inside a DBInvoke lambda.
            if (!fields.ContainsKey(version))
            {
                IQueryable<_DocumentField> query;
                // Chooses the query only to get the tie-break order that matches the current
                // language.
                if (LocalizationService.Instance.IsKazakhLanguage(envService.Language))
                {
                    query = GetDocumentFieldsQueryKz(ctx, version);
                }
                else
                {
                    query = GetDocumentFieldsQuery(ctx, version);
                }
                // Builds an ID-to-field map. A duplicate ID makes ToDictionary throw, an unknown
                // DATA_TYPE makes Enum.Parse throw, and a malformed VERSIONCODE makes Guid.Parse
                // throw. XUseExtraCode becomes true for any nonzero value, so 2 gives true and 0
                // gives false.
                Dictionary<string, DocumentField> kldPathToField = query.ToDictionary(
                    f => f.ID,
                    f => new DocumentField
                    {
                        Context = f.Context,
                        DataCode = f.DataCode,
                        DataType = (DataType)Enum.Parse(typeof(DataType), f.DataType),
                        DefaultValue = f.DefaultValue,
                        ID = f.ID,
                        MessageVersionCode = Guid.Parse(f.VersionCode),
                        Name = f.Name,
                        NameKz = f.NameKz,
                        XPath = f.XPath,
                        Priority = f.Priority,
                        XUseExtraCode = (f.XUseExtraCode != 0)
                    });

                // A second pass is needed because a field's parent can only be looked up once
                // every field of the version is already in the map. It links each field to its
                // parent object, forming the context tree.
                foreach (DocumentField field in kldPathToField.Values)
                {
                    // A field with a null or empty CONTEXT has no parent, so the placeholder
                    // object is dropped.
                    if (string.IsNullOrEmpty(field.Context.ID))
                    {
                        field.Context = null;
                    }
                    else
                    {
                        // If the parent ID is not a field of the same version, the lookup throws a
                        // KeyNotFoundException.
                        field.Context = kldPathToField[field.Context.ID];
                    }
                }
                // The map is cached only after it is fully built and linked. A failure leaves the
                // version uncached, so the next call tries again.
                fields[version] = kldPathToField;
            }
            // Returns the shared cached objects themselves, not copies.
            return fields[version];
        }

        /// <summary>
        /// Returns the requirement rules for the specified message and version / Возвращает правила обязательности для указанного сообщения и версии
        /// </summary>
        public List<RequirementRule> GetRequirementRules(Guid versionCode)
        {
            // Remains null only if the lambda never assigns it.
            List<RequirementRule> requirements = null;
            //Forcing to upper string, because backend accepts query only in upper register.
            string version = versionCode.ToString().ToUpper();
            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                {
                    // This local shadows the static cache of the same name and holds only this
                    // version's map.
                    var fields = RuleService.GetDocumentFields(ctx, version, envService);

                    // Joins every rule to its message version and keeps the rules of this version,
                    // projecting the requirement sub-row. A rule with an empty DOCUMENT_FIELD_ID
                    // gets a new DocumentField() instead of a cached one, and the final Where
                    // drops every rule whose field ID is null. A DOCUMENT_FIELD_ID missing from
                    // the cache throws a KeyNotFoundException.
                    requirements =
                        ctx.SLK_RULE.Include("SLK_RULE_REQUIREMENT")
                        .Join(
                            ctx.MESSAGES_VERSIONS,
                            r => r.VERSIONCODE,
                            mv => mv.VERSIONCODE,
                            (r, mv) => new { mv, rr = r.SLK_RULE_REQUIREMENT }
                        )
                        .Where(t => t.mv.VERSIONCODE == version)
                        .Select(t => new
                        {
                            Requirement = t.rr,
                            MessagesVersion = t.mv
                        })
                        .ToList()
                        .ConvertAll(x =>
                            (RequirementRule) FillRequirementRule(
                                string.IsNullOrEmpty(x.Requirement.SLK_RULE.DOCUMENT_FIELD_ID) ? new DocumentField() : fields[x.Requirement.SLK_RULE.DOCUMENT_FIELD_ID],
                                x.MessagesVersion, x.Requirement.SLK_RULE, x.Requirement)
                        )
                        .Where(r => r.DocumentField.ID != null)
                        .ToList()
                    ;

                });

            // The returned rules refer to the shared cached DocumentField objects.
            return requirements;
        }

        /// <summary>
        /// Returns the data format rules for the specified message and version / Возвращает правила форматов для указанного сообщения и версии
        /// </summary>
        public List<DataFormatRule> GetDataFormatRules(Guid versionCode)
        {
            // Built the same way as the requirement rules, but reading the data-format sub-row.
            List<DataFormatRule> formats = null;
            string version = versionCode.ToString().ToUpper();
            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                {
                    // The cached field map lets each rule be linked to its field by ID.
                    var fields = RuleService.GetDocumentFields(ctx, version, envService);

                    // Rules with an empty DOCUMENT_FIELD_ID get a new DocumentField() and are then
                    // removed by the null-ID filter. FillDataFormatRule does the enum and length
                    // conversions for each row.
                    formats = ctx.SLK_RULE.Include("SLK_RULE_DATAFORMAT")
                        .Join(
                            ctx.MESSAGES_VERSIONS,
                            r => r.VERSIONCODE,
                            mv => mv.VERSIONCODE,
                            (r, mv) => new {mv, df = r.SLK_RULE_DATAFORMAT}
                        )
                        .Where(t => t.mv.VERSIONCODE == version)
                        .Select(t => new
                                         {
                                             DF = t.df,
                                             MessagesVersion = t.mv
                                         })
                        .ToList()
                        .ConvertAll(x => 
                            (DataFormatRule) FillDataFormatRule(
                                string.IsNullOrEmpty(x.DF.SLK_RULE.DOCUMENT_FIELD_ID) ? new DocumentField() : fields[x.DF.SLK_RULE.DOCUMENT_FIELD_ID],
                                x.MessagesVersion, x.DF.SLK_RULE, x.DF)
                        )
                        .Where(f => f.DocumentField.ID != null)
                        .ToList()
                    ;
                });

            return formats;
        }

        /// <summary>
        /// Returns the numeric value rules for the specified message and version / Возвращает правила числовых значений для указанного сообщения и версии
        /// </summary>
        public List<NumericValueRule> GetNumericValueRules(Guid versionCode)
        {
            // Follows the same pattern, reading the numeric-value sub-row.
            List<NumericValueRule> nums = null;
            string version = versionCode.ToString().ToUpper();
            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                {
                    // The cached field map for this version.
                    var fields = RuleService.GetDocumentFields(ctx, version, envService);

                    // Each row goes through FillNumericValueRule, whose Enum.Parse of OPERATOR
                    // throws for a value that is no ComparisonOperator name. Rules without a field
                    // are filtered out by the null-ID check at the end.
                    nums = ctx.SLK_RULE.Include("SLK_RULE_NUMERICVALUE")
                        .Join(
                            ctx.MESSAGES_VERSIONS,
                            r => r.VERSIONCODE,
                            mv => mv.VERSIONCODE,
                            (r, mv) => new
                                           {
                                               mv,
                                               nv= r.SLK_RULE_NUMERICVALUE
                                           }
                        )
                        .Where(t => t.mv.VERSIONCODE == version)
                        .Select(t => new
                        {
                            NumericValue = t.nv ,
                            MessagesVersion = t.mv
                        })
                        .ToList()
                        .ConvertAll(x =>
                            (NumericValueRule) this
                                .FillNumericValueRule(
                                        string.IsNullOrEmpty(x.NumericValue.SLK_RULE.DOCUMENT_FIELD_ID) ? new DocumentField() : fields[x.NumericValue.SLK_RULE.DOCUMENT_FIELD_ID],
                                        x.MessagesVersion,
                                        x.NumericValue.SLK_RULE,
                                        x.NumericValue
                                    )
                        )
                        .Where(n => n.DocumentField.ID != null)
                        .ToList()
                    ;
                });

            return nums;
        }

        /// <summary>
        /// Returns the ComparisonRules for the specified message and version / Возвращает правила сравнения для указанного сообщения и версии
        /// </summary>
        public List<CompareValueRule> GetCompareValueRules(Guid versionCode)
        {
            // Follows the same pattern, reading the derived-value sub-row.
            List<CompareValueRule> vals = null;

            string version = versionCode.ToString().ToUpper();
            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                {
                    // The whole map is also passed to FillDerivedValueRule so that it can resolve
                    // the sample field.
                    var fields = RuleService.GetDocumentFields(ctx, version, envService);

                    // Unlike the requirement, format and numeric getters, this query has no
                    // null-ID filter, so a rule with an empty DOCUMENT_FIELD_ID is returned with a
                    // new DocumentField(). Rows whose operator is SE come back as AssignValueRule
                    // instances inside this list.
                    vals = ctx.SLK_RULE.Include("SLK_RULE_DERIVEDVALUE")
                        .Join(
                            ctx.MESSAGES_VERSIONS,
                            r => r.VERSIONCODE,
                            mv => mv.VERSIONCODE,
                            (r, mv) => new
                                           {
                                               mv,
                                               dv = r.SLK_RULE_DERIVEDVALUE
                                           }
                        )
                        .Where(t => t.mv.VERSIONCODE == version)
                        .Select(t => new
                                         {
                                             DV = t.dv,
                                             MessagesVersion = t.mv
                                         })
                        .ToList()
                        .ConvertAll(x => 
                            (CompareValueRule) FillDerivedValueRule(
                                string.IsNullOrEmpty(x.DV.SLK_RULE.DOCUMENT_FIELD_ID) ? new DocumentField() : fields[x.DV.SLK_RULE.DOCUMENT_FIELD_ID],
                                x.MessagesVersion, x.DV.SLK_RULE, x.DV, fields)
                        );
                });
            return vals;
            
        }

        /// <summary>
        /// Returns the directory value rules for the specified message and version / Возвращает правила значений справочника для указанного сообщения и версии
        /// </summary>
        public List<DirectoryValueRule> GetDirectoryValueRules(Guid versionCode)
        {
            // Follows the same pattern, reading the directory-value sub-row.
            List<DirectoryValueRule> vals = null;
            string version = versionCode.ToString().ToUpper();
            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                {
                    // The map is used both for the rule's own field and, in
                    // FillDirectoryValueRule, for its parent field.
                    var fields = RuleService.GetDocumentFields(ctx, version, envService);
                    
                    // There is no null-ID filter here either, so rules without a field are kept
                    // with a new DocumentField().
                    vals = ctx.SLK_RULE.Include("SLK_RULE_DIRECTORYVALUE")
                        .Join(
                            ctx.MESSAGES_VERSIONS,
                            r => r.VERSIONCODE,
                            mv => mv.VERSIONCODE,
                            (r, mv) => new
                                           {
                                               mv,
                                               dv = r.SLK_RULE_DIRECTORYVALUE
                                           }
                        )
                        .Where(t => t.mv.VERSIONCODE == version)
                        .Select(t => new
                                         {
                                             DV = t.dv,
                                             MessagesVersion = t.mv
                                         })
                        .ToList()
                        .ConvertAll(x =>
                                    (DirectoryValueRule) this
                                        .FillDirectoryValueRule(
                                                string.IsNullOrEmpty(x.DV.SLK_RULE.DOCUMENT_FIELD_ID) ? new DocumentField() : fields[x.DV.SLK_RULE.DOCUMENT_FIELD_ID],
                                                x.MessagesVersion, 
                                                x.DV.SLK_RULE, 
                                                x.DV,
                                                fields
                                            )
                        );
                });
            return vals;
        }

        /// <summary>
        /// Returns the boolean value rules for the specified message and version / Возвращает правила логических значений для указанного сообщения и версии
        /// </summary>
        public List<BooleanValueRule> GetBooleanValueRules(Guid versionCode)
        {
            // Follows the same pattern, reading the boolean-value sub-row.
            List<BooleanValueRule> rules = null;
            string version = versionCode.ToString().ToUpper();
            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                {
                    // The cached field map for this version.
                    var fields = RuleService.GetDocumentFields(ctx, version, envService);

                    // Each row is built by FillBooleanValueRule. As with the compare and directory
                    // getters, rules without a field are not filtered out.
                    rules = ctx.SLK_RULE.Include("SLK_RULE_BOOLEANVALUE")
                        .Join(
                            ctx.MESSAGES_VERSIONS,
                            rule => rule.VERSIONCODE,
                            mv => mv.VERSIONCODE,
                            (rule, mv) => new
                                              {
                                                  mv,
                                                  bv = rule.SLK_RULE_BOOLEANVALUE
                                              }
                        )
                        .Where(t => t.mv.VERSIONCODE == version)
                        .Select(t => new
                                         {
                                             BV = t.bv,
                                             MessagesVersion = t.mv
                                         })
                        .ToList()
                        .ConvertAll(x => (BooleanValueRule) FillBooleanValueRule(
                            string.IsNullOrEmpty(x.BV.SLK_RULE.DOCUMENT_FIELD_ID) ? new DocumentField() : fields[x.BV.SLK_RULE.DOCUMENT_FIELD_ID],
                            x.MessagesVersion, x.BV.SLK_RULE, x.BV));
                    });

            return rules;
        }

        /// <summary>
        /// Returns every field of a version from the static cache, loading the cache first if
        /// needed.
        /// </summary>
        public List<DocumentField> GetFields(Guid versionCode)
        {
            // Remains null only if the lambda does not run.
            List<DocumentField> fields = null;

            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                    {
                        // The list is new, but its elements are the shared cached objects, so
                        // changing one changes the field seen by every later caller of any getter
                        // in this class.
                        fields = RuleService.GetDocumentFields(ctx, versionCode.ToString().ToUpper(), envService).Values.ToList();
                    });

            return fields;
        }

        /// <summary>
        /// Compiles a logical predicate expression to a method.
        /// </summary>
        /// <param name="predicateExpression">The expression of the predicate.</param>
        /// <param name="doc">The document model.</param>
        /// <returns>A .NET method that returns <code>true</code> if the specified document model satisfies the logical predicate.</returns>
        public static LogicalExpressionFunction CompilePredicateExpression(string predicateExpression, IDocumentSLCAdaptor doc)
        {
            // The same object serves as the lexer's error listener and as the parser's error
            // handler, so lexing errors and parsing errors go through one strategy.
            PredicateCompileExceptionErrorStrategy errorStrategy = new PredicateCompileExceptionErrorStrategy();

            // Builds the ANTLR pipeline: characters go to the lexer, the lexer's tokens are
            // buffered in the token stream, and the parser reads that stream.
            Antlr4.Runtime.AntlrInputStream ais = new Antlr4.Runtime.AntlrInputStream(predicateExpression);
            PredicateExpressionGrammarLexer pegl = new PredicateExpressionGrammarLexer(ais);
            pegl.AddErrorListener(errorStrategy);
            Antlr4.Runtime.CommonTokenStream cts = new Antlr4.Runtime.CommonTokenStream(pegl);
            // The parser receives the document adaptor, so the function it produces is tied to
            // that document.
            PredicateExpressionGrammarParser pegp = new PredicateExpressionGrammarParser(cts, doc);
            pegp.ErrorHandler = errorStrategy;
            // parse() parses the whole expression; the compiled function is read from the result
            // field of the returned context.
            PredicateExpressionGrammarParser.ParseContext pec = pegp.parse();
            LogicalExpressionFunction result = pec.result;
            
            return result;
        }

     
        /// <summary>
        /// Loads every rule attached to one field in the field's own message version, with all six
        /// sub-tables loaded eagerly. Each rule is converted by the first sub-row that is present.
        /// </summary>
        public List<Rule> GetRules(DocumentField field)
        {
            List<Rule> result = null;

            // Both the version and the field ID are taken from the field passed in, and the
            // result's DocumentField is that same object rather than the cached one.
            string version = field.MessageVersionCode.ToString().ToUpper();

            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                {
                    // Needed only because FillDerivedValueRule and FillDirectoryValueRule resolve
                    // other fields by ID.
                    var fields = GetDocumentFields(ctx, version, envService);

                    result = ctx.SLK_RULE
                        .Include("SLK_RULE_DATAFORMAT")
                        .Include("SLK_RULE_DERIVEDVALUE")
                        .Include("SLK_RULE_DIRECTORYVALUE")
                        .Include("SLK_RULE_NUMERICVALUE")
                        .Include("SLK_RULE_REQUIREMENT")
                        .Include("SLK_RULE_BOOLEANVALUE")
                        .Join(
                            ctx.MESSAGES_VERSIONS,
                            r => r.VERSIONCODE,
                            mv => mv.VERSIONCODE,
                            (r, mv) => new
                                           {
                                               RULE = r,
                                               MESSAGES_VERSIONS = mv
                                           }
                        )
                        .Where(t => t.MESSAGES_VERSIONS.VERSIONCODE == version && t.RULE.DOCUMENT_FIELD_ID == field.ID)
                        .Select(x => new
                            {
                                RULE = x.RULE,
                                MESSAGES_VERSIONS = x.MESSAGES_VERSIONS
                            }
                        )
                        .ToList()
                        .ConvertAll(x =>
                                        {
                                            // The checks run in a fixed order (data format,
                                            // derived value, directory value, numeric value,
                                            // requirement, boolean). A rule with more than one
                                            // sub-row is typed by the first one found.
                                            if (x.RULE.SLK_RULE_DATAFORMAT != null)
                                            {
                                                return FillDataFormatRule(field, x.MESSAGES_VERSIONS, x.RULE, x.RULE.SLK_RULE_DATAFORMAT);
                                            }
                                            if (x.RULE.SLK_RULE_DERIVEDVALUE != null)
                                            {
                                                return FillDerivedValueRule(field, x.MESSAGES_VERSIONS, x.RULE, x.RULE.SLK_RULE_DERIVEDVALUE, fields);
                                            }
                                            if (x.RULE.SLK_RULE_DIRECTORYVALUE != null)
                                            {
                                                return FillDirectoryValueRule(field, x.MESSAGES_VERSIONS, x.RULE, x.RULE.SLK_RULE_DIRECTORYVALUE, fields);
                                            }
                                            if (x.RULE.SLK_RULE_NUMERICVALUE != null)
                                            {
                                                return FillNumericValueRule(field, x.MESSAGES_VERSIONS, x.RULE, x.RULE.SLK_RULE_NUMERICVALUE);
                                            }
                                            if (x.RULE.SLK_RULE_REQUIREMENT != null)
                                            {
                                                return FillRequirementRule(field, x.MESSAGES_VERSIONS, x.RULE, x.RULE.SLK_RULE_REQUIREMENT);
                                            }
                                            if (x.RULE.SLK_RULE_BOOLEANVALUE != null)
                                            {
                                                return FillBooleanValueRule(field, x.MESSAGES_VERSIONS, x.RULE, x.RULE.SLK_RULE_BOOLEANVALUE);
                                            }
                                            // A rule with no sub-row at all becomes a null entry
                                            // in the list, so callers must allow for nulls.
                                            return null;

                                        });
                });
            return result;
        }

        /// <summary>
        /// Inserts or updates one rule and its typed sub-row, then writes the database ID back into
        /// the model.
        /// </summary>
        public void SaveRule(Rule rule)
        {
            if (rule == null)
                throw new ArgumentNullException("rule");

            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                    {
                        SLK_RULE slkRule = null;

                        // An ID above zero means update; zero or a negative ID means insert.
                        if (rule.ID > 0)
                        {
                            // The existing rule is loaded with all sub-rows so that each ToDB call
                            // below receives whatever row exists.
                            slkRule = ctx.SLK_RULE
                                        .Include("SLK_RULE_DATAFORMAT")
                                        .Include("SLK_RULE_DERIVEDVALUE")
                                        .Include("SLK_RULE_DIRECTORYVALUE")
                                        .Include("SLK_RULE_NUMERICVALUE")
                                        .Include("SLK_RULE_REQUIREMENT")
                                        .Include("SLK_RULE_BOOLEANVALUE")
                                        .FirstOrDefault(r => r.ID == rule.ID);
                            // Updating a rule that is not in the database throws
                            // ArgumentOutOfRangeException instead of inserting it.
                            if(slkRule ==null)
                                throw new ArgumentOutOfRangeException("rule.ID");
                        }
                        else
                        {
                            // New rows are added to the context before they are filled in; nothing
                            // reaches the database until SaveChanges.
                            slkRule = new SLK_RULE();
                            ctx.SLK_RULE.AddObject(slkRule);

                            // These type tests are independent ifs, so a model type that derives
                            // from one of these classes also gets that class's sub-row. An
                            // AssignValueRule, for example, is a CompareValueRule and gets a
                            // derived-value row. Each new sub-row is linked back to its rule
                            // before it is added.
                            if (rule is BooleanValueRule)
                            {
                                slkRule.SLK_RULE_BOOLEANVALUE = new SLK_RULE_BOOLEANVALUE();
                                slkRule.SLK_RULE_BOOLEANVALUE.SLK_RULE = slkRule;
                                ctx.SLK_RULE_BOOLEANVALUE.AddObject(slkRule.SLK_RULE_BOOLEANVALUE);
                            }

                            if (rule is DataFormatRule)
                            {
                                slkRule.SLK_RULE_DATAFORMAT = new SLK_RULE_DATAFORMAT();
                                slkRule.SLK_RULE_DATAFORMAT.SLK_RULE = slkRule;
                                ctx.SLK_RULE_DATAFORMAT.AddObject(slkRule.SLK_RULE_DATAFORMAT);
                            }

                            // This test also matches AssignValueRule instances, which
                            // FillDerivedValueRule creates for the SE operator.
                            if (rule is CompareValueRule)
                            {
                                slkRule.SLK_RULE_DERIVEDVALUE = new SLK_RULE_DERIVEDVALUE();
                                slkRule.SLK_RULE_DERIVEDVALUE.SLK_RULE = slkRule;
                                ctx.SLK_RULE_DERIVEDVALUE.AddObject(slkRule.SLK_RULE_DERIVEDVALUE);
                            }

                            if (rule is DirectoryValueRule)
                            {
                                slkRule.SLK_RULE_DIRECTORYVALUE = new SLK_RULE_DIRECTORYVALUE();
                                slkRule.SLK_RULE_DIRECTORYVALUE.SLK_RULE = slkRule;
                                ctx.SLK_RULE_DIRECTORYVALUE.AddObject(slkRule.SLK_RULE_DIRECTORYVALUE);
                            }

                            if (rule is NumericValueRule)
                            {
                                slkRule.SLK_RULE_NUMERICVALUE = new SLK_RULE_NUMERICVALUE();
                                slkRule.SLK_RULE_NUMERICVALUE.SLK_RULE = slkRule;
                                ctx.SLK_RULE_NUMERICVALUE.AddObject(slkRule.SLK_RULE_NUMERICVALUE);
                            }
                            if (rule is RequirementRule)
                            {
                                slkRule.SLK_RULE_REQUIREMENT = new SLK_RULE_REQUIREMENT();
                                slkRule.SLK_RULE_REQUIREMENT.SLK_RULE = slkRule;
                                ctx.SLK_RULE_REQUIREMENT.AddObject(slkRule.SLK_RULE_REQUIREMENT);
                            }
                        }

                        // ToDB is called for the main row and for every sub-row slot, including
                        // slots that were never created or loaded for this rule. On update no
                        // sub-row is ever added, so a rule's stored kind does not change here.
                        RuleServiceExtension.ToDB(rule, slkRule);
                        RuleServiceExtension.ToDB(rule, slkRule.SLK_RULE_BOOLEANVALUE);
                        RuleServiceExtension.ToDB(rule, slkRule.SLK_RULE_DATAFORMAT);
                        RuleServiceExtension.ToDB(rule, slkRule.SLK_RULE_DERIVEDVALUE);
                        RuleServiceExtension.ToDB(rule, slkRule.SLK_RULE_DIRECTORYVALUE);
                        RuleServiceExtension.ToDB(rule, slkRule.SLK_RULE_NUMERICVALUE);
                        RuleServiceExtension.ToDB(rule, slkRule.SLK_RULE_REQUIREMENT);

                        // All inserts and updates of this call are written in a single
                        // SaveChanges.
                        ctx.SaveChanges();

                        // Read after SaveChanges so that a newly inserted rule's generated ID is
                        // copied to the model; a model saved with ID 0 leaves with its new row ID.
                        rule.ID = (long)slkRule.ID;
                    });
        }
        
        /// <summary>
        /// Deletes a rule and every sub-row that exists for it. An ID that is not found is ignored
        /// without an error.
        /// </summary>
        public void RemoveRule(Rule rule)
        {
            if (rule == null)
                throw new ArgumentNullException("rule");

            DBServiceUtility.DBInvoke<SLCContext>(connectionContext.SyncObj, serviceLocator, ctx =>
            {
                // All six sub-tables are loaded eagerly so that each existing sub-row can be
                // marked for deletion.
                SLK_RULE slkRule = ctx.SLK_RULE
                                .Include("SLK_RULE_DATAFORMAT")
                                .Include("SLK_RULE_DERIVEDVALUE")
                                .Include("SLK_RULE_DIRECTORYVALUE")
                                .Include("SLK_RULE_NUMERICVALUE")
                                .Include("SLK_RULE_REQUIREMENT")
                                .Include("SLK_RULE_BOOLEANVALUE")
                                .FirstOrDefault(r => r.ID == rule.ID);


                // Nothing to delete, so the call returns without saving anything.
                if (slkRule == null)
                    return;


                // Each sub-row that is present is deleted along with the rule, so no sub-row is
                // left referring to a removed rule.
                if (slkRule.SLK_RULE_DATAFORMAT != null)
                    ctx.SLK_RULE_DATAFORMAT.DeleteObject(slkRule.SLK_RULE_DATAFORMAT);

                if (slkRule.SLK_RULE_DERIVEDVALUE != null)
                    ctx.SLK_RULE_DERIVEDVALUE.DeleteObject(slkRule.SLK_RULE_DERIVEDVALUE);

                if (slkRule.SLK_RULE_DIRECTORYVALUE != null)
                    ctx.SLK_RULE_DIRECTORYVALUE.DeleteObject(slkRule.SLK_RULE_DIRECTORYVALUE);

                if (slkRule.SLK_RULE_NUMERICVALUE != null)
                    ctx.SLK_RULE_NUMERICVALUE.DeleteObject(slkRule.SLK_RULE_NUMERICVALUE);

                if (slkRule.SLK_RULE_REQUIREMENT != null)
                    ctx.SLK_RULE_REQUIREMENT.DeleteObject(slkRule.SLK_RULE_REQUIREMENT);

                if (slkRule.SLK_RULE_BOOLEANVALUE != null)
                    ctx.SLK_RULE_BOOLEANVALUE.DeleteObject(slkRule.SLK_RULE_BOOLEANVALUE);

                ctx.SLK_RULE.DeleteObject(slkRule);

                // The sub-row deletions and the rule deletion are written in one SaveChanges.
                ctx.SaveChanges();
            });
        }

	    /// <summary>
	    /// Fills the common rule fields, then copies the error templates and the expression from
	    /// the boolean sub-row as stored.
	    /// </summary>
	    private Rule FillBooleanValueRule(DocumentField field, MESSAGES_VERSIONS messagesVersions, SLK_RULE rule, SLK_RULE_BOOLEANVALUE bv)
        {
            // Each Fill helper creates its concrete type and returns it as Rule; the typed getters
            // cast it back.
            var result = new BooleanValueRule();

            this.FillRule(field, messagesVersions, rule, result);

            result.ErrorTemplate = bv.ERROR_TEMPLATE;
            result.ErrorTemplateKz = bv.ERROR_TEMPLATE_KZ;
            result.Expression = bv.EXPRESSION;

            return result;
        }

        /// <summary>
        /// Copies the two predicates and their two pairs of error templates from the requirement
        /// sub-row.
        /// </summary>
        private Rule FillRequirementRule(DocumentField field, MESSAGES_VERSIONS messagesVersions, SLK_RULE rule, SLK_RULE_REQUIREMENT rr)
        {
            var result = new RequirementRule();

            this.FillRule(field, messagesVersions, rule, result);

            result.ErrorTemplate = rr.ERROR_TEMPLATE;
            result.ErrorTemplateKz = rr.ERROR_TEMPLATE_KZ;
            result.IsRequiredPredicate = rr.IS_REQUIRED_PREDICATE;
            result.MakesSensePredicate = rr.MAKES_SENSE_PREDICATE;
            result.NonsenseErrorTemplate = rr.NON_SENSE_ERROR_TEMPLATE;
            result.NonsenseErrorTemplateKz = rr.NON_SENSE_ERROR_TEMPLATE_KZ;

            return result;
        }

        /// <summary>
        /// Builds a numeric-value rule; OPERATOR must be a ComparisonOperator name.
        /// </summary>
        private Rule FillNumericValueRule(DocumentField field, MESSAGES_VERSIONS messagesVersions, SLK_RULE rule, SLK_RULE_NUMERICVALUE nv)
        {
            var result = new NumericValueRule();

            this.FillRule(field, messagesVersions, rule, result);

            result.ErrorTemplate = nv.ERROR_TEMPLATE;
            result.ErrorTemplateKz = nv.ERROR_TEMPLATE_KZ;
            // Enum.Parse throws when OPERATOR is null or names no ComparisonOperator member.
            result.Operator = (ComparisonOperator)Enum.Parse(typeof(ComparisonOperator), nv.OPERATOR);
            result.Predicate = nv.PREDICATE;
            result.Sample = nv.SAMPLE;

            return result;
        }

        /// <summary>
        /// Copies the directory error templates and, when a parent field ID is stored, links the
        /// parent field object from the version's map.
        /// </summary>
        private Rule FillDirectoryValueRule(DocumentField field, MESSAGES_VERSIONS messagesVersions, SLK_RULE rule, SLK_RULE_DIRECTORYVALUE dv, Dictionary<string,DocumentField> fields)
        {
            var result = new DirectoryValueRule();

            this.FillRule(field, messagesVersions, rule, result);

            result.ChildDirectoryValueErrorTemplate = dv.CHILD_ERROR_TEMPLATE;
            result.ChildDirectoryValueErrorTemplateKz = dv.CHILD_ERROR_TEMPLATE_KZ;
            result.DirectoryValueErrorTemplate = dv.ERROR_TEMPLATE;
            result.DirectoryValueErrorTemplateKz = dv.ERROR_TEMPLATE_KZ;

            // An empty PARENT_FIELD_ID leaves Parent as the model's default; an ID that is missing
            // from the map throws a KeyNotFoundException.
            if (!string.IsNullOrEmpty(dv.PARENT_FIELD_ID))
            {
                result.Parent = fields[dv.PARENT_FIELD_ID];
            }

            return result;
        }

        /// <summary>
        /// The operator decides the concrete type. SE produces an AssignValueRule and every other
        /// operator a plain CompareValueRule, which is why both are returned under the
        /// CompareValueRule type.
        /// </summary>
        private Rule  FillDerivedValueRule(DocumentField field, MESSAGES_VERSIONS messagesVersions, SLK_RULE rule, SLK_RULE_DERIVEDVALUE dv, Dictionary<string,DocumentField> fields)
        {
            // An OPERATOR that names no ComparisonOperator member throws here, before any object
            // is built.
            var op = (ComparisonOperator) Enum.Parse(typeof (ComparisonOperator), dv.OPERATOR);
            CompareValueRule result =
                (op == ComparisonOperator.SE)
                ? new AssignValueRule()
                : new CompareValueRule();
            
            this.FillRule(field, messagesVersions, rule, result);


            result.ErrorTemplate = dv.ERROR_TEMPLATE;
            result.ErrorTemplateKz = dv.ERROR_TEMPLATE_KZ;
            // The same OPERATOR string is parsed again here, giving the same value as the one that
            // chose the type.
            result.Operator = (ComparisonOperator)Enum.Parse(typeof(ComparisonOperator), dv.OPERATOR);


            result.Predicate = dv.PREDICATE;
            // The sample is another field of the same version; a missing SAMPLE_FIELD_ID throws a
            // KeyNotFoundException, and a null one throws an ArgumentNullException.
            result.Sample = fields[dv.SAMPLE_FIELD_ID];

            return result;
        }

        /// <summary>
        /// Copies the columns that every rule kind shares. The document type comes from the joined
        /// MESSAGES_VERSIONS row, while the version GUID comes from the rule's own VERSIONCODE.
        /// </summary>
        private void FillRule(DocumentField field, MESSAGES_VERSIONS mv, SLK_RULE rule, Rule result)
        {
            result.ID = (long)rule.ID;
            result.DocumentField = field;
            result.Description = rule.DESCRIPTION;
            result.DocumentType = (MessageType)(int)mv.MESS_TYPE;
            // Guid.Parse throws if the rule's stored VERSIONCODE is malformed.
            result.DocumentVersion = Guid.Parse(rule.VERSIONCODE);
            // The flags are numeric columns and only exactly 1 counts as true, so a stored 2 or
            // null gives false.
            result.IsApplicableForARMKFM = rule.SYNC_WITH_ARM_GARRONO == 1;
            result.IsApplicableForARMSFM = rule.SYNC_WITH_ARM_SFM == 1;
            result.IsApplicableForWebSFM = rule.SYNC_WITH_WEB_SFM == 1;
            result.IsEnabled = rule.IS_ENABLED == 1;
        }

        /// <summary>
        /// Builds a data-format rule; its optional columns become nullable values instead of
        /// defaults.
        /// </summary>
        private Rule FillDataFormatRule(DocumentField field, MESSAGES_VERSIONS messagesVersions, SLK_RULE rule, SLK_RULE_DATAFORMAT df)
        {
            var result = new DataFormatRule();

            this.FillRule(field, messagesVersions, rule, result);
            // A null or empty DATA_FORMAT gives null; any other value must name a DataFormat
            // member, or Enum.Parse throws.
            result.DataFormat = string.IsNullOrEmpty(df.DATA_FORMAT) ? (DataFormat?) null : (DataFormat) Enum.Parse(typeof (DataFormat), df.DATA_FORMAT);
            result.ErrorTemplate = df.ERROR_TEMPLATE;
            result.ErrorTemplateKz = df.ERROR_TEMPLATE_KZ;
            result.Predicate = df.PREDICATE;
            // LENGTH is nullable in storage and is converted with an explicit int cast when
            // present.
            result.Length = df.LENGTH == null ? (int?)null : (int)df.LENGTH.Value;
            result.LengthErrorTemplate = df.LENGTH_ERROR_TEMPLATE;
            result.LengthErrorTemplateKz = df.LENGTH_ERROR_TEMPLATE_KZ;
            // An empty LENGTH_OPERATOR gives null; otherwise it is parsed like the other operators
            // and throws on an unknown name.
            result.LengthOperator = string.IsNullOrEmpty(df.LENGTH_OPERATOR) ? (ComparisonOperator?) null : (ComparisonOperator)Enum.Parse(typeof(ComparisonOperator), df.LENGTH_OPERATOR);

            return result;
        }

    #region // EXPORT TO SFM

        /// <summary>
        /// Holds the raw entity sequences gathered by GetExporteableToSFMData, one property per
        /// table.
        /// </summary>
        public class ExporteableData
        {   
            public IEnumerable<DOCUMENT_FIELD> DocumentFields {get;set;}
            public IEnumerable<SLK_RULE> SLKRules {get;set;}
            public IEnumerable<SLK_RULE_BOOLEANVALUE> SLKRuleBooleanValues {get;set;}
            public IEnumerable<SLK_RULE_DATAFORMAT> SLKRuleDataFormats {get;set;}
            public IEnumerable<SLK_RULE_DERIVEDVALUE> SLKRuleDerivedValues {get;set;}
            public IEnumerable<SLK_RULE_DIRECTORYVALUE> SLKRuleDirectoryValues {get;set;}
            public IEnumerable<SLK_RULE_NUMERICVALUE> SLKRuleNumericValues {get;set;}
            public IEnumerable<SLK_RULE_REQUIREMENT> SLKRuleRequirements {get;set;}
        }

        /// <summary>
        /// Gathers document fields and the rules marked for SFM sync, one sequence per table. The
        /// sequences are queries that are not run inside the lambda; enumerating them later runs
        /// them against the context that created them.
        /// </summary>
        internal ExporteableData GetExporteableToSFMData()
        {
            var result = new ExporteableData();


            DBServiceUtility.DBInvoke<SLCContext>(
                connectionContext.SyncObj,
                serviceLocator,
                ctx =>
                    {
                        //exporteable document fields (КЛД, ЭС1.0, ПС2.1, ПС2.2, ПС2.3, Тайные вклады законных представителей)
                        const int fm2MT = 20;
                        // Document fields are filtered only by message type, ordered by version
                        // and then ID, and are not filtered by any sync flag.
                        result.DocumentFields = ctx.DOCUMENT_FIELD.Where(df => df.MESSAGES_VERSIONS.MESS_TYPE < fm2MT)
                            .OrderBy(df => df.VERSIONCODE)
                            .ThenBy(df => df.ID);

                        //exporteable rules for exporteable document fields (КЛД, ЭС1.0, ПС2.1, ПС2.2, ПС2.3, Тайные вклады законных представителей)
                        result.SLKRules =
                            ctx.SLK_RULE
                                .Where(r => r.DOCUMENT_FIELD.MESSAGES_VERSIONS.MESS_TYPE < fm2MT)
                                .Where(r => r.SYNC_WITH_ARM_SFM == 1)
                                .OrderBy(r => r.ID);

                        // Each sub-table repeats the rule filter through its SLK_RULE link and is
                        // ordered by RULE_ID, so its rows come in the same order as SLKRules,
                        // which is ordered by ID.
                        result.SLKRuleBooleanValues =
                            ctx.SLK_RULE_BOOLEANVALUE.Where(r => r.SLK_RULE.DOCUMENT_FIELD.MESSAGES_VERSIONS.MESS_TYPE < fm2MT)
                                .Where(r => r.SLK_RULE.SYNC_WITH_ARM_SFM == 1)
                                .OrderBy(r => r.RULE_ID);

                        // Selected with the same type and sync conditions as the parent rules,
                        // ordered by RULE_ID.
                        result.SLKRuleDataFormats =
                            ctx.SLK_RULE_DATAFORMAT.Where(
                                r => r.SLK_RULE.DOCUMENT_FIELD.MESSAGES_VERSIONS.MESS_TYPE < fm2MT)
                                .Where(r => r.SLK_RULE.SYNC_WITH_ARM_SFM == 1)
                                .OrderBy(r => r.RULE_ID);

                        // Selected with the same conditions; this table includes the sub-rows of
                        // assign-type rules as well.
                        result.SLKRuleDerivedValues =
                            ctx.SLK_RULE_DERIVEDVALUE.Where(
                                r => r.SLK_RULE.DOCUMENT_FIELD.MESSAGES_VERSIONS.MESS_TYPE < fm2MT)
                                .Where(r => r.SLK_RULE.SYNC_WITH_ARM_SFM == 1)
                                .OrderBy(r => r.RULE_ID);

                        // Selected with the same conditions, ordered by RULE_ID.
                        result.SLKRuleDirectoryValues =
                            ctx.SLK_RULE_DIRECTORYVALUE.Where(
                                r => r.SLK_RULE.DOCUMENT_FIELD.MESSAGES_VERSIONS.MESS_TYPE < fm2MT)
                                .Where(r => r.SLK_RULE.SYNC_WITH_ARM_SFM == 1)
                                .OrderBy(r => r.RULE_ID);

                        // Selected with the same conditions, ordered by RULE_ID.
                        result.SLKRuleNumericValues =
                            ctx.SLK_RULE_NUMERICVALUE.Where(
                                r => r.SLK_RULE.DOCUMENT_FIELD.MESSAGES_VERSIONS.MESS_TYPE < fm2MT)
                                .Where(r => r.SLK_RULE.SYNC_WITH_ARM_SFM == 1)
                                .OrderBy(r => r.RULE_ID);

                        // Selected with the same conditions, ordered by RULE_ID.
                        result.SLKRuleRequirements =
                            ctx.SLK_RULE_REQUIREMENT.Where(
                                r => r.SLK_RULE.DOCUMENT_FIELD.MESSAGES_VERSIONS.MESS_TYPE < fm2MT)
                                .Where(r => r.SLK_RULE.SYNC_WITH_ARM_SFM == 1)
                                .OrderBy(r => r.RULE_ID);
                    });

            // The object is returned with its sequences still not run against the database.
            return result;
        }
    #endregion
    }
}
