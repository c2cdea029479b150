/*
 * Opens the directories view, built by ViewBuilderService.GetDirectoriesForm with true, as an MDI
 * child of the main window. The constructor only stores its settings, manager builder and message
 * manager, and Show does not use them.
 */
using FormsLibrary.Helper;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using ConfigurationHandler.Interfaces;
using System.Diagnostics.CodeAnalysis;
using DALDATIX.Core.PL.Views;
using DALDATIX.Core.PL;
using DALDATIX.Core;

namespace ClientARM.Controllers
{
    public class GuideKatoListFormController
    {
        private readonly ICustomSettings Config;
        private readonly IManagerBuilder _builder;
        private readonly IInformationManager _messageInformation;

        public GuideKatoListFormController(ICustomSettings config, IManagerBuilder builder,
                IInformationManager messageInformation)
        {
            Config = config;
            _builder = builder;
            _messageInformation = messageInformation;
        }

        public void Show()
        {
            var viewBuilderService = ServiceLocator.Instance.Get<ViewBuilderService>();
            var form = viewBuilderService.GetDirectoriesForm(true);
            // Unlike most windows opened by the other controllers, this form is not added to the
            // window menu.
            form.MdiParent = (System.Windows.Forms.Form)MdiWorkLogic.MainForm;
            form.Show();
        }

        private void GuideKatoListShowGuideKatoListForm(object sender, GuideKatoListFormEventArgs args)
        {
            var viewBuilderService = ServiceLocator.Instance.Get<ViewBuilderService>();
            var form = viewBuilderService.GetDirectoriesForm(true);
            form.MdiParent = (System.Windows.Forms.Form)MdiWorkLogic.MainForm;
            form.Show();
        }
    }
}
