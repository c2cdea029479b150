/*
 * Resolves the view builder from the service locator on every call and shows the directories
 * window as a child of the main MDI form.
 */
using System.Diagnostics.CodeAnalysis;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using ConfigurationHandler.Interfaces;
using DALDATIX.Core.PL.Views;
using DALDATIX.Core.PL;
using DALDATIX.Core;
using DALDATIX.Core.DAL;
using DALDATIX.Core.Common.DAL;
using ConfigurationHandler;

namespace ClientARM.Controllers
{
    /// <summary>
    /// Opens the directories form with the false flag. The role argument is not used.
    /// </summary>
    public class GuideListFromController
    {
        /// <summary>
        /// Stored by the constructor but never read by Show.
        /// </summary>
        private readonly IManagerBuilder _builder;
        private readonly IInformationManager _messageInformation;

        public GuideListFromController(IManagerBuilder builder, IInformationManager messageInformation)
        {
            _builder = builder;
            _messageInformation = messageInformation;
        }

        public void Show(ModuleRole role)
        {
            var viewBuilderService = ServiceLocator.Instance.Get<ViewBuilderService>();
            // False here, unlike GuideKatoListFormController, which passes true for the KATO
            // variant.
            var form = viewBuilderService.GetDirectoriesForm(false);
            // The cast throws unless MainForm is a Form. This window is not added to the window
            // items menu.
            form.MdiParent = (System.Windows.Forms.Form)MdiWorkLogic.MainForm;
            form.Show();
        }
    }
}
