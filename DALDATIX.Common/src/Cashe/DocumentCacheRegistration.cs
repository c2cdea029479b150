/*
 * Keeps an in-memory, per-status view of registration documents, loaded from a document manager
 * and narrowed by user filter options that persist to an XML file under the config path. Get first
 * loads the full document list and the filter settings, then splits the list into one bucket per
 * document status, each sorted newest PostedDate first, with a count per bucket. ChangeCache
 * applies a single changed document to those buckets, and SaveFilterOptions decides how much of
 * the cache to drop before the next Get. Counter changes are announced through CountersChanged,
 * and ChangeTypeInfo writes the counts into type display names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using log4net;
using log4net.Config;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Objects;
using DALDATIX.Extensions;
using DALDATIX.ResourceHandler;

namespace DALDATIX.Common.Cashe
{
    public class DocumentCacheRegistration
    {
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IDocumentManager _managerBuilder;

        private readonly IInformationManager _informationManager;

        private readonly ModuleRole _role;
        private readonly string _configPath;

        /// <summary>
        /// Buckets keyed by document status; a bucket exists once GetCachedDocuments or ChangeCache
        /// has built it.
        /// </summary>
        private readonly Dictionary<DocumentStatus, List<IDocumentInfo>> _documentsCache =
            new Dictionary<DocumentStatus, List<IDocumentInfo>>();

        /// <summary>
        /// One counter per bucket, appended as buckets are built and rebuilt wholesale by
        /// ChangeCounter.
        /// </summary>
        private readonly List<DocumentInfoCounter> _counters = new List<DocumentInfoCounter>();

        /// <summary>
        /// Null means not loaded; GeDocuments loads it only while it is null, so Clear forces a
        /// reload from the manager.
        /// </summary>
        private List<IDocumentInfo> _allDocuments;
        private List<IDocumentTypeInfo> _documentTypes;
        /// <summary>
        /// Static, so the filter settings are loaded once and shared by every instance; Clear does
        /// not reset them.
        /// </summary>
        private static List<IFilterSetting> _settings;

        private IFilterOptions _filterOptions;

        public DocumentCacheRegistration(IDocumentManager managerBuilder, IInformationManager informationManager,
            string configPath, ModuleRole role)
        {
            // LoadFilterOptions below calls the manager, so it must be assigned before that call.
            _managerBuilder = managerBuilder;
            _informationManager = informationManager;
            _configPath = configPath;
            _role = role;
            LoadFilterOptions();
            XmlConfigurator.Configure();
        }

        public IFilterOptions FilterOptions
        {
            get
            {
                // In the rolling receive mode the window is recomputed on each read. For example,
                // ReceiveDayCount 5 gives a begin of MinCurrent of now minus 5 days, and an unset
                // count falls back to 3 days.
                if (_filterOptions.IsReceiveDateNow)
                {
                    _filterOptions.ReceiveDateEnd = DateTime.Now.MaxCurrent();
                    _filterOptions.ReceiveDateBegin = !_filterOptions.ReceiveDayCount.HasValue
                        ? DateTime.Now.MinCurrent().AddDays(-3)
                        : DateTime.Now.MinCurrent().AddDays(-_filterOptions.ReceiveDayCount.Value);
                }
                // Callers get the result of Clone rather than the stored instance; the stored
                // options must implement ICloneable or this cast throws.
                return (IFilterOptions) ((ICloneable) _filterOptions).Clone();
            }
        }

        public IEnumerable<IDocumentInfo> Get(DocumentStatus status)
        {
            // Both loads must come first, because GetCachedDocuments returns an empty list while
            // either the documents or the settings are null.
            GeDocuments();
            FillSettings();
            return GetCachedDocuments(status);
        }

        public void Clear()
        {
            // Settings and document types are kept; only the documents, buckets and counters are
            // dropped.
            _allDocuments = null;
            _documentsCache.Clear();
            _counters.Clear();
        }

        public void SaveFilterOptions(IFilterOptions options)
        {
            // Options equal to the current ones change nothing, so the cache and the config file
            // stay as they are.
            if (options == null || _filterOptions.Equals(options))
            {
                return;
            }

            if (!options.IsReceiveDateNow)
            {
                // The receive range is part of the query GeDocuments sends to the manager, so a
                // new range needs a full reload. The other fields are applied locally by
                // MatchesFilter, so rebuilding the buckets is enough.
                if (options.ReceiveDateBegin != _filterOptions.ReceiveDateBegin ||
                    options.ReceiveDateEnd != _filterOptions.ReceiveDateEnd)
                {
                    Clear();
                }
                else
                {
                    _documentsCache.Clear();
                    _counters.Clear();
                }
                // Unset receive bounds are replaced in the caller's object with the fixed defaults
                // that SetOptionsDefaultValues also uses.
                options.ReceiveDateBegin = options.ReceiveDateBegin.HasValue
                    ? options.ReceiveDateBegin.Value.MinCurrent()
                    : new DateTime(2009, 8, 1).MinCurrent();
                options.ReceiveDateEnd = options.ReceiveDateEnd.HasValue
                    ? options.ReceiveDateEnd.Value.MaxCurrent()
                    : new DateTime(9998, 8, 30);
            }
            else
            {
                // Switching into rolling mode, or changing the day count, moves the server-side
                // window and therefore reloads the documents.
                if (!_filterOptions.IsReceiveDateNow || options.ReceiveDayCount != _filterOptions.ReceiveDayCount)
                {
                    Clear();
                }
                else
                {
                    _documentsCache.Clear();
                    _counters.Clear();
                }
            }
            try
            {
                var settings = new XmlWriterSettings {Encoding = Encoding.UTF8, Indent = true};
                // The file name is appended directly to the config path, so the path needs its
                // trailing separator.
                using (var writer = XmlWriter.Create(_configPath + "RegistrationFilterOptions.config", settings))
                {
                    if (writer != null)
                    {
                        writer.WriteStartElement("FilterOptions");
                        writer.WriteElementString("IsReceiveDateNow", options.IsReceiveDateNow.ToString());
                        writer.Write("ReceiveDayCount", options.ReceiveDayCount);
                        writer.Write("ReceiveDateBegin", options.ReceiveDateBegin);
                        writer.Write("ReceiveDateEnd", options.ReceiveDateEnd, isShort: false);
                        writer.Write("SendDateBegin", options.SendDateBegin);

                        if (options.SendDateEnd != null)
                        {
                            // SendDateEnd is normalized in the caller's object before writing, so
                            // the saved value and the filter used later agree.
                            options.SendDateEnd = options.SendDateEnd.Value.MaxCurrent();
                        }
                        writer.Write("SendDateEnd", options.SendDateEnd, isShort: false);

                        writer.Write("SfmName", options.SfmName);
                        writer.Write("SfmType", options.SfmType);
                        writer.Write("SourceType", options.SourceType);
                        writer.WriteEndElement();
                    }
                }
                // The options are adopted only after a successful write. If writing throws, the
                // caches cleared above are rebuilt from the previous options.
                _filterOptions = options;
            }
            catch (Exception ex)
            {
                _informationManager.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// The user filter, as the fill pass and ChangeCache apply it. Send-date bounds default to
        /// the full DateTime range when unset, so a missing bound never excludes a document.
        /// </summary>
        private bool MatchesFilter(IDocumentInfo x)
        {
            return x.CreatedDate.IsBetween(_filterOptions.SendDateBegin ?? DateTime.MinValue,
                                           _filterOptions.SendDateEnd ?? DateTime.MaxValue) &&
                   x.VelvazoName.HasValueAndContainsWithoutCase(_filterOptions.SfmName) &&
                   x.CodeSFM.HasValueAndEquals(_filterOptions.SfmType) &&
                   x.SourceType.HasValueAndEquals(_filterOptions.SourceType);
        }

        public event EventHandler CountersChanged;

        private void InvokeCountersChanged()
        {
            // Copying the delegate first keeps a handler that unsubscribes between the null check
            // and the call from causing a null invocation.
            var handler = CountersChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private void LoadFilterOptions()
        {
            // Fresh options from the manager are the base. If the file has no FilterOptions root,
            // they stay as created.
            _filterOptions = _managerBuilder.CreateFilterOptions();
            try
            {
                using (var sr = new StreamReader(_configPath + "RegistrationFilterOptions.config", Encoding.UTF8))
                {
                    var settingsDocument = new XmlDocument();
                    settingsDocument.Load(sr);
                    XmlNode settingsNode = settingsDocument["FilterOptions"];
                    if (settingsNode != null)
                    {
                        _filterOptions.IsReceiveDateNow = settingsNode.ReadNodeAsBoolean("IsReceiveDateNow");
                        _filterOptions.ReceiveDayCount = settingsNode.ReadNodeAsInt("ReceiveDayCount");
                        _filterOptions.ReceiveDateBegin = settingsNode.ReadNodeAsDateTime("ReceiveDateBegin");
                        _filterOptions.ReceiveDateEnd = settingsNode.ReadNodeAsDateTime("ReceiveDateEnd");
                        _filterOptions.SendDateBegin = settingsNode.ReadNodeAsDateTime("SendDateBegin");
                        _filterOptions.SendDateEnd = settingsNode.ReadNodeAsDateTime("SendDateEnd");
                        _filterOptions.SfmName = settingsNode.ReadNodeAsString("SfmName");
                        _filterOptions.SfmType = settingsNode.ReadNodeAsInt("SfmType");
                        _filterOptions.SourceType = settingsNode.ReadNodeAsInt("SourceType");
                    }
                }
            }
            catch (Exception)
            {
                // A missing or unreadable file lands here. Fields read before the failure are
                // kept, and only the receive bounds are reset.
                SetOptionsDefaultValues();
            }
        }

        private void SetOptionsDefaultValues()
        {
            _filterOptions.ReceiveDateBegin = new DateTime(2009, 8, 1).MinCurrent();
            _filterOptions.ReceiveDateEnd = new DateTime(9998, 8, 30);
        }

        private void FillSettings()
        {
            // A failed load leaves the field null, so the next call retries; errors are shown, not
            // rethrown.
            if (_settings != null) return;
            try
            {
                _settings = _managerBuilder.GetFilterSettings();
            }
            catch (AuthorizationException ex)
            {
                _informationManager.ShowAuthorizationException(ex);
            }
            catch (DataManagerException ex)
            {
                _informationManager.ShowError(ex);
            }
        }

        private void FillDocumentTypes()
        {
            if (_documentTypes != null) return;
            try
            {
                // Document types depend on the module role, so they are cached per instance,
                // unlike the static settings.
                _documentTypes = _managerBuilder.GetRegistrationDocumentTypes(_role);
            }
            catch (AuthorizationException ex)
            {
                _informationManager.ShowAuthorizationException(ex);
            }
            catch (DataManagerException ex)
            {
                _informationManager.ShowError(ex);
            }
        }

        public void ChangeCache(IDocumentInfo documentInfo)
        {
            log.Info("Entering...");
            FillSettings();
            log.Info("After FillSettings()");
            if (_settings == null)
            {
                return;
            }

            // These settings map the document's status, work stage and message type to the buckets
            // it belongs in.
            var settings = (from x in _settings
                            where
                                x.Status == documentInfo.Status &&
                                x.WorkStage == documentInfo.WorkStage &&
                                x.MessageType == documentInfo.MessageType
                            select x)
                .ToList();
            FillDocumentTypes();
            log.Info("After FillDocumentTypes()");
            if (_documentTypes == null)
            {
                return;
            }

            // This is a cross join, so one setting appears once per document type sharing its
            // DocumentStatus. It serves only to test below whether the document's message type
            // reaches any type known to this role.
            var newdata = (from setting in _settings
                from type in _documentTypes
                where setting.DocumentStatus == (int) type.Status
                select setting).ToList();

            var countTypes =
                newdata.FindAll(x => x.MessageType == documentInfo.MessageType);

            // A message type with no matching type leaves the cache, counters and event untouched.
            if (countTypes.Count < 1)
            {
                return;
            }
            log.Info("After if (countTypes.Count < 1)");
            // On the first change, or after the buckets were cleared, the cache is built for every
            // known type, so the document lands in fully populated buckets rather than a bucket
            // holding only itself.
            if (_allDocuments == null || _documentsCache.Count == 0)
            {
                GeDocuments();
                log.Info("After GeDocuments()");
                // The load failed and was already reported, so there is no list to update.
                if (_allDocuments == null)
                {
                    return;
                }
                foreach (IDocumentTypeInfo type in _documentTypes)
                {
                    GetCachedDocuments(type.Status);
                }
            }
            log.Info("After _allDocuments");
            // Replacing by ID keeps the document's position and stops the list from gaining a
            // duplicate when it is already loaded.
            int current = _allDocuments.FindIndex(0, _allDocuments.Count, x => x.ID == documentInfo.ID);
            bool documentExits = current != -1;
            if (documentExits)
            {
                _allDocuments[current] = documentInfo;
            }
            else
            {
                _allDocuments.Add(documentInfo);
            }
            log.Info("After if (documentExits)");
            // The document is removed from every bucket first, because a status change can move it
            // out of buckets it was in before.
            foreach (DocumentStatus status in _documentsCache.Keys)
            {
                List<IDocumentInfo> document = _documentsCache[status];
                List<IDocumentInfo> exDocument = document.FindAll(x => x.ID == documentInfo.ID);
                foreach (IDocumentInfo doc in exDocument)
                {
                    _documentsCache[status].Remove(doc);
                }
            }
            log.Info("After foreach (DocumentStatus status in _documentsCache.Keys)");
            // A document that fails the filter stays in the full list but in no bucket, so the
            // counters drop it.
            if (MatchesFilter(documentInfo))
            {
                foreach (DocumentStatus status in settings.Select(setting => (DocumentStatus) setting.DocumentStatus))
                {
                    if (_documentsCache.ContainsKey(status))
                    {
                        _documentsCache[status].Add(documentInfo);
                    }
                    else
                    {
                        _documentsCache.Add(status, new List<IDocumentInfo> {documentInfo});
                    }
                    // Each touched bucket is re-sorted so the new entry takes its place by
                    // PostedDate instead of sitting at the end.
                    _documentsCache[status] = _documentsCache[status]
                        .OrderByDescending(x => x.PostedDate).ToList();
                }
            }
            log.Info("After foreach (DocumentStatus status in settings.Select(setting => (DocumentStatus)setting.DocumentStatus))");
            // Counters are rebuilt from all buckets, since both the removal and the additions may
            // have changed several counts.
            ChangeCounter();
            log.Info("After ChangeCounter()");
            InvokeCountersChanged();
            log.Info("After InvokeCountersChanged()");
        }

        private void GeDocuments()
        {
            if (_allDocuments == null)
            {
                try
                {
                    string overflowProxy;
                    // FilterOptions is read through the property, so in rolling mode the receive
                    // window is fresh for this query.
                    _allDocuments = _managerBuilder.GetFilterRegistration(FilterOptions, out overflowProxy);
                    // A non-empty overflow value is reported through the formatted OverflowError
                    // resource, and the returned documents are still cached.
                    if (!String.IsNullOrEmpty(overflowProxy))
                    {
                        _informationManager.ShowError(string.Format(SimpleResourceManager.Current.GetString("OverflowError"),
                            overflowProxy));
                    }
                }
                catch (AuthorizationException ex)
                {
                    _informationManager.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex)
                {
                    _informationManager.ShowError(ex);
                }
            }
        }

        private void ChangeCounter()
        {
            _counters.Clear();
            foreach (DocumentStatus status in _documentsCache.Keys)
            {
                _counters.Add(new DocumentInfoCounter(status, _documentsCache[status].Count));
            }
        }

        /// <summary>
        /// The live list is returned, so later Clear and ChangeCounter calls change what a caller
        /// holds.
        /// </summary>
        public IEnumerable<DocumentInfoCounter> GetCounters()
        {
            return _counters;
        }

        /// <summary>
        /// Each matched type's name is cut at its first "/" and the count is appended. For example,
        /// "Incoming / 12" with a count of 15 becomes "Incoming / 15". The passed objects are
        /// changed in place and the same list is returned.
        /// </summary>
        public List<IDocumentTypeInfo> ChangeTypeInfo(List<IDocumentTypeInfo> documentsType)
        {
            foreach (var counter in _counters)
            {
                var counter1 = counter;
                IDocumentTypeInfo count = documentsType.Find(x => x.Status == counter1.Status);
                if (count != null)
                {
                    var nameSplit = count.oName.Split(new[] {"/"}, StringSplitOptions.None);
                    if (nameSplit.Length != 0)
                    {
                        count.oName = nameSplit[0].Trim() + " / " + counter1.Count;
                    }
                    else
                    {
                        count.oName = count.oName.Trim() + " / " + counter1.Count;
                    }
                }
            }
            return documentsType;
        }

        private IEnumerable<IDocumentInfo> GetCachedDocuments(DocumentStatus status)
        {
            // The default status, an unloaded document list and unloaded settings yield an empty
            // list, and nothing is cached for them, so a later call can still fill the cache.
            if (status == default(DocumentStatus) || _allDocuments == null || _settings == null)
            {
                return new List<IDocumentInfo>(0);
            }

            // A cached bucket is returned as the cache's own list, so ChangeCache edits show
            // through it.
            if (_documentsCache.ContainsKey(status))
            {
                return _documentsCache[status];
            }

            // A miss builds buckets for every DocumentStatus named in the settings, not just the
            // requested one, so later requests hit the cache.
            List<int> documentStatuses =
                _settings.Select(x => x.DocumentStatus).Distinct().ToList();
            foreach (int stat in documentStatuses)
            {
                int st = stat;
                List<IFilterSetting> settings = _settings.Where(x => x.DocumentStatus == st).ToList();
                // A document joins this bucket when its status, work stage and message type match
                // any setting mapped to the bucket.
                var result =
                    _allDocuments.Where(
                        x =>
                            settings.Exists(
                                y => y.Status == x.Status && x.WorkStage == y.WorkStage && x.MessageType == y.MessageType))
                        .ToList();

                // Date, sender, SFM type and source filters are applied here, when a status is
                // first built, and to documents added through ChangeCache.
                var filteredResult =
                    result
                        .Where(MatchesFilter).OrderByDescending(x => x.PostedDate).ToList();
                var documentStatus = (DocumentStatus) st;
                // Buckets ChangeCache already created are left as they are, and only new buckets
                // get a counter.
                if (!_documentsCache.ContainsKey(documentStatus))
                {
                    _documentsCache.Add(documentStatus, filteredResult);
                    _counters.Add(new DocumentInfoCounter(documentStatus, filteredResult.Count));
                }
            }
            // The event fires after each build, even when the requested status got no bucket.
            InvokeCountersChanged();
            return _documentsCache.ContainsKey(status)
                ? _documentsCache[status]
                : new List<IDocumentInfo>(0);
        }
    }
}
