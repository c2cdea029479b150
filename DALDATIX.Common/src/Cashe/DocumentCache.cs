/*
 * Keeps an in-memory set of documents fetched from the document manager and splits it into lists
 * keyed by DocumentStatus, with one counter per list. Get loads the full set with the current
 * filter options, loads the filter settings, then builds every status list in one pass by matching
 * settings on Status, WorkStage and MessageType and applying the user filter. ChangeCache applies
 * one changed document to the full set and to the status lists, then rebuilds the counters and
 * raises CountersChanged. Filter options are read from FilterOptions.config when the cache is
 * built. SaveFilterOptions writes them back and decides whether the fetched documents or only the
 * status lists must be dropped. The settings list is static, so it is shared by every instance and
 * loaded at most once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
using log4net;

namespace DALDATIX.Common.Cashe
{
    public class DocumentCache
    {
        #region Поля закрытого класса

        /// <summary>
        /// Supplies the filter options object, the filter settings, the document types for a role
        /// and the document lists themselves.
        /// </summary>
        private readonly IDocumentManager _managerBuilder;
        /// <summary>
        /// Failures from the manager are shown to the user through this object instead of being
        /// thrown to the caller.
        /// </summary>
        private readonly IInformationManager _informationManager;
        private readonly ModuleRole _role;
        private readonly string _configPath;
        /// <summary>
        /// Holds the full fetched set; null means not loaded yet or cleared, and GeDocuments
        /// fetches only in that case.
        /// </summary>
        private List<IDocumentInfo> _allDocuments;
        /// <summary>
        /// Each list is ordered newest PostedDate first. One document can sit in several lists when
        /// settings for several statuses match it.
        /// </summary>
        private readonly Dictionary<DocumentStatus, List<IDocumentInfo>> _documentsCache = new Dictionary<DocumentStatus, List<IDocumentInfo>>();
        /// <summary>
        /// Holds one entry per built status list. ChangeCounter rebuilds it and GetCachedDocuments
        /// appends to it.
        /// </summary>
        private readonly List<DocumentInfoCounter> _counters = new List<DocumentInfoCounter>();
        /// <summary>
        /// Loaded once per instance for _role; Clear does not reset it.
        /// </summary>
        private List<IDocumentTypeInfo> _documentTypes;
        /// <summary>
        /// Static and never reset in this class, so once loaded the settings stay for all
        /// instances.
        /// </summary>
        private static List<IFilterSetting> _settings;
        /// <summary>
        /// The current options; the FilterOptions property hands out clones of it.
        /// </summary>
        private IFilterOptions _filterOptions;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Конструкторы

        /// <summary>
        /// configPath is joined to the file name by plain concatenation, so it must already end
        /// with a path separator.
        /// </summary>
        public DocumentCache(IDocumentManager managerBuilder, IInformationManager informationManager, string configPath, ModuleRole role)
        {
            _managerBuilder = managerBuilder;
            _informationManager = informationManager;
            _configPath = configPath;
            _role = role;
            LoadFilterOptions();
            log4net.Config.XmlConfigurator.Configure();
        }
        #endregion

        #region Свойства класса
        public IFilterOptions FilterOptions
        {
            get
            {
                // In rolling mode the receive window is recomputed on every read and written into
                // the stored options too. For example, ReceiveDayCount 7 gives a begin of
                // DateTime.Now.MinCurrent() minus 7 days; with no count the offset is 3 days.
                if (_filterOptions.IsReceiveDateNow)
                {
                    _filterOptions.ReceiveDateEnd = DateTime.Now.MaxCurrent();
                    _filterOptions.ReceiveDateBegin = _filterOptions.ReceiveDayCount == null ? DateTime.Now.MinCurrent().AddDays(-3) : DateTime.Now.MinCurrent().AddDays(-_filterOptions.ReceiveDayCount.Value);
                }
                // A clone is returned so callers can edit it freely; SaveFilterOptions later
                // compares their copy with the stored one through Equals.
                return (IFilterOptions)_filterOptions.Clone();
            }
        }
        #endregion

        #region События класса

        public event EventHandler CountersChanged;
        private void InvokeCountersChanged()
        {
            // The delegate is copied to a local so a handler removed between the null check and
            // the call cannot cause a null invocation.
            var eh = CountersChanged;
            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Методы закрытого класса
        private void LoadFilterOptions()
        {
            // The options object is created before reading the file, so a failed read still leaves
            // a usable object.
            _filterOptions = _managerBuilder.CreateFilterOptions();
            try
            {
                using (var sr = new StreamReader(_configPath + "FilterOptions.config", Encoding.UTF8))
                {
                    var xmlDocument = new XmlDocument();
                    // With no resolver, external resources referenced from the XML are not fetched
                    // while loading.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(sr);
                    var rootNode = xmlDocument["FilterOptions"];
                    // A file without a FilterOptions root leaves the fresh object as created, and
                    // the default dates are not applied in that case.
                    if (rootNode != null)
                    {
                        _filterOptions.IsReceiveDateNow = rootNode.ReadNodeAsBoolean("IsReceiveDateNow");
                        _filterOptions.ReceiveDayCount = rootNode.ReadNodeAsInt("ReceiveDayCount");
                        _filterOptions.AmountCurrencyBegin = rootNode.ReadNodeAsDecimal("AmountCurrencyBegin");
                        _filterOptions.AmountCurrencyEnd = rootNode.ReadNodeAsDecimal("AmountCurrencyEnd");
                        _filterOptions.AmountCurrencyTengeBegin = rootNode.ReadNodeAsDecimal("AmountCurrencyTengeBegin");
                        _filterOptions.AmountCurrencyTengeEnd = rootNode.ReadNodeAsDecimal("AmountCurrencyTengeEnd");
                        _filterOptions.Currencycode = rootNode.ReadNodeAsInt("Currencycode");
                        _filterOptions.IdTypeOperation = rootNode.ReadNodeAsInt("IdTypeOperation");
                        _filterOptions.IdViewOperation = rootNode.ReadNodeAsInt("IdViewOperation");
                        _filterOptions.NumberBegin = rootNode.ReadNodeAsDecimal("NumberBegin");
                        _filterOptions.NumberEnd = rootNode.ReadNodeAsDecimal("NumberEnd");
                        _filterOptions.OperationNumber = rootNode.ReadNodeAsString("OperationNumber");
                        _filterOptions.OperationStatus = rootNode.ReadNodeAsInt("OperationStatus");
                        _filterOptions.Reason = rootNode.ReadNodeAsInt("Reason");
                        _filterOptions.SuspicionCriteria = rootNode.ReadNodeAsInt("SuspicionCriteria");
                        _filterOptions.ReceiveDateBegin = rootNode.ReadNodeAsDateTime("ReceiveDateBegin");
                        _filterOptions.ReceiveDateEnd = rootNode.ReadNodeAsDateTime("ReceiveDateEnd");
                        _filterOptions.SendDateBegin = rootNode.ReadNodeAsDateTime("SendDateBegin");
                        _filterOptions.SendDateEnd = rootNode.ReadNodeAsDateTime("SendDateEnd");
                        _filterOptions.SfmName = rootNode.ReadNodeAsString("SfmName");
                        _filterOptions.SfmType = rootNode.ReadNodeAsInt("SfmType");
                        _filterOptions.SourceType = rootNode.ReadNodeAsInt("SourceType");
                        _filterOptions.DocumentType = rootNode.ReadNodeAsInt("DocumentType");
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing file or an unreadable value, lands here. Values
                // assigned before the failure stay, and only the two receive dates are reset.
                SetOptionsDefaultValues();
            }
        }

        private void SetOptionsDefaultValues()
        {
            // Only the receive window gets defaults; every other option keeps what
            // CreateFilterOptions produced.
            _filterOptions.ReceiveDateBegin = new DateTime(2009, 8, 1).MinCurrent();
            _filterOptions.ReceiveDateEnd = new DateTime(9998, 8, 30);
        }

        private void FillSettings()
        {
            // Settings are fetched once. After a failure they stay null, callers check for null,
            // and the next call tries again.
            if (_settings != null)
                return;

            try
            {
                _settings = _managerBuilder.GetFilterSettings();
            }
            catch (AuthorizationException e)
            {
                _informationManager.ShowAuthorizationException(e);
            }
            catch (DataManagerException e)
            {
                _informationManager.ShowError(e);
            }
        }

        private void FillDocumentTypes()
        {
            // Same pattern as FillSettings: fetched once for _role, left null on failure, and
            // retried on the next call.
            if (_documentTypes != null)
                return;

            try
            {
                _documentTypes = _managerBuilder.GetDocumentTypes(_role);
            }
            catch (AuthorizationException e)
            {
                _informationManager.ShowAuthorizationException(e);
            }
            catch (DataManagerException e)
            {
                _informationManager.ShowError(e);
            }
        }

        /// <summary>
        /// The user filter, as the fill pass and ChangeCache apply it. Each bound left unset falls
        /// back to the type's min or max value, so IsBetween does not restrict that side.
        /// </summary>
        private bool MatchesFilter(IDocumentInfo x)
        {
            return x.CreatedDate.IsBetween(_filterOptions.SendDateBegin ?? DateTime.MinValue, _filterOptions.SendDateEnd ?? DateTime.MaxValue) &&
                   x.AmountCurrency.IsBetween(_filterOptions.AmountCurrencyBegin ?? decimal.MinValue, _filterOptions.AmountCurrencyEnd ?? decimal.MaxValue) &&
                   x.AmountCurrencyTenge.IsBetween(_filterOptions.AmountCurrencyTengeBegin ?? decimal.MinValue, _filterOptions.AmountCurrencyTengeEnd ?? decimal.MaxValue) &&
                   x.DocumentNumber.IsBetween(_filterOptions.NumberBegin ?? decimal.MinValue, _filterOptions.NumberEnd ?? decimal.MaxValue) &&
                   x.CurrencyCode.HasValueAndEquals(_filterOptions.Currencycode) &&
                   x.IDTypeOperation.HasValueAndEquals(_filterOptions.IdTypeOperation) &&
                   x.IDViewOperation.HasValueAndEquals(_filterOptions.IdViewOperation) &&
                   x.Messreason.HasValueAndEquals(_filterOptions.Reason) &&
                   x.OperationStatus.HasValueAndEquals(_filterOptions.OperationStatus) &&
                   x.VelvazoName.HasValueAndContainsWithoutCase(_filterOptions.SfmName) &&
                   x.CodeSFM.HasValueAndEquals(_filterOptions.SfmType) &&
                   x.SourceType.HasValueAndEquals(_filterOptions.SourceType) && x.ReportsType.HasValueAndEquals(_filterOptions.DocumentType);
        }

        /// <summary>
        /// Applies one added or changed document without a full reload. It returns early on a null
        /// document, on missing settings or types, or when the document's MessageType is not
        /// covered by this role.
        /// </summary>
        public void ChangeCache(IDocumentInfo documentInfo)
        {
            if (documentInfo == null)
                return;
            log.Info("Entering...");
            FillSettings();
            log.Info("After FillSettings()");
            if (_settings == null)
                return;
            // These are the settings that match this exact document by Status, WorkStage and
            // MessageType. Their DocumentStatus values decide which cache lists will hold the
            // document after the update.
            var settings =
                _settings.Where(
                    x =>
                    documentInfo.Status == x.Status && documentInfo.WorkStage == x.WorkStage &&
                    documentInfo.MessageType == x.MessageType).Select(x => x).ToList();

            FillDocumentTypes();
            log.Info("After FillDocumentTypes()");
            if (_documentTypes == null)
                return;
            // Cross-joins settings with document types and keeps the settings whose DocumentStatus
            // equals a type's Status, meaning the statuses this role shows. A setting matching two
            // types appears twice, which does not change the count check below.
            var statuses = _settings.SelectMany(setting => _documentTypes, (setting, type) => new { setting, type })
                .Where(e => e.setting.DocumentStatus == (int)e.type.Status).Select(e => e.setting)
                .ToList();

            // When no role status uses the document's MessageType, the document is ignored and the
            // counters are not touched.
            var countTypes = statuses.FindAll(x => x.MessageType == documentInfo.MessageType);
            if (countTypes.Count < 1)
                return;
            log.Info("After countTypes.Count < 1");
            // When nothing has been loaded yet, or the status lists were cleared, the full document
            // set is fetched and every role status is built first. The incoming change is then
            // applied on top of a complete cache, not on top of an empty one.
            if (_allDocuments == null || _documentsCache.Count == 0)
            {
                // GeDocuments only fetches while _allDocuments is null. If only the status lists
                // were cleared, the loaded set is reused and the lists are rebuilt from it.
                GeDocuments();
                log.Info("After GeDocuments()");
                if (_allDocuments == null)
                    return;
                foreach (DocumentStatus status in _documentTypes.Select(x => x.Status))
                {
                    // Once the first call builds the lists, later iterations return straight from
                    // the cache, so the loop mainly serves the first status.
                    GetCachedDocuments(status);

                }
            }
            log.Info("After _allDocuments");
            // A known document is replaced at its position; an unknown one is appended at the end.
            var index = _allDocuments.FindIndex(0, _allDocuments.Count, x => x.ID == documentInfo.ID);
            var documentExits = index != -1;
            if (documentExits)
            {
                _allDocuments[index] = documentInfo;
            }
            else
            {
                _allDocuments.Add(documentInfo);
            }
            log.Info("After if (documentExits)");
            // The old copy is removed from every status list, because the change may have moved
            // the document to another status.
            foreach (var status in _documentsCache.Keys)
            {
                var cachedList = _documentsCache[status];
                var documentInfo1 = documentInfo;
                var documents = cachedList.FindAll(x => x.ID == documentInfo1.ID);
                foreach (var document in documents)
                {
                    // This mutates the list object itself, so a list handed out earlier by Get
                    // loses the document too.
                    _documentsCache[status].Remove(document);
                }
            }
            log.Info("After foreach (DocumentStatus status in _documentsCache.Keys)");
            // The document is added only to the statuses whose settings match it, and each touched
            // list is re-sorted newest PostedDate first. The user filter options are applied as a
            // full reload applies them, so a changed document they exclude is not re-added.
            if (MatchesFilter(documentInfo))
            {
                foreach (DocumentStatus status in settings.Select(setting => (DocumentStatus)setting.DocumentStatus))
                {
                    if (_documentsCache.ContainsKey(status))
                    {
                        _documentsCache[status].Add(documentInfo);
                    }
                    else
                    {
                        _documentsCache.Add(status, new List<IDocumentInfo> { documentInfo });
                    }
                    // The sorted result is a new list stored under the key. Lists handed out
                    // earlier keep their old contents and do not see this addition.
                    _documentsCache[status] =
                        _documentsCache[status].OrderByDescending(x => x.PostedDate).ToList();
                }
            }
            log.Info("After foreach (DocumentStatus status in settings.Select(setting => (DocumentStatus)setting.DocumentStatus))");
            // Counters are rebuilt from every cached list, so statuses first created above also
            // get a counter.
            ChangeCounter();
            log.Info("After ChangeCounter()");
            InvokeCountersChanged();
            log.Info("After InvokeCountersChanged()");
        }

        /// <summary>
        /// Fetches only when nothing is loaded. Reading FilterOptions first refreshes the rolling
        /// receive window.
        /// </summary>
        private void GeDocuments()
        {
            if (_allDocuments == null)
            {
                try
                {
                    string overflowError;
                    _allDocuments = _managerBuilder.GetFilter(FilterOptions, out overflowError);
                    // An overflow message is shown as a warning, and the documents that were
                    // returned are still kept.
                    if (!String.IsNullOrEmpty(overflowError))
                    {
                        _informationManager.ShowError(String.Format(SimpleResourceManager.Current.GetString("OverflowError"), overflowError));
                    }
                }
                catch (AuthorizationException e)
                {
                    // On an authorization or data manager error _allDocuments stays null, and
                    // later steps return empty results.
                    _informationManager.ShowAuthorizationException(e);

                }
                catch (DataManagerException e)
                {
                    _informationManager.ShowError(e);
                }

            }
        }

        private void ChangeCounter()
        {
            // Counters are rebuilt from scratch, in the order of the dictionary keys.
            _counters.Clear();
            foreach (var duct in _documentsCache.Keys)
            {
                _counters.Add(new DocumentInfoCounter(duct, _documentsCache[duct].Count));
            }
        }
        public IEnumerable<DocumentInfoCounter> GetCounters()
        {
            // Returns the live list, not a copy, so callers see later changes made to it.
            return _counters;
        }
        /// <summary>
        /// Appends each status count to the matching type's oName, changing the passed objects, and
        /// returns the same list. Types without a counter keep their name.
        /// </summary>
        public List<IDocumentTypeInfo> ChangeTypeInfo(List<IDocumentTypeInfo> documentsType)
        {
            foreach (DocumentInfoCounter counter in _counters)
            {
                DocumentInfoCounter counter1 = counter;
                var info = documentsType.Find(x => x.Status == counter1.Status);
                if (info != null)
                {
                    // Only the text before the first "/" is kept, so repeated calls replace the
                    // count instead of stacking it. For example, "Incoming / 5" with a count of 7
                    // becomes "Incoming / 7".
                    var strings = info.oName.Split(new[] { "/" }, StringSplitOptions.None);
                    info.oName = strings.Length == 0 ? info.oName.Trim() + " / " + counter1.Count : strings[0].Trim() + " / " + counter1.Count;
                }
            }

            return documentsType;
        }
        #endregion

        #region Методы закрытого класса
        /// <summary>
        /// This builds the list for every configured status in one pass, not only the requested
        /// one, and adds a counter for each newly built status. Statuses already present are kept
        /// as they are. It returns an empty list for Unknown, when nothing or no settings are
        /// loaded, or when no setting maps to the status. It raises CountersChanged even when
        /// nothing new was built.
        /// </summary>
        IEnumerable<IDocumentInfo> GetCachedDocuments(DocumentStatus status)
        {
            if (status == DocumentStatus.Unknown || _allDocuments == null || _settings == null)
                return new List<IDocumentInfo>(0);

            // The cached list itself is returned, not a copy.
            if (_documentsCache.ContainsKey(status))
                return _documentsCache[status];

            // Each distinct DocumentStatus across all settings gets its own list, including ones
            // no document type of this role uses.
            var settingsDistinct = _settings.Select(x => x.DocumentStatus).Distinct().ToList();
            foreach (var stat in settingsDistinct)
            {
                var settings = _settings.Where(x => x.DocumentStatus == stat).ToList();

                // A document qualifies when at least one setting of this status has the same
                // Status, WorkStage and MessageType.
                var allDocumentsTemp =
                    _allDocuments.Where(x => settings.Exists(y => y.Status == x.Status && x.WorkStage == y.WorkStage && x.MessageType == y.MessageType)).ToList();

                var temp = allDocumentsTemp.Where(MatchesFilter);
                var temp1 = temp.ToList();
               
                var filtered = temp1.Where(x => settings.Exists(y => y.Status == x.Status && x.WorkStage == y.WorkStage && x.MessageType == y.MessageType));
               
                var filteredList = filtered.ToList();
               
                var documents = filteredList.OrderByDescending(x => x.PostedDate).ToList();

                // The setting's DocumentStatus is an integer and is cast to the enum to serve as
                // the key.
                var documentStatus = (DocumentStatus)stat;
                // Lists already present, for example ones built by ChangeCache, are kept as they
                // are and get no second counter.
                if (!_documentsCache.ContainsKey(documentStatus))
                {
                    _documentsCache.Add(documentStatus, documents);
                    _counters.Add(new DocumentInfoCounter(documentStatus, documents.Count));
                }
            }

            InvokeCountersChanged();

            return !_documentsCache.ContainsKey(status) ? new List<IDocumentInfo>(0) : _documentsCache[status];
        }
        #endregion

        #region Методы класса

        /// <summary>
        /// Documents are fetched before settings. If either step fails, GetCachedDocuments returns
        /// an empty list, and the next call tries again.
        /// </summary>
        public IEnumerable<IDocumentInfo> Get(DocumentStatus status)
        {
            GeDocuments();
            FillSettings();
            return GetCachedDocuments(status);
        }

        /// <summary>
        /// Drops the fetched documents, status lists and counters; settings, document types and
        /// filter options stay. The next Get fetches everything again.
        /// </summary>
        public void Clear()
        {
            _allDocuments = null;
            _documentsCache.Clear();
            _counters.Clear();
        }
        #endregion

        #region Методы открытого класса
        /// <summary>
        /// A change to the receive date window, a switch to rolling mode, or a change of its day
        /// count drops the loaded documents so they are fetched again with the new range. Other changes only
        /// rebuild the per-status lists from the documents already loaded. Options equal to the
        /// current ones are ignored.
        /// </summary>
        public void SaveFilterOptions(IFilterOptions options)
        {
            // Equals runs against the stored options, which FilterOptions may have just updated in
            // rolling mode.
            if (options == null || _filterOptions.Equals(options))
                return;
            if (options.IsReceiveDateNow)
            {
                // Switching into rolling mode or changing its day count changes the fetched range,
                // so everything is dropped.
                if (!_filterOptions.IsReceiveDateNow || options.ReceiveDayCount != _filterOptions.ReceiveDayCount)
                {
                    Clear();
                }
                else
                {
                    // Only the status lists go; the next Get rebuilds them from the documents
                    // already loaded.
                    _documentsCache.Clear();
                    _counters.Clear();
                }
            }
            else
            {
                // The comparison uses the caller's dates as given, before the normalization below.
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

                // Missing dates get the same fixed defaults as SetOptionsDefaultValues. Present
                // dates are moved to MinCurrent for the begin and MaxCurrent for the end.
                options.ReceiveDateBegin = options.ReceiveDateBegin == null
                                   ? new DateTime(2009, 8, 1).MinCurrent() :
                                   options.ReceiveDateBegin.Value.MinCurrent();
                options.ReceiveDateEnd = options.ReceiveDateEnd == null
                                   ? new DateTime(9998, 8, 30) :
                                   options.ReceiveDateEnd.Value.MaxCurrent();
            }
            try
            {
                var settings = new XmlWriterSettings { Encoding = Encoding.UTF8, Indent = true };
                using (var writer = XmlWriter.Create(_configPath + "FilterOptions.config", settings))
                {
                    if (writer != null)
                    {
                        writer.WriteStartElement("FilterOptions");
                        writer.WriteElementString("IsReceiveDateNow", options.IsReceiveDateNow.ToString());
                        writer.Write("ReceiveDayCount", options.ReceiveDayCount);
                        writer.Write("AmountCurrencyBegin", options.AmountCurrencyBegin);
                        writer.Write("AmountCurrencyEnd", options.AmountCurrencyEnd);
                        writer.Write("AmountCurrencyTengeBegin", options.AmountCurrencyTengeBegin);
                        writer.Write("AmountCurrencyTengeEnd", options.AmountCurrencyTengeEnd);
                        writer.Write("Currencycode", options.Currencycode);
                        writer.Write("IdTypeOperation", options.IdTypeOperation);
                        writer.Write("IdViewOperation", options.IdViewOperation);
                        writer.Write("NumberBegin", options.NumberBegin);
                        writer.Write("NumberEnd", options.NumberEnd);
                        writer.Write("OperationNumber", options.OperationNumber);
                        writer.Write("OperationStatus", options.OperationStatus);
                        writer.Write("Reason", options.Reason);
                        writer.Write("SuspicionCriteria", options.SuspicionCriteria);
                        writer.Write("ReceiveDateBegin", options.ReceiveDateBegin);
                        writer.Write("ReceiveDateEnd", options.ReceiveDateEnd, false);
                        writer.Write("SendDateBegin", options.SendDateBegin);
                        // SendDateEnd is normalized on the options object itself, so the stored
                        // options carry the adjusted value too.
                        if (options.SendDateEnd != null)
                            options.SendDateEnd = options.SendDateEnd.Value.MaxCurrent();
                        writer.Write("SendDateEnd", options.SendDateEnd, false);
                        writer.Write("SfmName", options.SfmName);
                        writer.Write("SfmType", options.SfmType);
                        writer.Write("SourceType", options.SourceType);
                        writer.Write("DocumentType", options.DocumentType);

                        writer.WriteEndElement();
                    }
                }
                // The options become current only after the file is written. On failure the old
                // options stay, but the caches cleared above remain cleared.
                _filterOptions = options;
            }
            catch (Exception e)
            {
                // Only the message text is shown; the exception does not reach the caller.
                _informationManager.ShowError(e.Message);
            }
            
        }
        #endregion
    }
}
