/*
 * Shows the modal document filter dialog for a given status and applies the user's choice to a
 * documents list. Show fills the dialog from the FilterOptions of the shared DocumentCache,
 * overriding their status, and supplies directory items, using an empty list on failure. When the
 * filter is applied, the handler saves the options back to the cache and refreshes the list's
 * document types. For a specific status, it also pushes the cached documents into the list before
 * closing the dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using ClientARM.Logics;
using ConfigurationHandler;
using ConfigurationHandler.Interfaces;
using FormsLibrary;
using FormsLibrary.Helper;
using FormsLibrary.Interfaces;
using DALDATIX.Common;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace ClientARM.Controllers
{
    public class FilterFormController
    {
        private readonly IManagerBuilder _builder;
        private readonly DocumentCache _documentCache;
        private readonly IInformationManager _messageInformation;

        public FilterFormController(IManagerBuilder builder, IInformationManager messageInformation, DocumentCache documentCache)
        {
            _builder = builder;
            _messageInformation = messageInformation;
            _documentCache = documentCache;
        }

        public void Show(Form owner, DocumentStatus documentStatus)
        {
            IDocumentFilterForm documentFilterForm = new DocumentFilterForm(ClientType.SFM);

            documentFilterForm.FilterOptions = _documentCache.FilterOptions;
            // The status passed by the caller replaces whatever status the cached options held.
            documentFilterForm.FilterOptions.Status = documentStatus;

            // Items come from GetWithEmpty for the requested directory type. An authorization or
            // data-manager error is shown and yields an empty list.
            documentFilterForm.DirectoryItemsGetter = type =>
            {
                List<IStaticDirectoryItem> result;
                try
                {
                    result = _builder.StaticDirectoryManager.GetWithEmpty(type);
                }
                catch (AuthorizationException authorizationException)
                {
                    _messageInformation.ShowAuthorizationException(authorizationException);
                    result = new List<IStaticDirectoryItem>();
                }
                catch (DataManagerException dataManagerException)
                {
                    _messageInformation.ShowError(dataManagerException);
                    result = new List<IStaticDirectoryItem>();
                }

                return result;
            };
                                                                               
            // The handler is attached before Fill and ShowDialog. ShowDialog blocks until the
            // dialog closes.
            documentFilterForm.Owner = owner;
            documentFilterForm.FilterAplayed += DocumentFilterFormFilterAplayed;
            documentFilterForm.Fill();
            documentFilterForm.ShowDialog();
        }

        /// <summary>
        /// Saving comes first, so the cache keeps the new options even if refreshing the list then
        /// fails. With status Any, the types are refreshed but no document list is applied. The
        /// dialog closes only when every step succeeds; after an error it stays open with the
        /// message shown. The catches run from specific to general: manager errors are reported as
        /// such, and any other exception shows only its message.
        /// </summary>
        private void DocumentFilterFormFilterAplayed(object sender, DocumentFilterFormEventArgs args)
        {
            try
            {
                _documentCache.SaveFilterOptions(args.FilterOptions);

                if (args.DocumentsForm != null && !args.DocumentsForm.IsDisposed)
                {
                    args.DocumentsForm.RefreshDocumentsType();
                    if (args.FilterOptions.Status != DocumentStatus.Any)
                    {
                        var documentInfos = _documentCache.Get(args.FilterOptions.Status);
                        args.DocumentsForm.ApplyFilter(documentInfos);
                    }
                }

                var frm = sender as Form;
                if (frm != null)
                {
                    frm.Close();
                }
            }
            catch (AuthorizationException authorizationException)
            {
                _messageInformation.ShowAuthorizationException(authorizationException);
            }
            catch (DataManagerException dataManagerException)
            {
                _messageInformation.ShowError(dataManagerException);
            }
            catch (Exception exception)
            {
                _messageInformation.ShowError(exception.Message);
            }
        }
    }
}
