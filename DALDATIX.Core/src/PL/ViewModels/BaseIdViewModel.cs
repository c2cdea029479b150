namespace DALDATIX.Core.PL.ViewModels
{
	/// <summary>
	/// Базовый класс для моделей окон с версией и кодом докумена
	/// </summary>
	public class BaseIdViewModel : BaseViewModel
	{
		private string _version;
		/// <summary>
		/// Версия
		/// </summary>
		public string Version
		{
			get { return _version; }
			// A literal property name is passed here, so renaming the property needs this string
			// changed too.
			set { Set("Version", ref _version, value); }
		}

		private string _documentId;
		/// <summary>
		/// Код документа
		/// </summary>
		public string DocumentId
		{
			get { return _documentId; }
			set { Set("DocumentId", ref _documentId, value); }
		}
	}
}
