/*
 * Lists the child documents of one parent document and leaves the actual work to its owner through
 * events and a delegate. The constructor fills the list from the given items, and UpdateData
 * refetches them through GetRequestDocuments. The add menu item and toolbar button raise
 * AddDocument with the parent. The edit items, a double-click and the Enter key raise EditDocument
 * with the parent and the selected row. SetPermissions shows or hides the add commands by role.
 */
namespace FormsLibrary
{
    using System;
    using System.Windows.Forms;
    using FormsLibrary.Events.RequestDocumentsForm;
    using DALDATIX.DataManager.Common.Enums;
    using DALDATIX.DataManager.Common.Interfaces.Forms;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.ResourceHandler;

    /// <summary> Окно отображения дочерних документов для документа  </summary>
    public partial class RequestDocumentsForm : Form
        , IPermissionsForm
    {
        /// <summary>
        /// Parent passed into every add and edit event; set once in the constructor.
        /// </summary>
        private readonly IDocument _parentDocument;

        public RequestDocumentsForm(IDocument parentDocument
            , System.Collections.Generic.IEnumerable<IDocumentInfo> childs)
        {
            this.InitializeComponent();
            this._parentDocument = parentDocument;

            this.DocumentsView.SetObjects(childs);
        }

        /// <summary>
        /// The list is cleared first, so if GetRequestDocuments is unset or returns null, the list
        /// stays empty rather than keeping old rows.
        /// </summary>
        public void UpdateData()
        {
            this.DocumentsView.ClearObjects();
            if (null != this.GetRequestDocuments)
            {
                var docs = this.GetRequestDocuments();
                if (null != docs)
                {
                    this.DocumentsView.SetObjects(docs);
                }                
            }
        }

        #region События реализующие обработку  дочерних документов
        public event AddRequestDocumentsFormEventHandler AddDocument;
        public event EditRequestDocumentsFormEventHandler EditDocument;

        /// <summary>
        /// This is a property rather than an event, so the owner assigns a single provider, which
        /// UpdateData calls.
        /// </summary>
        public GetRequestDocumentsEventHandler GetRequestDocuments { get; set; }
        #endregion

        #region Методы вызывающие события
        public void InvokeEditDocument(EditRequestDocumentsFormEventArgs e)
        {
            // Copying the delegate to a local keeps a handler removed between the null check and
            // the call from causing a null call.
            var handler = this.EditDocument;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void InvokeAddDocument(RequestDocumentsFormEventArgs e)
        {
            var handler = this.AddDocument;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region Обработчики событий от компоненетов формы
        private void ФормированиеНовогоСообщенияToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Формирование нового документа, привязанного к текущему
            this.InvokeAddDocument(new RequestDocumentsFormEventArgs(this._parentDocument));
        }

        private void ViewDocChangesToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Показать изменения документа
            if (null != this.DocumentsView.SelectedObject)
            {
                // The cast assumes each row is an IDocumentInfo, as supplied by the constructor.
                // With MultiSelect off, there is at most one selected object.
                this.InvokeEditDocument(new EditRequestDocumentsFormEventArgs(this._parentDocument, (IDocumentInfo)this.DocumentsView.SelectedObject));
            }
            else
            {
                // With nothing selected, the user gets an information box instead of an event.
                MessageBox.Show(GetGlobalMessage("Edit.List.Operation.View"), GetGlobalMessage("Title.Operation.Cancel"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public string GetMessage(string value)
        {
            return SimpleResourceManager.Current.GetString(this, value);
        }

        private static string GetGlobalMessage(string messId)
        {
            return SimpleResourceManager.Current.GetString(messId);
        }
        #endregion

        #region Реализация интерфейса IPermissionsForm

        public void SetPermissions(ModuleRole role, string moduleName)
        {
            // Operator or Administrator, in any flag combination, shows both add commands. Every
            // other role hides them, so the menu item and the button always match.
            if (role.HasFlag(ModuleRole.Operator)
                || role.HasFlag(ModuleRole.Administrator))
            {
                this.AddNewAdditionalMessageToolStripMenuItem.Visible = 
                    this.AddNewAdditionalMessageToolStripButton.Visible = true;
            }
            else
            {
                this.AddNewAdditionalMessageToolStripMenuItem.Visible =
                    this.AddNewAdditionalMessageToolStripButton.Visible = false;
            }
                      

        }
        #endregion

        private void ЗакрытьToolStripMenuItemClick(object sender, EventArgs e)
        {
            this.Close();
        }

        #region
        /// <summary>
        /// Double-click and Enter reuse the edit command, including its no-selection message.
        /// </summary>
        private void DocumentsView_DoubleClick(object sender, EventArgs e)
        {
            this.ViewDocChangesToolStripMenuItemClick(sender, e);
        }

        private void DocumentsView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.ViewDocChangesToolStripMenuItemClick(sender, e);
            }
        }

        private void RequestDocumentsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        /// <summary>
        /// F1 and the help button both open the same help topic for this form.
        /// </summary>
        private void RunHelp()
        {
            ShowHelpInfo.GetHelp(this, "RequestDocumentsForm");
        }
        #endregion
    }
}
