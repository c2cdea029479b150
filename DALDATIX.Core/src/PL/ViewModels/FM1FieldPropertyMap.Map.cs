using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using DALDATIX.Core.PL.Utils;

namespace DALDATIX.Core.PL.ViewModels
{
	/// <summary>
	/// State of FM1FieldPropertyMap read by FM1FieldPropertyMap.FieldAccess.cs: the view model it maps onto
	/// and the field-to-property map, keyed by document field ID.
	/// </summary>
	internal partial class FM1FieldPropertyMap
	{
		private readonly ObservableDictionary<string, Visibility> requiredValues;
		private readonly ObservableDictionary<string, Visibility> visibleValues;
		private readonly FM1EditViewModel viewModel;

		/// <summary>
		/// Matches each run of digits in a property path, used by GetFieldID.
		/// </summary>
		private static readonly Regex propertyNumber = new Regex(@"\d+", RegexOptions.Compiled);

		private static readonly List<Item> FieldToVMProperty = new List<Item>();

		private static readonly Dictionary<string, Item> FieldItems = FieldToVMProperty.ToDictionary(item => item.FieldID);
	}
}
