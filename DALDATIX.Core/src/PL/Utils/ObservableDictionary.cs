/*
 * Only the indexer setter raises notifications. Add, Remove and Clear inherited from Dictionary
 * stay silent, and this indexer is bypassed when the object is used through a Dictionary or
 * IDictionary reference. Each set raises PropertyChanged for Count and for the indexer, plus a
 * Reset CollectionChanged, so listeners re-read everything.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DALDATIX.Core.PL.Utils
{
	/// <summary>
	/// Dictionary whose indexer bindings ("[key]") in XAML update when a value is set.
	/// </summary>
	public class ObservableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, INotifyPropertyChanged, INotifyCollectionChanged
	{
		public ObservableDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary)
		{
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		public new TValue this[TKey key]
		{
			get { return base[key]; }
			set
			{
				base[key] = value;
				OnChanged();
			}
		}

		private void OnChanged()
		{
			var propertyChanged = PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs("Count"));
				// "Item[]" tells WPF to refresh every indexer binding at once, whichever key
				// changed.
				propertyChanged(this, new PropertyChangedEventArgs("Item[]"));
			}
			var collectionChanged = CollectionChanged;
			if (collectionChanged != null)
				collectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
	}
}
