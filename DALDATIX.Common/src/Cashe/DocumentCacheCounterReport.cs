/*
 * Keeps a report cache of documents grouped by DocumentStatus, with a count for each group. Get
 * fetches every document in the receive-date window from the document manager once and loads the
 * filter settings. On the first lookup it splits those documents into per-status groups, each
 * filtered by the user filter and sorted newest PostedDate first. ChangeCache folds one changed
 * document into the cache, rebuilds the counters and raises CountersChanged. Filter options are
 * read from and written to an XML config file, and SaveFilterOptions decides how much of the cache
 * a new filter drops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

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
    public class DocumentCacheCounterReport
    {
        private readonly IDocumentManager _managerBuilder;
        private readonly IInformationManager _informationManager;

        private readonly ModuleRole _role;

        private readonly string _configPath;

        /// <summary>
        /// Groups keyed by DocumentStatus; each list is kept sorted by PostedDate, newest first,
        /// and is handed out directly by GetCachedDocuments.
        /// </summary>
        private readonly Dictionary<DocumentStatus, List<IDocumentInfo>> _documentsCache =
            new Dictionary<DocumentStatus, List<IDocumentInfo>>();

        /// <summary>
        /// Null means the documents have not been fetched yet, or the last fetch failed;
        /// GeDocuments only fetches while this is null.
        /// </summary>
        private List<IDocumentInfo> _allDocuments;
        /// <summary>
        /// One entry per group in _documentsCache, holding that group's size; GetCounters returns
        /// this list itself.
        /// </summary>
        private readonly List<DocumentInfoCounter> _counters = new List<DocumentInfoCounter>();

        private List<IDocumentTypeInfo> _documentTypes;
        /// <summary>
        /// Static, so once fetched the filter settings are shared by every instance and are never
        /// reset by Clear.
        /// </summary>
        private static List<IFilterSetting> _settings;

        private IFilterOptions _filterOptions;

        /// <summary>
        /// configPath is prefixed directly to the config file name, so it must already end with any
        /// separator it needs.
        /// </summary>
        public DocumentCacheCounterReport(IDocumentManager managerBuilder, IInformationManager informationManager,
                                          string configPath, ModuleRole role)
        {
            _managerBuilder = managerBuilder;
            _informationManager = informationManager;
            _configPath = configPath;

            _role = role;

            // Reading the saved options here means _filterOptions is set before any property or
            // method uses it.
            LoadFilterOptions();
        }

       /// <summary>
       /// Возвращает или задает настройки фильтра
       /// </summary>
        public IFilterOptions FilterOptions
        {
            get
            {
                // In "now" mode the stored window is rewritten on every read, so it always ends at
                // the current time. For example, with ReceiveDayCount 7 the begin is
                // DateTime.Now.MinCurrent() minus 7 days, and with no count the begin goes back 3
                // days.
                if (_filterOptions.IsReceiveDateNow)
                {
                    _filterOptions.ReceiveDateEnd = DateTime.Now.MaxCurrent();
                    _filterOptions.ReceiveDateBegin = _filterOptions.ReceiveDayCount == null
                                                          ? DateTime.Now.MinCurrent().AddDays(-3)
                                                          : DateTime.Now.MinCurrent().
                                                                AddDays(-_filterOptions.ReceiveDayCount.Value);
                }

                // Callers get the object returned by Clone rather than _filterOptions itself.
                return (IFilterOptions)((ICloneable)_filterOptions).Clone();
            }
        }

        /// <summary>
        /// Возвращает кеширеванные документы по состоянию
        /// </summary>
        /// <param name="status">Состояние документа</param>
        /// <returns>Список документов</returns>
        public IEnumerable<IDocumentInfo> Get(DocumentStatus status)
        {
            // Documents must be fetched and settings loaded before the lookup, because
            // GetCachedDocuments returns an empty list while either is null.
            GeDocuments();
            FillSettings();
            return GetCachedDocuments(status);
        }

        /// <summary>
        /// Очищает кеширеванные документы и счетчики документов
        /// </summary>
        public void Clear()
        {
            // Dropping _allDocuments forces the next Get or ChangeCache to fetch from the server;
            // settings and document types stay loaded.
            _allDocuments = null;
            _documentsCache.Clear();
            _counters.Clear();
        }

        /// <summary>
        /// Сохраняет настройки найтра
        /// </summary>
        /// <param name="options">Настройки фильтра</param>
        public void SaveFilterOptions(IFilterOptions options)
        {
            // An equal filter leaves the cache and the config file untouched.
            if (options == null || _filterOptions.Equals(options))
            {
                return;
            }

            // When the receive-date window is unchanged, the fetched documents stay valid and only
            // the per-status groups and counters are dropped. When both use IsReceiveDateNow, only
            // the day count matters, because the dates are recomputed on every read. Any other window
            // change goes through Clear so that the next Get fetches from the server again.
            if (options.IsReceiveDateNow == _filterOptions.IsReceiveDateNow &&
                (options.IsReceiveDateNow
                ? Nullable.Equals(options.ReceiveDayCount, _filterOptions.ReceiveDayCount)
                : Nullable.Equals(options.ReceiveDateBegin, _filterOptions.ReceiveDateBegin) &&
                  Nullable.Equals(options.ReceiveDateEnd,_filterOptions.ReceiveDateEnd)))
            {
                _documentsCache.Clear();
                _counters.Clear();
            }
            else
            {
                Clear();
            }

            // The window comparison above uses the values as passed in; the normalization below
            // only affects what is stored and saved. A missing begin or end is replaced by a fixed
            // default date. The caller's object is modified in place.
            if (!options.IsReceiveDateNow)
            {
                options.ReceiveDateBegin = options.ReceiveDateBegin.HasValue
                                   ? options.ReceiveDateBegin.Value.MinCurrent()
                                   : new DateTime(2009, 8, 1).MinCurrent();
                options.ReceiveDateEnd = options.ReceiveDateEnd.HasValue
                                   ? options.ReceiveDateEnd.Value.MaxCurrent()
                                   : new DateTime(9998, 8, 30);
            }

            try
            {
                var settings = new XmlWriterSettings { Encoding = Encoding.UTF8, Indent = true };
                // The file is overwritten on each save.
                using (var xmlWriter = XmlWriter.Create(_configPath + "CounterReportFilterOptions.config", settings))
                {
                    if (xmlWriter != null)
                    {
                        xmlWriter.WriteStartElement("FilterOptions");

                        xmlWriter.WriteElementString("IsReceiveDateNow", options.IsReceiveDateNow.ToString());

                        xmlWriter.Write("ReceiveDayCount", options.ReceiveDayCount);
                        xmlWriter.Write("ReceiveDateBegin", options.ReceiveDateBegin);
                        xmlWriter.Write("ReceiveDateEnd", options.ReceiveDateEnd, false);
                        xmlWriter.Write("SendDateBegin", options.SendDateBegin);
                        // SendDateEnd is normalized through MaxCurrent on the passed options
                        // before it is written, so the stored filter carries the same value as the
                        // file.
                        if (options.SendDateEnd.HasValue)
                        {
                            options.SendDateEnd = options.SendDateEnd.Value.MaxCurrent();
                        }

                        xmlWriter.Write("SendDateEnd", options.SendDateEnd, false);
                        xmlWriter.Write("SfmName", options.SfmName);
                        xmlWriter.Write("SfmType", options.SfmType);
                        xmlWriter.Write("SourceType", options.SourceType);

                        xmlWriter.WriteEndElement();
                    }
                }

                // _filterOptions is replaced only after the file is written. If writing fails, the
                // error is shown and the old options stay, although the cache has already been
                // cleared above.
                _filterOptions = options;
            }
            catch (Exception err)
            {
                _informationManager.ShowError(err.Message);
            }
        }

        /// <summary>
        /// The user filter, as the fill pass and ChangeCache apply it.
        /// </summary>
        private bool MatchesFilter(IDocumentInfo x)
        {
            // A missing send-date bound is replaced by MinValue or MaxValue, so it does not narrow
            // the range.
            return x.CreatedDate.IsBetween(_filterOptions.SendDateBegin ?? DateTime.MinValue,
                                           _filterOptions.SendDateEnd ?? DateTime.MaxValue) &&
                   x.VelvazoName.HasValueAndContainsWithoutCase(_filterOptions.SfmName) &&
                   x.CodeSFM.HasValueAndEquals(_filterOptions.SfmType) &&
                   x.SourceType.HasValueAndEquals(_filterOptions.SourceType);
        }

        public event EventHandler CountersChanged;

        private void InvokeCountersChanged()
        {
            // Copying the delegate to a local keeps a handler that unsubscribes between the null
            // check and the call from causing a null invocation.
            EventHandler handler = CountersChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Загружает настройки фильтра из файла
        /// </summary>
        private void LoadFilterOptions()
        {
            // Options start from the manager's defaults, so fields the file leaves out keep those
            // values.
            _filterOptions = _managerBuilder.CreateFilterOptions();

            try
            {
                Encoding encoding = Encoding.UTF8;
                using (var sr = new StreamReader(_configPath + "CounterReportFilterOptions.config", encoding))
                {
                    var doc = new XmlDocument();
                    // With no resolver, the loaded XML cannot pull in external resources.
                    doc.XmlResolver = null;
                    doc.Load(sr);

                    XmlNode filterNode = doc["FilterOptions"];
                    // A file whose root element is not FilterOptions leaves every field at the
                    // manager's defaults.
                    if (filterNode != null)
                    {
                        _filterOptions.IsReceiveDateNow = filterNode.ReadNodeAsBoolean("IsReceiveDateNow");
                        _filterOptions.ReceiveDayCount = filterNode.ReadNodeAsInt("ReceiveDayCount");
                        _filterOptions.ReceiveDateBegin = filterNode.ReadNodeAsDateTime("ReceiveDateBegin");
                        _filterOptions.ReceiveDateEnd = filterNode.ReadNodeAsDateTime("ReceiveDateEnd");
                        _filterOptions.SendDateBegin = filterNode.ReadNodeAsDateTime("SendDateBegin");
                        _filterOptions.SendDateEnd = filterNode.ReadNodeAsDateTime("SendDateEnd");
                        _filterOptions.SfmName = filterNode.ReadNodeAsString("SfmName");
                        _filterOptions.SfmType = filterNode.ReadNodeAsInt("SfmType");
                        _filterOptions.SourceType = filterNode.ReadNodeAsInt("SourceType");
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including a missing file, falls back to defaults. Only the
                // receive-date bounds are set here, and the fields read before the failure keep
                // their values.
                SetOptionsDefaultValues();
            }
        }

        private void SetOptionsDefaultValues()
        {
            // Same default window bounds as SaveFilterOptions applies when a date is missing.
            _filterOptions.ReceiveDateBegin = new DateTime(2009, 8, 1).MinCurrent();
            _filterOptions.ReceiveDateEnd = new DateTime(9998, 8, 30);
        }

        /// <summary>
        /// Заполняет фильтры для документов
        /// </summary>
        private void FillSettings()
        {
            // After one successful fetch the settings are reused. A failed fetch leaves them null,
            // so the next call tries again.
            if (_settings != null)
            {
                return;
            }

            try
            {
                _settings = _managerBuilder.GetFilterSettings();
            }
            catch (AuthorizationException err)
            {
                _informationManager.ShowAuthorizationException(err);
            }
            catch (DataManagerException err)
            {
                _informationManager.ShowError(err);
            }
        }

        /// <summary>
        /// Заполнение типов сообщивших о статусах документов
        /// </summary>
        private void FillDocumentTypes()
        {
            // Cached per instance for the role given to the constructor; a failed fetch leaves
            // this null and the next call retries.
            if (_documentTypes != null)
            {
                return;
            }

            try
            {
                _documentTypes = ((ICounterReportManager)_managerBuilder).GetCounterReportDocumentTypes(_role);
            }
            catch (AuthorizationException err)
            {
                _informationManager.ShowAuthorizationException(err);
            }
            catch (DataManagerException err)
            {
                _informationManager.ShowError(err);
            }
        }

        /// <summary>
        /// Applies one changed document to the cache without refetching everything. It returns
        /// early, without touching the cache or raising events, when settings or document types are
        /// unavailable, or when no counted setting has the document's MessageType.
        /// </summary>
        public void ChangeCache(IDocumentInfo documentInfo)
        {
            FillSettings();
            if (_settings == null)
            {
                return;
            }

            // Settings whose Status, WorkStage and MessageType all match the document; their
            // DocumentStatus values name the groups the document belongs to.
            List<IFilterSetting> addingStatusesForDocument =
                _settings.Where(x => x.Status == documentInfo.Status && x.WorkStage == documentInfo.WorkStage &&
                                     x.MessageType == documentInfo.MessageType).Select(x => x).ToList();

            FillDocumentTypes();
            if (_documentTypes == null)
            {
                return;
            }

            // Pairs every setting with every document type and keeps the settings whose
            // DocumentStatus equals a type's Status. These are the settings that feed a displayed
            // counter, and a setting appears once per matching type.
            List<IFilterSetting> addingCounterStatusesForDocument =
                _settings.SelectMany(setting => _documentTypes, (setting, type) => new { setting, type })
                    .Where(e => e.setting.DocumentStatus == (int)e.type.Status)
                    .Select(e => e.setting).ToList();

            List<IFilterSetting> filterSetting =
                addingCounterStatusesForDocument.FindAll(x => x.MessageType == documentInfo.MessageType);

            // A document with a MessageType no counted setting uses cannot change any counter, so
            // it is ignored.
            if (filterSetting.Count < 1)
            {
                return;
            }

            // If nothing is loaded yet, or the groups were cleared, the documents are fetched and
            // the groups for every counter type are built first. The change is then applied to a
            // complete cache rather than a cache holding only this document.
            if (_allDocuments == null || _documentsCache.Count == 0)
            {
                GeDocuments();
                if (_allDocuments == null)
                {
                    return;
                }
                // The first call to GetCachedDocuments builds the groups for every DocumentStatus
                // in the settings. Later calls in this loop return existing groups.
                foreach (IDocumentTypeInfo typeInfo in _documentTypes)
                {
                    GetCachedDocuments(typeInfo.Status);
                }
            }

            // The master list is updated by ID, replacing the old copy or adding the document if
            // it is new, so a later rebuild of the groups sees the current state.
            int index = _allDocuments.FindIndex(0, _allDocuments.Count, x => x.ID == documentInfo.ID);
            bool ifFound = index != -1;
            if (ifFound)
            {
                _allDocuments[index] = documentInfo;
            }
            else
            {
                _allDocuments.Add(documentInfo);
            }

            // The document is removed from every group first, because a status change can move it
            // out of a group it used to be in. FindAll makes a separate list, so removing from the
            // group does not disturb the loop.
            foreach (DocumentStatus documentStatus in _documentsCache.Keys)
            {
                List<IDocumentInfo> docsInCache = _documentsCache[documentStatus];

                List<IDocumentInfo> foundDocument =
                    docsInCache.FindAll(x => x.ID == documentInfo.ID);

                foreach (IDocumentInfo document in foundDocument)
                {
                    _documentsCache[documentStatus].Remove(document);
                }
            }

            // A document outside the user filter stays in _allDocuments but joins no group.
            if (MatchesFilter(documentInfo))
            {
                foreach (DocumentStatus documentStatus in addingStatusesForDocument.Select(setting => (DocumentStatus)setting.DocumentStatus))
                {
                    if (_documentsCache.ContainsKey(documentStatus))
                    {
                        _documentsCache[documentStatus].Add(documentInfo);
                    }
                    else
                    {
                        // Groups missing from the cache are created here, so a document can bring
                        // in a status that had no group before.
                        _documentsCache.Add(documentStatus, new List<IDocumentInfo> { documentInfo });
                    }

                    // Re-sorting after the add keeps each group newest-first, matching how
                    // GetCachedDocuments builds it.
                    _documentsCache[documentStatus] =
                        _documentsCache[documentStatus].OrderByDescending(x => x.PostedDate).ToList();
                }
            }

            // Counters are rebuilt from the group sizes before listeners are told, so handlers
            // read the new counts.
            ChangeCounter();
            InvokeCountersChanged();
        }

        /// <summary>
        /// Получает все документы удовлетворяющие по дате приема
        /// </summary>
        private void GeDocuments()
        {
            if (_allDocuments == null)
            {
                try
                {
                    String messageLabel;
                    // Reading FilterOptions instead of the field means a "now" window is
                    // recomputed to the current time for each fetch.
                    _allDocuments = ((ICounterReportManager)_managerBuilder).GetFilterCounterReport(FilterOptions, out messageLabel);

                    // A non-empty label from the manager is shown to the user through the
                    // OverflowError resource text. The documents that were returned are still
                    // kept.
                    if (!String.IsNullOrEmpty(messageLabel))
                    {
                        _informationManager.ShowError(
                        String.Format(SimpleResourceManager.Current.GetString("OverflowError"), messageLabel));
                    }

                }
                catch (AuthorizationException err)
                {
                    _informationManager.ShowAuthorizationException(err);
                }
                catch (DataManagerException err)
                {
                    _informationManager.ShowError(err);
                }
            }
        }

        /// <summary>
        /// Обновляет счетчики документов
        /// </summary>
        private void ChangeCounter()
        {
            // Rebuilds from scratch with one counter per group, including empty groups, which get
            // a count of zero.
            _counters.Clear();
            foreach (DocumentStatus documentStatus in _documentsCache.Keys)
            {
                _counters.Add(new DocumentInfoCounter(documentStatus, _documentsCache[documentStatus].Count));
            }
        }

        /// <summary>
        /// Возвращает счетчики документов
        /// </summary>
        /// <returns>Список</returns>
        public IEnumerable<DocumentInfoCounter> GetCounters()
        {
            // Callers get the internal list, so later Clear or ChangeCounter calls change what
            // they see.
            return _counters;
        }

        /// <summary>
        /// Rewrites each matching type's oName as its text before the first "/", trimmed, plus " /
        /// " and the count. For example, "Inbox / 5" with a count of 7 becomes "Inbox / 7". The
        /// passed objects are changed in place, and types with no counter keep their names.
        /// </summary>
        public List<IDocumentTypeInfo> ChangeTypeInfo(List<IDocumentTypeInfo> documentsType)
        {
            foreach (DocumentInfoCounter counter in _counters)
            {
                DocumentInfoCounter counter1 = counter;
                IDocumentTypeInfo type = documentsType.Find(x => x.Status == counter1.Status);
                if (type != null)
                {
                    string[] splitName = type.oName.Split(new[] { "/" }, StringSplitOptions.None);
                    if (splitName.Length != 0)
                    {
                        type.oName = splitName[0].Trim() + " / " + counter1.Count;
                    }
                    else
                    {
                        type.oName = type.oName.Trim() + " / " + counter1.Count;
                    }
                }
            }
            return documentsType;
        }

        /// <summary>
        /// Возвращает или заполняет документы по их состоянию
        /// </summary>
        /// <param name="status">Состояние документа</param>
        /// <returns>Список документов</returns>
        private IEnumerable<IDocumentInfo> GetCachedDocuments(DocumentStatus status)
        {
            // Status 0, documents not fetched, or settings not loaded all give an empty list
            // without building anything.
            if (status == (DocumentStatus)0 || _allDocuments == null || _settings == null)
            {
                return new List<IDocumentInfo>(0);
            }

            if (_documentsCache.ContainsKey(status))
            {
                return _documentsCache[status];
            }

            // A single miss builds the group for every distinct DocumentStatus in the settings.
            // For example, settings with DocumentStatus 1, 1 and 2 give groups 1 and 2, and group
            // 1 takes the documents that match either of its two settings.
            var statuses = _settings.Select(x => x.DocumentStatus).Distinct().ToList();

            foreach (int stat in statuses)
            {
                var curStat = stat;
                List<IFilterSetting> settings =
                       _settings.Where(x => x.DocumentStatus == curStat).ToList();

                // A document joins the group when its Status, WorkStage and MessageType all equal
                // those of at least one setting for that status.
                var items =
                    _allDocuments.Where(
                        x => settings.Exists(y => y.Status == x.Status && 
                                                  x.WorkStage == y.WorkStage && 
                                                  x.MessageType == y.MessageType)).ToList();

                List<IDocumentInfo> filteredItems = items.Where(MatchesFilter).ToList();

                var sortedItems =
                    filteredItems.OrderByDescending(x => x.PostedDate).ToList();

                var docStatus = (DocumentStatus)curStat;
                // An existing group is never overwritten, so groups changed by ChangeCache
                // survive, and a counter is added only together with a new group, which keeps the
                // counts free of duplicates.
                if (!_documentsCache.ContainsKey(docStatus))
                {
                    _documentsCache.Add(docStatus, sortedItems);
                    _counters.Add(new DocumentInfoCounter(docStatus, sortedItems.Count));
                }
            }

            InvokeCountersChanged();

            // A requested status that no setting produces gets an empty list.
            if (!_documentsCache.ContainsKey(status))
            {
                return new List<IDocumentInfo>(0);
            }

            return _documentsCache[status];
        }
    }
}
