/*
 * Builds Windows Forms windows that host WPF BaseControl views, either from the service locator by
 * type or by parsing XAML text at runtime. Each GetForm links the control and form both ways and
 * makes the form an MDI child when the application's first open form is an MDI container. When a
 * view model is given, it becomes the DataContext and supplies the form's title, size and close
 * action. Controls parsed from XAML sit in a static cache keyed by the MD5 of their markup and are
 * reused after their form closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.ViewModels;
using log4net;
using Ninject.Parameters;

namespace DALDATIX.Core.PL.Views
{
  public class ViewBuilderService
  {
    /// <summary>
    /// Shared by every instance. It holds at most one idle control per XAML hash, and a control is
    /// kept here only while no open form uses it.
    /// </summary>
    private static readonly IDictionary<string, BaseControl>
      xamlControlCache = new Dictionary<string, BaseControl>();

    private static readonly ILog
      log =
        LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    [SuppressMessage ("Microsoft.Performance",
      "CA1823:AvoidUnusedPrivateFields", Justification="o_O")]
    private const string TitleKey = "XAMLContainerForm.Title";

    private readonly IServiceLocator locator;
    private readonly System.Windows.Forms.Form mdiParent;


    /// <summary>
    /// Reads OpenForms[0], so a form must already be open when the service is built. If that form
    /// is not an MDI container, mdiParent stays null and built forms open as top-level windows.
    /// </summary>
    public ViewBuilderService (IServiceLocator _locator)
    {
      locator = _locator;
      System.Windows.Forms.Form application =
        System.Windows.Forms.Application.OpenForms[0];
      if (application.IsMdiContainer)
      {
        mdiParent = application;
      }
    }

    #region Основная работа
    private XAMLContainerForm<TControlType>
      GetForm<TControlType>()
      where TControlType : BaseControl
    {
      TControlType control = locator.Get<TControlType>();
      var newForm = new XAMLContainerForm<TControlType>
        {MdiParent = mdiParent, XamlControl = control};
      control.Form = newForm;
      SetFormText(control, newForm);
      return newForm;
    }

    public XAMLContainerForm GetForm (Type tControlType)
    {
      var control = (BaseControl) locator.Get(tControlType);
      var form = new XAMLContainerForm
        {
          MdiParent = mdiParent,
          XamlControl = control
        };
      control.Form = form;
      SetFormText(control, form);
      return form;
    }

    public XAMLContainerForm<TControlType> GetForm<TControlType>(
      BaseViewModel viewModel)
      where TControlType : BaseControl
    {
      TControlType control = locator.Get<TControlType>();
      var newForm = new XAMLContainerForm<TControlType>()
        {
          MdiParent = mdiParent,
          XamlControl = control
        };
      control.Form = newForm;
      control.DataContext = viewModel;
      SetFormText(viewModel.FormTitle, newForm);
      // Gives the view model the form's Close so it can close its own window.
      viewModel.CloseForm = newForm.Close;
      SetFormWidthHeigth(viewModel, newForm);

      return newForm;
    }

    private XAMLContainerForm GetForm (Type tControlType,
                                       BaseViewModel viewModel)
    {
      var control = (BaseControl) locator.Get(tControlType);
      var newForm = new XAMLContainerForm() {XamlControl = control,
      MdiParent = mdiParent};
      {
        control.Form = newForm;
        control.DataContext = viewModel;
        SetFormText(viewModel.FormTitle, newForm);
        viewModel.CloseForm = newForm.Close;
        SetFormWidthHeigth(viewModel, newForm);
      }
      return newForm;
    }

    private static void SetFormText (string title, XAMLContainerForm form)
    {
      form.Text = title;
    }

    /// <summary>
    /// Each size is applied only when the view model sets it; otherwise the form keeps its 813x464
    /// designer size.
    /// </summary>
    private static void SetFormWidthHeigth(BaseViewModel vm, XAMLContainerForm form)
    {
      if (vm.FormWidth != null)
      {
        form.Width = vm.FormWidth.Value;
      }

      if (vm.FormHeigth != null)
      {
        form.Height = vm.FormHeigth.Value;
      }
    }

    /// <summary>
    /// When the control has no resource under TitleKey, the form text is left unchanged.
    /// </summary>
    public static void SetFormText (BaseControl control,
                                    XAMLContainerForm form)
    {
      if (control.Resources.Contains(TitleKey))
      {
        form.Text = (string) control.Resources[TitleKey];
      }
    }

    public XAMLContainerForm GetForm (string xamlContent,
      BaseViewModel viewModel, XamlTypeMapper mapper)
    {
      BaseControl control = null;

      // The same XAML text always yields the same key, so later forms built from the same markup
      // can reuse the cached control.
      string key = CalculateMD5Hash(xamlContent);
      if (xamlControlCache.ContainsKey(key))
      {
        control = xamlControlCache[key];
        // Removing the control from the cache means a second form with the same XAML, opened while
        // this one is still open, parses its own control.
        xamlControlCache.Remove(key);
      }

      if (control == null)
      {
        var context = new ParserContext
          {
            XamlTypeMapper = mapper
          };

        try
        {
          control = (BaseControl) XamlReader.Load(
            new MemoryStream(Encoding.UTF8.GetBytes(xamlContent)),
            context);
        }
        catch (XamlParseException ex)
        {
          // Parse failures are logged and rethrown as a XamlParseException with a localized
          // message, with the original as the inner exception. Other exceptions pass through
          // unchanged.
          LogError ("Невозможно загрузить контрол", ex);
          throw new XamlParseException(
            LocalizationService.Instance.GetString ("ViewBuilderService.GetForm.XAMLControlNotLoad"),
            ex);
        }
        catch (Exception)
        {
          throw;
        }
      }

      var form = new XAMLContainerForm();
      
      //убираем контрол из формы и добавляем в кэш
      form.Closed += (sender, args) =>
        {
          // Only the first form to close for a key puts its control back. A later one finds the
          // key taken, and its control is not kept, which also stops Add from throwing on a
          // duplicate key.
          if (!xamlControlCache.ContainsKey(key)) {
            // Clears the control's links to the closed form and its view model so another form can
            // host it.
            control.DataContext = null;
            control.Form = null;
            form.XamlControl = null;
            xamlControlCache.Add(key, control);
          }
        };
      
      form.MdiParent = mdiParent;
      form.XamlControl = control;
      control.Form = form;
      control.DataContext = viewModel;

      SetFormText(viewModel.FormTitle, form);
      viewModel.CloseForm = form.Close;
      SetFormWidthHeigth(viewModel, form);

      return form;
    }

    /// <summary>
    /// Returns the 16-byte MD5 of the UTF-8 input as 32 uppercase hex characters; "X2" pads each
    /// byte, e.g. 10 becomes "0A".
    /// </summary>
    public string CalculateMD5Hash(string input)
    {
      // step 1, calculate MD5 hash from input
      MD5 md5 = System.Security.Cryptography.MD5.Create();
      byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
      byte[] hash = md5.ComputeHash(inputBytes);
 
      // step 2, convert byte array to hex string
      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < hash.Length; i++)
      {
        sb.Append(hash[i].ToString("X2"));
      }
      return sb.ToString();
    }

    #endregion Основная работа

    private void LogError (string str, Exception ex)
    {
      if (log.IsErrorEnabled)
      {
        log.Error(str, ex);
      }
    }
  }
}
