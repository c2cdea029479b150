/*
 * Drives a three-level selection: the constructor loads the latest directories, choosing a
 * directory fills Versions, and choosing a version fills Values. The hierarchy flag, fixed at
 * construction, decides both which directories are listed and which value loader is used. Each
 * setter cascades synchronously to the next level, so setting SelectedDirectory to null empties
 * Versions and nulls SelectedVersion and Values.
 */
using System.Collections;
using System.Collections.Generic;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;

namespace DALDATIX.Core.PL.ViewModels
{
	/// <summary>
	/// Просмотр справочников: последние версии справочников, версии выбранного справочника и
	/// значения выбранной версии (для иерархических — значения с родителями).
	/// </summary>
	public class DirectoriesViewModel : BaseViewModel
	{
		private readonly bool _isHierarchical;
		private readonly IDirectoryService _directoryService;
		private Directory _selectedDirectory;
		private List<Directory> _versions;
		private Directory _selectedVersion;
		private IList _values;

		public DirectoriesViewModel(bool isHierarchical, IDirectoryService directoryService)
		{
			_isHierarchical = isHierarchical;
			_directoryService = directoryService;
			Directories = directoryService.GetLatestDirectories(isHierarchical);
		}

		public List<Directory> Directories { get; private set; }

		/// <summary>
		/// Choosing a directory lists its versions and selects the latest one.
		/// </summary>
		public Directory SelectedDirectory
		{
			get { return _selectedDirectory; }
			set
			{
				Set(() => SelectedDirectory, ref _selectedDirectory, value);
				Versions = value == null ? new List<Directory>() : _directoryService.GetDirectoryVersions(value);
				// The last element is taken as the latest version; with no versions
				// SelectedVersion becomes null, which in turn sets Values to null.
				SelectedVersion = Versions.Count == 0 ? null : Versions[Versions.Count - 1];
			}
		}

		public List<Directory> Versions
		{
			get { return _versions; }
			private set { Set(() => Versions, ref _versions, value); }
		}

		public Directory SelectedVersion
		{
			get { return _selectedVersion; }
			set
			{
				Set(() => SelectedVersion, ref _selectedVersion, value);
				// With no version, Values becomes null rather than an empty list, unlike Versions,
				// which is always a list.
				if (value == null)
					Values = null;
				else if (_isHierarchical)
					Values = _directoryService.GetHierarchicalDirectoryValues(value);
				else
					Values = _directoryService.GetDirectoryValues(value);
			}
		}

		public IList Values
		{
			get { return _values; }
			private set { Set(() => Values, ref _values, value); }
		}
	}
}
