using System;
using GalaSoft.MvvmLight;

namespace DALDATIX.Core.PL.ViewModels
{
	/// <summary>
	/// Базовый класс для ViewModel
	/// </summary>
	public class BaseViewModel : ViewModelBase
	{
		/// <summary>
		/// Действие перед закрытием формы.
		/// </summary>
		public Action CloseForm;

		private string _formTitle;
		/// <summary>
		/// Заголовок формы
		/// </summary>
		/// <value>
		/// The title of the form.
		/// </value>
		public string FormTitle
		{
			get { return _formTitle; }
			// Set raises PropertyChanged only when the value actually changes.
			set { Set(() => FormTitle, ref _formTitle, value); }
		}

		private int? formWidth;

		/// <summary>
		/// Фиксированная ширина формы
		/// </summary>
		public int? FormWidth
		{
			get { return formWidth; }
			// Null means no fixed width, so the view sizes itself.
			set { Set(() => FormWidth, ref formWidth, value); }
		}

		private int? _formHeigth;

		/// <summary>
		/// Фиксированная высота формы
		/// </summary>
		public int? FormHeigth
		{
			get { return _formHeigth; }
			// Null means no fixed height, so the view sizes itself.
			set { Set(() => FormHeigth, ref _formHeigth, value); }
		}
	}
}
