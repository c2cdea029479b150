/*
 * Base WPF user control tied to a Windows Forms Form. It takes its display language from the
 * current culture, raises FormAssigned each time Form is set, and lazily builds commands that
 * close the form or re-apply the resources of the current UI culture.
 */
using GalaSoft.MvvmLight.Command;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows;
using Thread = System.Threading.Thread;

namespace DALDATIX.Core.PL.Views
{
	public class BaseControl : System.Windows.Controls.UserControl
	{
		private Form _form;
		private System.Windows.Input.ICommand _chooseLanguage;
		private System.Windows.Input.ICommand _closeForm;

		public event Action<Form> FormAssigned;

		public BaseControl()
		{
			Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
		}

        public Form Form
		{
			get { return _form; }
			set
			{
				_form = value;
				var handler = FormAssigned;
				if (handler != null)
				{
					handler(_form);
				}
			}
		}

		public System.Windows.Input.ICommand CloseForm
		{
			get { return _closeForm ?? (_closeForm = new RelayCommand(() => Form.Close())); }
		}

		public System.Windows.Input.ICommand ChooseLanguage
		{
			get
			{
				return
					_chooseLanguage ??
					(_chooseLanguage =
						new RelayCommand(
							() =>
								{
									var englishLanguageDictionary =
										Resources.MergedDictionaries.First(
											dic => Thread.CurrentThread.CurrentUICulture.EnglishName.Contains(dic["Locale"].ToString()));
									// Removing and re-adding moves the matching dictionary to the
									// end, where WPF resource lookup gives it precedence over the
									// other merged dictionaries. First throws if no dictionary's
									// Locale value appears in the culture's English name.
									Resources.MergedDictionaries.Remove(englishLanguageDictionary);
									Resources.MergedDictionaries.Add(englishLanguageDictionary);
								}));
			}
		}
	}
}
