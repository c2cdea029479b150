/*
 * Provides the shared base for message services, turning stored message rows into BLM.Message
 * objects and reading message metadata. FillMessagePart copies a flat _MessageData row into a
 * Message and resolves the source name through the directory service. GetMessageTypeByCode and
 * GetXAML each run one query inside DBServiceUtility.DBInvoke, using the shared SyncObj. GetXAML
 * also keeps the decoded templates in a static cache. GetFM1MessReason is a pure static mapping
 * from stored reason codes to one reason code, chosen by message version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using BLM = DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.DAL.EF.FM1;
using System.Data.Objects;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL.EF.RegistrationRequest;
using DALDATIX.Core.Common;

namespace DALDATIX.Core.DAL
{
    public class MessagesService
    {
        /// <summary>
        /// Flat holder for the columns of one message row, which FillMessagePart copies into a
        /// BLM.Message.
        /// </summary>
        public class _MessageData
        {
            public string DocumentIdentifier;

            public long ID;

            public DateTime? ReceiveDate;

            public DateTime? SendDate;

            public long? SourceCode;

            public long Stage;

            public long Status;

            public int Version;
        }

        protected readonly DBConnectionContext _connectionContext;

        protected readonly IDirectoryService _directoryService;

        protected readonly EnvironmentService _envService;

        protected readonly IServiceLocator _serviceLocator;

        protected void FillMessagePart(BLM.Message message, _MessageData result)
        {
            message.ID = result.ID;

            message.DocumentIdentifier = result.DocumentIdentifier;
            message.ReceiveDate = result.ReceiveDate;
            message.SendDate = result.SendDate;
            message.Version = result.Version;

            // The status object is built from both the stage and status columns of the row.
            message.Status = new BLM.MessageStatus(result.Stage, result.Status);

            // First throws if the source code has no entry in the SourceType directory, so
            // every stored code must exist there.
            if (result.SourceCode != null)
            {
                // The SourceType directory is fetched again on every call that has a source code.
                List<BLM.DirectoryValue> sources = _directoryService.GetDirectoryUnionValues(new BLM.DirectoryDataCode[] { BLM.DirectoryDataCode.SourceType });
                message.SourceName = sources.First(x => x.AnalyticCode == result.SourceCode.Value).Name;
            }
        }

        protected static string GetDirectoryValue(
            Dictionary<long, List<DirectoryValue>> codes, 
            long? at, 
            long? av, 
            string ifNull = null)
        {
            // ifNull is returned only when a key is missing. A failed lookup returns null from
            // SingleOrDefault instead.
            if(at == null || av == null)
            {
                return ifNull;   
            }
            // Throws KeyNotFoundException when the type is absent from codes. It also throws when
            // two entries share the analytic code, because SingleOrDefault allows at most one.
            return codes[at.Value]
                .Where(x => x.AnalyticCode == av.Value)
                .Select(x => x.Name)
                .SingleOrDefault();
        }

        public MessagesService(
            IServiceLocator serviceLocator, 
            DBConnectionContext connectionContext, 
            IDirectoryService directoryService, 
            EnvironmentService envService)
        {
            _serviceLocator = serviceLocator;
            _connectionContext = connectionContext;
            _directoryService = directoryService;
            _envService = envService;
        }

        public virtual bool MessageExists(Guid documentID)
        {
            // The base version always throws, so callers need a derived service that overrides it.
            throw new NotSupportedException();
        }

        public BLM.MessageType? GetMessageTypeByCode(Guid versionCode)
        {
            BLM.MessageType? result = null;
            // Uses the hyphenated "D" format in upper case, which must match how VERSIONCODE is
            // stored.
            string code = versionCode.ToString("D").ToUpper();

            DBServiceUtility.DBInvoke<RegistrationRequestContext>(
                _connectionContext.SyncObj, 
                _serviceLocator,
                (ctx) =>
                {
                    int? typeInDB = ctx.MESSAGES_VERSIONS
                        .Where(mv => mv.VERSIONCODE == code)
                        .Select(mv => (int?)mv.MESS_TYPE)
                        .FirstOrDefault();
                    if (typeInDB != null)
                    {
                        // Converts to the enum only when a row was found; otherwise result stays
                        // null.
                        result = (BLM.MessageType)typeInDB;
                    }
                });

            return result;
        }

        /// <summary>
        /// Static and shared by all instances and threads, locked on itself; entries are never
        /// removed, so one entry per version and editability is kept for the process lifetime.
        /// </summary>
        private static readonly Dictionary<string, string> xamlCache = new Dictionary<string, string>();

        public string GetXAML(Guid versionCode, bool isEditable)
        {
            string xaml = null;
            string version = versionCode.ToString().ToUpper();
            short _isEditable = ((isEditable) ? (short)0x1 : (short)0x0);
            // The key combines the upper-cased version with 0 or 1, so the editable and read-only
            // templates for one version are cached separately.
            string key = string.Format("{0}_{1}", version, _isEditable);

            lock (xamlCache)
            {
                // A stored null also counts as a hit, so a template missing on first lookup keeps
                // returning null without another query.
                if (xamlCache.ContainsKey(key))
                {
                    return xamlCache[key];
                }
            }

            // The query runs outside the lock, so two threads missing the same key may both query;
            // the later write simply overwrites the same key.
            DBServiceUtility.DBInvoke<FM1MessagesContext>(
                _connectionContext.SyncObj, 
                _serviceLocator,
                (ctx) =>
                {
                    byte[] template = ctx.MESSAGES_TEMPLATES
                        .Where(t => t.VERSIONCODE == version && t.IS_EDITABLE == _isEditable)
                        .Select(t => t.TEMPLATE)
                        .SingleOrDefault();

                    if (template != null)
                    {
                        // Template bytes are decoded as UTF-8.
                        xaml = Encoding.UTF8.GetString(template);
                    }
                });

            lock (xamlCache)
            {
                xamlCache[key] = xaml;
            }

            return xaml;
        }

        public static long? GetFM1MessReason(long? messreason, long? suspicreason, long messversion)
        {
            // Version 1 passes messreason through unchanged, including null.
            if (messversion == 1)
            {
                return messreason;
            }
            else
                if (messversion == 2)
                {
                    // For version 2: messreason 1 gives 1. messreason 2 gives 2 with suspicreason
                    // 3, or 3 with suspicreason 1 or 2. Any other combination gives 0.
                    if (messreason != null && messreason == 1)
                    {
                        return 1;
                    }
                    else if (messreason != null && messreason == 2)
                    {
                        if (suspicreason != null && suspicreason == 3)
                        {
                            return 2;
                        }
                        else if (suspicreason != null && suspicreason == 1)
                        {
                            return 3;
                        }
                        else if (suspicreason != null && suspicreason == 2)
                        {
                            return 3;
                        }
                    }
                    return 0;
                }
           
            // Any version other than 1 or 2 uses a wider table. For messreason 2, suspicreason 4
            // or 5 give 3 and 6 gives 2. For example, (2, 6, 3) returns 2, while (2, 6, 2) returns
            // 0.
            if (messreason != null && messreason == 1)
            {
                return 1;
            }
            else if (messreason != null && messreason == 2)
            {
                if (suspicreason != null && suspicreason == 3)
                {
                    return 2;
                }
                else if (suspicreason != null && suspicreason == 1)
                {
                    return 3;
                }
                else if (suspicreason != null && suspicreason == 2)
                {
                    return 3;
                }
                else if (suspicreason != null && suspicreason == 4)
                {
                    return 3;
                }
                else if (suspicreason != null && suspicreason == 5)
                {
                    return 3;
                }
                else if (suspicreason != null && suspicreason == 6)
                {
                    return 2;
                }              
            }
            // Reached when messreason is null or not 1 or 2, or when suspicreason is outside 1 to
            // 6.
            return 0;
        }
    }
}
