/*
 * Extension methods that open particular screens. Each resolves a view model from
 * CoreServiceLocator, passing constructor arguments by parameter name, then asks
 * ViewBuilderService for a form hosting the matching control. Most use the generic GetForm, which
 * resolves the control type from the locator. The FM1 view instead loads its layout as XAML text
 * from MessagesService and builds it through the cached XAML path. Registration requests and FM1
 * edit forms choose their view model or control by version number.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Controls;
using System.Windows.Markup;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.BL.DD.Constant;
using DALDATIX.Core.PL.ViewModels;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.PL.ViewModels.Receipts;
using DALDATIX.Core.PL.ViewModels.SLCRulesEditor;
using System.Text;
using DALDATIX.Core.PL.Views.SLCRulesEditor;
using Ninject.Parameters;

namespace DALDATIX.Core.PL.Views
{
  public static class ViewBuilderServiceExtension
  {
    #region Directories
    public static XAMLContainerForm GetDirectoriesForm(
      this ViewBuilderService viewBuilderService,
      bool isHierarchical)
    {
      // "isHierarchical" must match the DirectoriesViewModel constructor parameter name, because
      // Ninject matches a ConstructorArgument by name.
      var viewModel = CoreServiceLocator.Instance.Get <DirectoriesViewModel> 
        (new ConstructorArgument("isHierarchical", isHierarchical));

      return viewBuilderService.GetForm<DirectoriesControl>(viewModel);
    }
    #endregion Directories

    #region DirectoriesSearch
    public static XAMLContainerForm GetDirectoriesSearchForm (
      this ViewBuilderService viewBuilderService,
      Common.BL.Models.Directory directory,
      bool isKazakhLanguage)
    {
      // Both argument names must match the DirectoriesSearchViewModel constructor parameters.
      var viewModel =
      CoreServiceLocator.Instance.Get <DirectoriesSearchViewModel> 
        (new ConstructorArgument("directory", directory),
         new ConstructorArgument("isKazakhLanguage", isKazakhLanguage));

      return viewBuilderService.GetForm<DirectoriesSearchControl>(viewModel);
    }
    #endregion DirectoriesSearch

    #region RegistrationRequest
    public static XAMLContainerForm GetRegistrationRequestForm(
      this ViewBuilderService viewBuilderService,
      RegistrationRequest registrationRequest)
    {
      BaseViewModel viewModel = null;
      // Chooses the view model class for the request's format version. A version with no case
      // leaves viewModel null, and GetForm then fails when it reads the title.
      switch (registrationRequest.Version)
      {
        case DALDATIXConst.LAST_VERSION_NUMBER:
          viewModel = CoreServiceLocator.Instance.Get <RegistrationRequestViewModel_v3> 
            (new ConstructorArgument("registrationRequest", registrationRequest));
          break;
        case 2:
          viewModel = CoreServiceLocator.Instance.Get <RegistrationRequestViewModel_v2> 
            (new ConstructorArgument("registrationRequest", registrationRequest));
          break;
        case 1:
          viewModel = CoreServiceLocator.Instance.Get <RegistrationRequestViewModel_v1> 
            (new ConstructorArgument("registrationRequest", registrationRequest));
          break;
      }
      return viewBuilderService.GetForm<RegistrationRequestControl>(viewModel);
    }
    #endregion RegistrationRequest

    #region FM1View

    public static XAMLContainerForm GetFM1ViewForm (
      this ViewBuilderService viewBuilderService,
      FM1ViewModel viewModel)
    {
      MessagesService messagesService = CoreServiceLocator.Instance.Get <MessagesService> ();
      // viewModel.Version must hold a GUID string; otherwise new Guid throws FormatException.
      string xaml = messagesService.GetXAML(new Guid(viewModel.Version), false);
      
      // A missing layout for this version throws, with the version in the localized message.
      if (string.IsNullOrEmpty(xaml))
        throw new Exception(string.Format(LocalizationService.Instance.GetString("ViewBuilderServiceExtension.GetFM1Form.XAMLNotFoundFormat"), viewModel.Version));

      // Assembly names the XamlTypeMapper may load types from while parsing the loaded XAML.
      var types = new[] {
         "mscorlib",
         "PresentationFramework.Classic",
         "GalaSoft.MvvmLight.Extras",
         "DALDATIX.Core"};

      // Each entry maps an xmlns value used in the XAML to an assembly and CLR namespace, so
      // elements under that xmlns resolve to types there.
      var namespaceMap = new NamespaceMapEntry[] {
         new NamespaceMapEntry(
           "clr-namespace:DALDATIX.Core.PL.Views",
           "DALDATIX.Core",
           "DALDATIX.Core.PL.Views"),
         new NamespaceMapEntry(
           "clr-namespace:Microsoft.Windows.Themes;assembly=PresentationFramework.Classic",
           "PresentationFramework.Classic",
           "Microsoft.Windows.Themes"),
         new NamespaceMapEntry(
           "clr-namespace:System;assembly=mscorlib",
           "mscorlib",
           "System"),
         new NamespaceMapEntry(
           "clr-namespace:DALDATIX.Core.PL.Utils",
           "DALDATIX.Core",
           "DALDATIX.Core.PL.Utils"),
         new NamespaceMapEntry(
           "clr-namespace:DALDATIX.Core.PL.Utils.Converters",
           "DALDATIX.Core",
           "DALDATIX.Core.PL.Utils.Converters"),
         new NamespaceMapEntry(
           "clr-namespace:GalaSoft.MvvmLight.Command;assembly=GalaSoft.MvvmLight.Extras",
           "GalaSoft.MvvmLight.Extras",
           "GalaSoft.MvvmLight.Command"),
         new NamespaceMapEntry(
           "clr-namespace:DALDATIX.Core.PL.ViewModels",
           "DALDATIX.Core",
           "DALDATIX.Core.PL.ViewModels")
          };

      var mapper = new XamlTypeMapper(types, namespaceMap);

      // Uses the XAML cache, so the control may be reused from an earlier FM1 form and still be
      // scrolled where it was left.
      var form = viewBuilderService.GetForm(xaml, viewModel, mapper);

      // заглушка, чтобы полоса прокрутки заполненного ФМ1 была в начале
      foreach (ScrollViewer sv in form.XamlControl.Descendants<ScrollViewer>(Int32.MaxValue))
      {
        // Resets every ScrollViewer found under the control so the filled form opens at its top.
        sv.ScrollToTop();
      }

      return form;
    }

    public static XAMLContainerForm GetFM1EditForm(
      this ViewBuilderService viewBuilderService,
      FM1EditViewModel viewModel)
    {
      // VersionId 1 to 4 get FM1EditControl_v4. Zero, negative values and 5 or above get
      // FM1EditControl; e.g. 4 opens the v4 control and 5 opens FM1EditControl.
      if (0 < viewModel.VersionId && viewModel.VersionId < 5)
      {
        return viewBuilderService.GetForm<FM1EditControl_v4>(viewModel);
      }
      else
      {
        return viewBuilderService.GetForm<FM1EditControl>(viewModel);
      }
    }

    #endregion FM1View

    #region SLC Editor
    public static XAMLContainerForm GetSLCRulesEditor(this ViewBuilderService viewBuilderService,
                                                      SLCRulesEditorViewModel viewModel)
    {
      return viewBuilderService.GetForm<SLCRulesEditorControl>(viewModel);
    }
    #endregion SLC Editor

    #region CheckUpdates

    public static XAMLContainerForm GetCheckUpdatesForm (
      this ViewBuilderService viewBuilderService,
      CheckUpdatesViewModel.SyncMode mode,
      string keyForMainForm)
    {
      // Mode and key are bound to the CheckUpdatesViewModel constructor by parameter name.
      var viewModel = CoreServiceLocator.Instance.Get <CheckUpdatesViewModel>
        ( new ConstructorArgument("mode", mode),
          new ConstructorArgument("keyForMainForm", keyForMainForm));
      return viewBuilderService.GetForm<CheckUpdatesControl>(viewModel);
    }

    #endregion CheckUpdates
    #region Receipts
    public static XAMLContainerForm GetReceiptForm(
      this ViewBuilderService viewBuilderService,
      ReceiptViewModel viewModel)
    {
      return viewBuilderService.GetForm<ReceiptControl>(viewModel);
    }
    #endregion
  }
}
