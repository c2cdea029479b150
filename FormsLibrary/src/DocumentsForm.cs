/*
 * Shows three linked lists: document types on the left, the documents of the selected type in the
 * middle, and a tree of child items for the selected document. The host supplies data through
 * delegate properties (DocumentsTypeGetter, DocumentGetter, ChildsGetter, MessreasonGetter) and
 * receives user actions through events (GetDocuments, SelectedDocumentValue,
 * ALLSelectedDocumentValue, ReceiveDocuments, FilterFormShow, ChildView). OnShown sets the column
 * getters and loads the types. Selecting a type raises GetDocuments and fills the document list,
 * and selecting a document calls ChildsGetter to build the tree. Refills of the type list detach
 * its selection handler so that restoring a selection does not start a second document load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALDATIX.DataManager.DataObjects;
using FormsLibrary.Helper;
using FormsLibrary.Interfaces;
using ObjectListViewComponent;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.DataManager.Common.Enums;
using MessageType = DALDATIX.DataManager.Common.Enums.MessageType;
using DALDATIX.DataManager.Common.Interfaces;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Objects;
using DALDATIX.ResourceHandler;

namespace FormsLibrary
{
    public partial class DocumentsForm : Form, IDocumentsForm, IPermissionsForm
    {
        #region [ Constructors ]

        /// <summary>
        /// Read only by FillReportsTypeValues. It stays null when the form is built through the
        /// internal constructor, and SetAspectGetter reads it on first show.
        /// </summary>
        private readonly IDirectoryService directoryService;

        internal DocumentsForm()
        {
            // User painting with an off-screen buffer is turned on before the designer controls
            // are created. UpdateStyles applies the new style bits to the window.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the internal constructor, so the styles and controls exist before the service
        /// is stored.
        /// </summary>
        public DocumentsForm(IDirectoryService directoryService)
            : this()
        {
            this.directoryService = directoryService;
        }

        #endregion [ Constructors ]

        /// <summary>
        /// Резервное свойство для получения списка категорий запроса от пользователя из вне формы на которой запущен контол
        /// </summary>
        public MessreasonListGetter MessreasonGetter { get; set; }

        #region [ Public events ]

        /// <summary>
        /// событие вызывает переход на дочерний документ
        /// </summary>
        public event DocumentsFormChildViewEventHandler ChildView;

        /// <summary>
        /// Событие связано с формой фильтра документов
        /// </summary>
        public event DocumentsFormFilterFormShowEventHandler FilterFormShow;

        /// <summary>
        /// Событие вызывает метод получения списка документов по типу документов
        /// </summary>
        public event DocumentsFormGetDocumentsEventHandler GetDocuments;

        /// <summary>
        /// Событие вызывает метод подготовки выбранного документа для заполнения информацией
        /// </summary>
        public event DocumentsFormSelectedDocumentValueEventHandler SelectedDocumentValue;

        /// <summary>
        /// Событие вызывает метод формирует xml для отправляемых документов
        /// </summary>
        public event DocumentsFormALLSelectedDocumentValueEventHandler ALLSelectedDocumentValue;

        /// <summary>
        /// Событие вызывает метод загрузки входящих документов на указанный адрес
        /// </summary>
        public event DocumentsFormReceiveDocumentsEventHandler ReceiveDocuments;

        /// <summary>
        /// Событие вызывает метод загрузки отчета о проведении конкурса
        /// </summary>
        public event DocumentsFormReceiveDocumentsEventHandler RequestCounterReport;

        #endregion [ Public events ]

        #region [ Properties ]

        /// <summary>
        /// Метод получения списка документов, которые пользователь отметил как передаваемые в ОМС.
        /// </summary>
        public DocumentsFormGetTicketsDelegate TicketsGetter { get; set; }

        /// <summary>
        /// Резервное поле для получения списка документов, которые являются подчиненными к одному
        /// </summary>
        public DocumentsFormChildsGetter ChildsGetter { get; set; }

        public DocumentsFormChildsGetterByID ChildsGetterByID { get; set; }

        /// <summary>
        /// Резервное поле для получения списка типов документов
        /// </summary>
        public DocumentsFormDocumetsTypeGetter DocumentsTypeGetter { get; set; }

        /// <summary>
        /// Резервное поле для получения количеств документов
        /// </summary>
        public DocumentsCountGetter DocumentsCountGetter { get; set; }

        /// <summary>
        /// Returns the documents for one DocumentStatus. UpdateListViewDocuments calls it with the
        /// status of the selected type.
        /// </summary>
        public DocumentsFormGetter DocumentGetter { get; set; }
        public DocumentRegCountGetter DocumentRegCountGetter { get; set; }
        public DocumentErrorCountGetter DocumentErrorCountGetter { get; set; }

        /// <summary>
        /// Резервное поле метода обновления списка
        /// </summary>
        public void UpdateData()
        {
            // May be called from a worker thread. It re-runs itself synchronously on the UI thread
            // and returns, so the list work below runs only there.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateData));
                return;
            }

            // Types are reloaded first, so UpdateListViewDocuments reads the type that was
            // reselected by index.
            FillDocumetTypesListView();
            UpdateListViewDocuments();
        }

        public void RefreshDocumentsType()
        {
            // Detaching the handler keeps the clear-and-reselect inside the refill from raising
            // GetDocuments and reloading the document list.
            listViewDocumetsType.ItemSelectionChanged -= DocumetsTypeListView_ItemSelectionChanged;
            FillDocumetTypesListView();
            listViewDocumetsType.ItemSelectionChanged += DocumetsTypeListView_ItemSelectionChanged;
        }

        /// <summary>
        /// Фильтр документов
        /// </summary>
        /// <param name="filterlist"></param>
        public void ApplyFilter(IEnumerable<IDocumentInfo> filterlist)
        {
            // The previous selection is passed to FillDocuments, which reselects it by ID in the
            // filtered list if it is still present.
            var lastDocument = ListViewDocuments.SelectedObject as IDocumentInfo;
            ListViewDocuments.ClearObjects();

            // Types are refilled with the handler detached, so a restored type selection does not
            // replace the filtered documents with the full list for that type.
            listViewDocumetsType.ItemSelectionChanged -= DocumetsTypeListView_ItemSelectionChanged;
            FillDocumetTypesListView();
            listViewDocumetsType.ItemSelectionChanged += DocumetsTypeListView_ItemSelectionChanged;

            FillDocuments(filterlist, lastDocument);
        }

        /// <summary>
        /// Устанавливает колличество документов по их праву
        /// </summary>
        /// <param name="counters"></param>
        public void SetDocumentCounters(IEnumerable<DocumentInfoCounter> counters)
        {
            // Each counter rewrites the caption of the first type with the same Status to "text
            // before the first slash / count". For example, oName "Incoming / 3" with Count 5
            // splits into "Incoming " and " 3", and becomes "Incoming / 5". Counters with no
            // matching type are ignored.
            if (listViewDocumetsType.Objects != null)
            {
                // The capacity is taken from the data source count, and the loop copies the same
                // type objects, so captions are edited in place.
                var list = new List<IDocumentTypeInfo>(listViewDocumetsType.DataSource.GetObjectCount());

                foreach (IDocumentTypeInfo item in listViewDocumetsType.Objects)
                {
                    list.Add(item);
                }

                foreach (var counter in counters)
                {
                    IDocumentTypeInfo type = list.Find(x => x.Status == counter.Status);
                    if (type != null)
                    {
                        var str = type.oName.Split(new[] { "/" }, StringSplitOptions.None);
                        if (str.Length > 0)
                        {
                            type.oName = string.Format("{0} / {1}", str[0].Trim(), counter.Count);
                        }
                        else
                        {
                            type.oName = string.Format("{0} / {1}", type.oName.Trim(), counter.Count);
                        }
                    }
                }

                // The list is rebuilt from the same objects in the same order, so the saved index
                // points to the same type afterwards.
                int? selected = null;

                if (listViewDocumetsType.SelectedObject != null)
                {
                    selected = listViewDocumetsType.IndexOf(listViewDocumetsType.SelectedObject);
                }

                // The handler is detached across clear, set and reselect so the restored selection
                // does not reload documents. It is reattached at the end.
                listViewDocumetsType.ItemSelectionChanged -= DocumetsTypeListView_ItemSelectionChanged;
                listViewDocumetsType.ClearObjects();
                listViewDocumetsType.SetObjects(list);

                if (selected != null)
                {
                    if (selected.Value != -1 && selected != null)
                    {
                        listViewDocumetsType.Items[selected.Value].Focused = true;
                        listViewDocumetsType.Items[selected.Value].Selected = true;
                    }
                }

                listViewDocumetsType.ItemSelectionChanged += DocumetsTypeListView_ItemSelectionChanged;
            }
        }

        /// <summary>
        /// Устанавливает права доступа пользователя для кнопоки "Отправить"
        /// </summary>
        /// <param name="value"></param>
        public void SetEnableSendedButton(bool value)
        {
            // Changes only Enabled. Visibility of the same button is set separately by
            // OverSetPermissions from the role.
            toolStripButtonDocumentSendChecked.Enabled = value;
        }

        #endregion [ Properties ]

        public OrganisationFormTypesGetter OrganisationFormTypesGetter { get; set; }

        public OrganizationsTypesGetter OrganizationsTypesGetter { get; set; }

        public event DocumentsFormChildResendEventHandler ChildResend;

        public void LockRefresh()
        {
        }

        public void UnlockRefresh()
        {
        }

        /// <summary>
        /// Maps numeric MessageType values to display text from the form resources. Dictionary.Add
        /// throws on a repeated key, so this must run once per form. It is reached only through
        /// SetAspectGetter, which OnShown calls.
        /// </summary>
        private void FillMessageTypeValues()
        {
            _messageTypeColl.Add(1, GetItem("Form.DocumentsForm.MessageType1"));
            _messageTypeColl.Add(2, GetItem("Form.DocumentsForm.MessageType2"));
            _messageTypeColl.Add(3, GetItem("Form.DocumentsForm.MessageType3"));
            _messageTypeColl.Add(4, GetItem("Form.DocumentsForm.MessageType4"));
            _messageTypeColl.Add(5, GetItem("Form.DocumentsForm.MessageType5"));
            _messageTypeColl.Add(6, GetItem("Form.DocumentsForm.MessageType6"));
            _messageTypeColl.Add(11, GetItem("Form.DocumentsForm.MessageType11"));
            _messageTypeColl.Add(12, GetItem("Form.DocumentsForm.MessageType12"));
            _messageTypeColl.Add(13, GetItem("Form.DocumentsForm.MessageType13"));
            _messageTypeColl.Add(14, GetItem("Form.DocumentsForm.MessageType14"));
            _messageTypeColl.Add(15, GetItem("Form.DocumentsForm.MessageType15"));
            _messageTypeColl.Add(16, GetItem("Form.DocumentsForm.MessageType16"));
            _messageTypeColl.Add(17, GetItem("Form.DocumentsForm.MessageType17"));
            _messageTypeColl.Add(18, GetItem("Form.DocumentsForm.MessageType18"));
            _messageTypeColl.Add(19, GetItem("Form.DocumentsForm.MessageType19"));
        }

        /// <summary>
        /// Reads the report-state directory and keys each entry by its analytic code cast to int.
        /// Name is filled from d.ShortName and ShortName from d.Name, so the text stored in the
        /// dictionary is the directory Name.
        /// </summary>
        private void FillReportsTypeValues()
        {
            List<IStaticDirectoryItem> list = null;
            List<DirectoryValue> query = directoryService.GetDirectoryUnionValues(new[] { DirectoryDataCode.ConcursReportsState });

            list = (from d in query
                    select new StaticDirectoryItem()
                    {
                        ID = (int)d.AnalyticCode,
                        Name = d.ShortName,
                        ShortName = d.Name,
                        IsDefault = false,
                        StatusActive = 1
                    }).Cast<IStaticDirectoryItem>().ToList();

            foreach (var item in list)
            {
                if (item != null)
                {
                    // For a repeated code, the first entry wins. ContainsKey also keeps Add from
                    // throwing on a second call.
                    if (!_reportsTypeColl.ContainsKey(item.ID)) _reportsTypeColl.Add(item.ID, item.ShortName);
                }
            }
        }

        /// <summary>
        /// Returns null both for a null key and for a key that is not present. For example, message
        /// type 7 is not among the filled keys, so its cell shows empty.
        /// </summary>
        private static string GetValueFromDictionary(IDictionary<int?, string> dictionary, int? key)
        {
            if (key.HasValue)
            {
                string val;

                if (!dictionary.TryGetValue(key, out val))
                {
                    return null;
                }

                return val;
            }
            else
            {
                return null;
            }
        }

        private string GetMessageTypeValue(int? messtype)
        {
            return GetValueFromDictionary(_messageTypeColl, messtype);
        }

        private string GetReportsTypeValue(int? type)
        {
            return GetValueFromDictionary(_reportsTypeColl, type);
        }

        /// <summary>
        /// Runs after the form is first displayed. In design mode the services and getters are
        /// absent, so nothing is loaded. The aspect getters are set before the types, because a
        /// type selection fills documents that use those getters.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!this.DesignMode)
            {
                SetAspectGetter();
                FillDocumetTypesListView();
            }
        }

        /// <summary>
        /// Virtual so derived forms can add or replace column getters. The message-type and
        /// report-type columns show dictionary text instead of raw numbers.
        /// </summary>
        protected virtual void SetAspectGetter()
        {
            FillMessageTypeValues();
            ListViewDocumentsoMessageType.AspectGetter = delegate(object row, object col)
                {
                    return this.GetMessageTypeValue(((IDocumentInfo)row).MessageType);
                };

            FillReportsTypeValues();
            olvReportsType.AspectGetter = delegate(object row, object col)
                {
                    return this.GetReportsTypeValue(((IDocumentInfo)row).ReportsType);
                };

            // Chooses a row icon from imageListGreed by Messreason: 1 gives image 0, 2 gives 1, 3
            // gives 2. Any other value returns -1, which shows no image.
            ListViewDocumentsCreateDate.ImageGetter = delegate(object row, object col)
                {
                    switch (((IDocumentInfo)row).Messreason)
                    {
                        case 1:
                            return 0;
                        case 2:
                            return 1;
                        case 3:
                            return 2;
                        default:
                            return -1;
                    }
                };
        }

        /// <summary>
        /// Message reasons are read once at load. If MessreasonGetter is unset, _list stays empty
        /// and the status label stays blank on selection.
        /// </summary>
        private void DocumentsForm_Load(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = string.Empty;
            if (MessreasonGetter != null) _list = MessreasonGetter();
        }

        protected virtual void InvokeChildView(DocumentsFormChildViewEventArgs args)
        {
            // The handler is copied to a local so an unsubscribe between the null check and the
            // call cannot leave it null.
            var handler = ChildView;
            if (handler != null) handler(this, args);
        }

        protected virtual void InvokeFilterFormShow(DocumentsFormFilterFormShowEventArgs args)
        {
            var handler = FilterFormShow;
            if (handler != null) handler(this, args);
        }

        protected virtual void InvokeGetDocuments(DocumentsFormGetDocumentsEventArgs args)
        {
            var handler = GetDocuments;
            if (handler != null) handler(this, args);
        }

        protected virtual void InvokeSelectedDocumentValue(DocumentsFormSelectedDocumentValueArgs args)
        {
            if (SelectedDocumentValue != null)
            {
                SelectedDocumentValue(this, args);
            }
        }

        protected virtual void InvokeALLSelectedDocumentValue(DocumentsFormALLSelectedDocumentValueArgs args)
        {
            if (ALLSelectedDocumentValue != null)
            {
                ALLSelectedDocumentValue(this, args);
            }
        }

        /// <summary>
        /// The event carries no data. The handler gets everything it needs from its own state or
        /// from the sender.
        /// </summary>
        protected virtual void InvokeReceiveDocuments()
        {
            if (ReceiveDocuments != null)
            {
                ReceiveDocuments(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Marshals to the UI thread with a blocking Invoke, so callers on other threads wait until
        /// the refill is done.
        /// </summary>
        protected virtual void FillDocumetTypesListView()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(InvokeFillDocumetsTypeListView));
                return;
            }

            InvokeFillDocumetsTypeListView();
        }

        /// <summary>
        /// Serialises refills of the type list, so one refill cannot clear the objects while
        /// another is setting them.
        /// </summary>
        private readonly object _locker = new object();

        /// <summary>
        /// Restores selection by row position, not by identity. If the getter returns types in a
        /// new order, a different type is selected. If it returns null, the list stays empty and
        /// the selection is lost. Unless the caller has detached the handler, the reselection
        /// raises ItemSelectionChanged and reloads documents.
        /// </summary>
        private void InvokeFillDocumetsTypeListView()
        {
            if (DocumentsTypeGetter != null)
            {
                lock (_locker)
                {
                    var index = listViewDocumetsType.SelectedIndex;
                    var collection = DocumentsTypeGetter();

                    listViewDocumetsType.ClearObjects();

                    if (collection != null)
                    {
                        listViewDocumetsType.SetObjects(collection);
                        if (index != -1)
                        {
                            listViewDocumetsType.SelectedIndex = index;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The GetDocuments handler fills args.DocumentsList and sets IsLoading. If it leaves
        /// IsLoading false, the list stays cleared and the count is not recalculated.
        /// </summary>
        private void FillDocumentListView(DocumentStatus status)
        {
            var lastDocument = ListViewDocuments.SelectedObject as IDocumentInfo;
            ListViewDocuments.ClearObjects();

            var args = new DocumentsFormGetDocumentsEventArgs(status);
            InvokeGetDocuments(args);

            if (args.IsLoading)
            {
                FillDocuments(args.DocumentsList, lastDocument);
            }
        }

        private void ToolStripButtonUpdateListClick(object sender, EventArgs e)
        {
            UpdateListViewDocuments();
        }

        /// <summary>
        /// Add and CounterReport may run without a selected document, and every other operation
        /// requires one. Print uses its own prompt. The selected item, null for an Add with nothing
        /// selected, goes to the host with the operation through SelectedDocumentValue.
        /// </summary>
        private void ToolStripBtnClick(DocumentsFormOperation operation)
        {
            if (ListViewDocuments.SelectedObject == null && (DocumentsFormOperation.Add != operation && DocumentsFormOperation.CounterReport != operation))
            {
                if (operation == DocumentsFormOperation.Print)
                {
                    MessageBox.Show(GetItem("ChooseDocument"), GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    MessageBox.Show(GetMessage("Edit.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            var item = (IDocumentInfo)ListViewDocuments.SelectedObject;
            var args = new DocumentsFormSelectedDocumentValueArgs(item, operation);
            InvokeSelectedDocumentValue(args);
        }

        private void UpdateListViewDocuments()
        {
            // Nothing is refreshed while no type is selected. The handler is detached before the
            // refill, so the refill restores the selection without a reload, and the selected type
            // is then read from the refilled list.
            if (listViewDocumetsType.SelectedObject != null)
            {
                //будем обновлять список по выбранному типу документов
                //перечитаем типы документов и найдем на этой версии тот что был выбран
                listViewDocumetsType.ItemSelectionChanged -= DocumetsTypeListView_ItemSelectionChanged;
                FillDocumetTypesListView();

                var lastDocument = ListViewDocuments.SelectedObject as IDocumentInfo;
                ListViewDocuments.ClearObjects();

                IEnumerable<IDocumentInfo> query = null;
                // If DocumentGetter is unset, query stays null. FillDocuments then leaves the list
                // empty but still resets the count.
                if (DocumentGetter != null)
                {
                    var status = ((IDocumentTypeInfo)listViewDocumetsType.SelectedObject).Status;
                    query = DocumentGetter(status);
                }

                FillDocuments(query, lastDocument);

                // DocumentGetter raises the cache's CountersChanged, and SetDocumentCounters has attached the handler
                // again already; it is detached first so that it is attached once.
                listViewDocumetsType.ItemSelectionChanged -= DocumetsTypeListView_ItemSelectionChanged;
                listViewDocumetsType.ItemSelectionChanged += DocumetsTypeListView_ItemSelectionChanged;
            }
        }

        private void DocumentAdd()
        {
            ToolStripBtnClick(DocumentsFormOperation.Add);
        }

        private void DocumentEdit()
        {
            ToolStripBtnClick(DocumentsFormOperation.Edit);
        }

        private void DocumentDelete()
        {
            // With nothing selected, the method returns before the refresh at the end.
            if (ListViewDocuments.SelectedObject == null)
            {
                return;
            }

            var document = (IDocumentInfo)ListViewDocuments.SelectedObject;
            // Deletion is allowed only when WorkStage is 1 or 20 and Status is 1, 10 or 20. For
            // example, WorkStage 1 with Status 10 passes, and WorkStage 2 is refused whatever the
            // status.
            if ((document.WorkStage != 1 && document.WorkStage != 20)
                || (document.Status != 1 && document.Status != 10 && document.Status != 20))
            {
                MessageBox.Show(GetMessage("Title.Operation.Disabled"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show(GetMessage("Delete.Message.Confirmation"), GetMessage("Confirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                ToolStripBtnClick(DocumentsFormOperation.Delete);

            // The list is refreshed whether the user confirmed or cancelled. After a delete,
            // FillDocuments falls back to the document that followed the deleted one.
            ToolStripButtonUpdateListClick(null, null);
        }

        private void DocumentPrint()
        {
            ToolStripBtnClick(DocumentsFormOperation.Print);
        }

        private void ToolStripButtonDocumentAddClick(object sender, EventArgs e)
        {
            DocumentAdd();
        }

        private void ToolStripButtonDocumentEditClick(object sender, EventArgs e)
        {
            DocumentEdit();
        }

        private void DocumentListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DocumentEdit();
        }

        private void DocumentListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DocumentEdit();
            }
        }

        private void ToolStripButtonPrintClick(object sender, EventArgs e)
        {
            DocumentPrint();
        }

        /// <summary>
        /// The handler is detached so checking every row does not recount once per row. One recount
        /// follows.
        /// </summary>
        private void SelectedcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ListViewDocuments.ItemChecked -= ListViewDocuments_ItemChecked;
            if (checkBoxSelected.Checked)
            {
                ListViewDocuments.CheckAllItems(false);
            }
            else
            {
                ListViewDocuments.UnCheckAllItems(false);
            }

            ListViewDocuments.ItemChecked += ListViewDocuments_ItemChecked;

            RecalcCheckedItems();
        }

        private void ToolStripButtonDocumentsSendClick(object sender, EventArgs e)
        {
            var list = new List<IDocumentInfo>();
            // Only checked documents whose MessageType is one of the six listed values are sent. A
            // null MessageType becomes 0 through GetValueOrDefault and passes only if one of those
            // values is 0.
            foreach (var checkedObject in ListViewDocuments.CheckedObjects)
            {
                int messType = (((IDocumentInfo)checkedObject).MessageType).GetValueOrDefault();
                if (messType == (int)MessageType.OnLine || messType == (int)MessageType.Concurs
                    || messType == (int)MessageType.Protocol || messType == (int)MessageType.Result
                    || messType == (int)MessageType.CounterReportRequest || messType == (int)MessageType.Notice)
                {
                    list.Add((IDocumentInfo)checkedObject);
                }
            }

            if (list.Count > 0)
            {
                var args = new DocumentsFormALLSelectedDocumentValueArgs(list);
                InvokeALLSelectedDocumentValue(args);
            }
            else
            {
                // The resource text is used as a format string with a newline as its argument.
                // This prompt shows when no checked document qualifies.
                MessageBox.Show(string.Format(GetItem("ChooseSendedDocument"), "\n"),
                    GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ToolStripButtonDocumentsReceiveClick(object sender, EventArgs e)
        {
            InvokeReceiveDocuments();
        }

        /// <summary>
        /// The row after the selected document is recorded on each selection change. FillDocuments
        /// falls back to it when the old selection is no longer in the list, and Activated focuses
        /// the list while it is set.
        /// </summary>
        private IDocumentInfo _documentsListViewNextObjectBySelection;

        private void DocumetsTypeListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // ItemSelectionChanged also fires for the row losing selection. Returning while
            // nothing is selected makes documents load once, for the new selection.
            if (listViewDocumetsType.SelectedObject == null)
            {
                return;
            }

            var status = ((IDocumentTypeInfo)listViewDocumetsType.SelectedObject).Status;

            //очищаем форму предпросмотра 
            if (TreeChildsDocument.Nodes.Count > 0) TreeChildsDocument.Nodes.Clear();
            FillDocumentListView(status);

            // Unticking select-all runs its handler, which unchecks every freshly loaded row.
            if (checkBoxSelected.Checked)
            {
                checkBoxSelected.Checked = false;
            }

            RecalcCheckedItems();
        }

        private void ListViewDocuments_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            //предварительный просмотр выбранного документа
            if (TreeChildsDocument.Nodes.Count > 0) TreeChildsDocument.Nodes.Clear();

            if (ListViewDocuments.SelectedObject != null && ChildsGetter != null)
            {
                // Any exception while locating the following row, for example when the last row is
                // selected, leaves the fallback null.
                try
                {
                    _documentsListViewNextObjectBySelection = (IDocumentInfo)ListViewDocuments.GetModelObject(ListViewDocuments.GetNextItem(ListViewDocuments.SelectedItem).Index);
                }
                catch (Exception)
                {
                    _documentsListViewNextObjectBySelection = null;
                }

                var results = ChildsGetter.Invoke((IDocumentInfo)ListViewDocuments.SelectedObject);
                if (results.Count > 0)
                {
                    TreeChildsDocument.BeginUpdate();
                    try
                    {
                        foreach (var ticket in results)
                        {
                            var trCurrent = new TreeNode(string.Format("{0}: {1}", ticket.Date, ticket.Value)) { Tag = ticket };
                            // Items with Position 2 become roots. Every other item is hung under
                            // the node whose ChildId equals its ParentId. A parent must appear
                            // earlier in results, or the item is dropped.
                            if (ticket.Position == 2)
                            {
                                TreeChildsDocument.Nodes.Add(trCurrent);
                            }
                            else
                            {
                                var trParent = Find(TreeChildsDocument.Nodes, ticket.ParentId);
                                if (trParent != null)
                                {
                                    trParent.Nodes.Add(trCurrent);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // EndUpdate runs in finally so the tree repaints even if a result throws
                        // while nodes are built.
                        TreeChildsDocument.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search that checks each node before its children and returns the first
        /// ChildId match. Example: root A (ChildId 5) with child B (ChildId 9); Find(9) checks A,
        /// recurses into A.Nodes and returns B.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection collection, long childId)
        {
            foreach (TreeNode item in collection)
            {
                if (((ITreeChilds)item.Tag).ChildId == childId)
                {
                    return item;
                }

                var child = Find(item.Nodes, childId);
                if (child != null)
                {
                    return child;
                }
            }

            return null;
        }

        private void TreeChildsDocument_DoubleClick(object sender, EventArgs e)
        {
            if (TreeChildsDocument.SelectedNode != null)
            {
                var childs = (ITreeChilds)TreeChildsDocument.SelectedNode.Tag;
                // The node Tag holds the ITreeChilds item set when the tree was built, and it is
                // passed to the host to open.
                InvokeChildView(new DocumentsFormChildViewEventArgs(childs, null));
            }
        }

        private void ПросмотрДочернегоЭлементаToolStripMenuItemClick(object sender, EventArgs e)
        {
            TreeChildsDocument_DoubleClick(sender, e);
        }

        private void ToolStripButton1Click(object sender, EventArgs e)
        {
            // Without a selected type, the filter form is opened for DocumentStatus.Incoming.
            // ApplyFilter is the public entry that puts filtered results into the list.
            if (listViewDocumetsType.SelectedObject != null)
            {
                DocumentStatus status = ((IDocumentTypeInfo)listViewDocumetsType.SelectedObject).Status;
                InvokeFilterFormShow(new DocumentsFormFilterFormShowEventArgs(status));
            }
            else
            {
                InvokeFilterFormShow(new DocumentsFormFilterFormShowEventArgs(DocumentStatus.Incoming));
            }
        }

        private void ToolStripMenuItemCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void ToolStripMenuItemViewAndEditDocumentClick(object sender, EventArgs e)
        {
            DocumentEdit();
        }

        private void ToolStripMenuItemRefreshClick(object sender, EventArgs e)
        {
            // Goes through UpdateData, which reloads types and documents. The toolbar refresh
            // button reloads only the documents, through UpdateListViewDocuments.
            UpdateData();
        }

        private void ToolStripMenuItemAddUpdateRequestClick(object sender, EventArgs e)
        {
            DocumentAdd();
        }

        private void ToolStripMenuItemGetNewDocumentsClick(object sender, EventArgs e)
        {
            InvokeReceiveDocuments();
        }

        /// <summary>
        /// Message-reason items matched by ID against a document's Messreason to fill the status
        /// label.
        /// </summary>
        private List<IStaticDirectoryElementItem> _list = new List<IStaticDirectoryElementItem>();

        private void ListViewDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared, the label keeps its last text. It is reset when the
            // selected type changes.
            if (ListViewDocuments.SelectedObject != null && _list != null)
            {
                var messreason = ((IDocumentInfo)ListViewDocuments.SelectedObject).Messreason;
                var tt = _list.Find(i => i.ID == messreason);
                if (tt != null)
                {
                    toolStripStatusLabel.Text = tt.Name;
                }
                else
                {
                    toolStripStatusLabel.Text = string.Empty;
                }
            }
        }

        private void ListViewDocumetsTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = string.Empty;
        }

        private void ShowDocumentLog()
        {
            // The log is opened by the host through SelectedDocumentValue with the ShowLog
            // operation.
            var document = (IDocumentInfo)ListViewDocuments.SelectedObject;
            if (document != null)
            {
                InvokeSelectedDocumentValue(new DocumentsFormSelectedDocumentValueArgs(document, DocumentsFormOperation.ShowLog));
            }
            else
            {
                MessageBox.Show(GetItem("ChooseDocumentAdnRepeat"), GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ЖурналРаботыПользователяССообщениемToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowDocumentLog();
        }

        private void ЖурналРаботыПользователяССообщениемToolStripMenuItem1Click(object sender, EventArgs e)
        {
            ShowDocumentLog();
        }

        private void ListViewDocuments_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            RecalcCheckedItems();
        }

        /// <summary>
        /// The documents sequence is enumerated up to three times, once by SetObjects and up to
        /// twice by FirstOrDefault, so a lazy query runs again each time. Any exception while
        /// filling or reselecting is caught and ignored, and the count below is still updated.
        /// </summary>
        private void FillDocuments(IEnumerable<IDocumentInfo> documents, IDocumentInfo lastSelectedObj)
        {
            try
            {
                if (documents != null)
                {
                    ListViewDocuments.SetObjects(documents);
                    if (lastSelectedObj != null)
                    {
                        IDocumentInfo document = documents.FirstOrDefault(document1 => document1.ID == lastSelectedObj.ID) ??
                            documents.FirstOrDefault(document1 => document1.ID == _documentsListViewNextObjectBySelection.ID);
                        if (document != null)
                        {
                            ListViewDocuments.SelectObject(document, true);
                            ListViewDocuments.EnsureModelVisible(document);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            RecalcDocumentCount();
        }

        /// <summary>
        /// Counts checked rows across the whole list, including rows scrolled out of view.
        /// </summary>
        private void RecalcCheckedItems()
        {
            DocumentCheckedCount.Text = ListViewDocuments.CheckedObjectsCount().ToString();
        }

        private void RecalcDocumentCount()
        {
            // Reads the total from the virtual list's data source, so it is the number of loaded
            // documents.
            DocumentCount.Text = ListViewDocuments.DataSource.GetObjectCount().ToString();
        }

        /// <summary>
        /// The capacities are starting sizes only. The dictionary grows as FillMessageTypeValues
        /// adds fifteen entries.
        /// </summary>
        private readonly Dictionary<int?, string> _messageTypeColl = new Dictionary<int?, string>(6);

        private readonly Dictionary<int?, string> _reportsTypeColl = new Dictionary<int?, string>(4);

        #region [ GetItemResource ]

        /// <summary>
        /// Looks up a string scoped to this form instance. GetMessage below looks up a shared
        /// string by name only.
        /// </summary>
        protected string GetItem(string name)
        {
            return SimpleResourceManager.Current.GetString(this, name);
        }

        protected static string GetMessage(string name)
        {
            return SimpleResourceManager.Current.GetString(name);
        }

        #endregion

        #region [ ContextMenu ]

        private void ToolStripMenuItemDeleteDocument_Click(object sender, EventArgs e)
        {
            DocumentDelete();
        }

        private void contextToolStripMenuItemDocumentDelete_Click(object sender, EventArgs e)
        {
            DocumentDelete();
        }

        #endregion [ ContextMenu ]

        #region [ Help ]

        private void DocumentsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        private void RunHelp()
        {
            ShowHelpInfo.GetHelp(this, "DocumentsForm");
        }

        #endregion [ Help ]

        private void DocumentsForm_Activated(object sender, EventArgs e)
        {
            // The list is focused whenever a document is selected or a fallback row was recorded,
            // so keyboard commands such as Return reach it.
            if (ListViewDocuments.SelectedObject != null || _documentsListViewNextObjectBySelection != null)
            {
                ListViewDocuments.Focus();
            }
        }

        private void toolStripButtonMeetingReport_Click(object sender, EventArgs e)
        {
            RequestCounterReport(sender, e);
        }

        /// <summary>
        /// moduleName is not used. The role alone decides which commands are visible.
        /// </summary>
        public void SetPermissions(ModuleRole role, string moduleName)
        {
            OverSetPermissions(role);
        }

        protected virtual void OverSetPermissions(ModuleRole role)
        {
            // Add is shown when the role has either the CanCreate or the Protocols bit, and send,
            // receive, get-new and the meeting report need CanSend. For example, a role with only
            // CanSend hides both Add items and shows the other four.
            toolStripButtonDocumentAdd.Visible = (role & (ModuleRole.CanCreate | ModuleRole.Protocols)) != 0;
            toolStripMenuItemAddUpdateRequest.Visible = (role & (ModuleRole.CanCreate | ModuleRole.Protocols)) != 0;
            toolStripButtonDocumentSendChecked.Visible = (role & ModuleRole.CanSend) != 0;
            toolStripButtonDocumentReceiveChecked.Visible = (role & ModuleRole.CanSend) != 0;
            toolStripMenuItemGetNewDocuments.Visible = (role & ModuleRole.CanSend) != 0;
            toolStripButtonMeetingReport.Visible = (role & ModuleRole.CanSend) != 0;
        }
    }
}
