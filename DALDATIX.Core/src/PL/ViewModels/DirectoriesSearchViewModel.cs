/*
 * Searches a directory every time SearchText or ByCode changes, calling IDirectoryService
 * synchronously and publishing the list in Results. The directory and the language are fixed at
 * construction. Results stays null until the first change.
 */
using System.Collections.Generic;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;

namespace DALDATIX.Core.PL.ViewModels
{
	/// <summary>
	/// Поиск значения в справочнике по названию или по коду.
	/// </summary>
	public class DirectoriesSearchViewModel : BaseViewModel
	{
		private readonly IDirectoryService _directoryService;
		private string _searchText;
		private bool _byCode;
		private List<SearchDirectoryValueResult> _results;

		public DirectoriesSearchViewModel(Directory directory, bool isKazakhLanguage, IDirectoryService directoryService)
		{
			Directory = directory;
			IsKazakhLanguage = isKazakhLanguage;
			_directoryService = directoryService;
		}

		public Directory Directory { get; private set; }

		public bool IsKazakhLanguage { get; private set; }

		public bool ByCode
		{
			get { return _byCode; }
			// Search runs even when Set finds the value unchanged, so assigning the same value
			// again repeats the query.
			set { Set(() => ByCode, ref _byCode, value); Search(); }
		}

		public string SearchText
		{
			get { return _searchText; }
			set { Set(() => SearchText, ref _searchText, value); Search(); }
		}

		public List<SearchDirectoryValueResult> Results
		{
			get { return _results; }
			private set { Set(() => Results, ref _results, value); }
		}

		private void Search()
		{
			// An empty or null search text gives an empty list without calling the service.
			Results = string.IsNullOrEmpty(SearchText)
				? new List<SearchDirectoryValueResult>()
				: _directoryService.SearchDirectoryValue(Directory, SearchText, IsKazakhLanguage ? Language.Kazakh : Language.Russian, ByCode);
		}
	}
}
