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
		public ObservableDictionary()
		{
		}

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

		public new void Add(TKey key, TValue value)
		{
			base.Add(key, value);
			OnChanged();
		}

		public new bool Remove(TKey key)
		{
			var removed = base.Remove(key);
			if (removed)
				OnChanged();
			return removed;
		}

		public new void Clear()
		{
			base.Clear();
			OnChanged();
		}

		private void OnChanged()
		{
			var propertyChanged = PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs("Count"));
				propertyChanged(this, new PropertyChangedEventArgs("Item[]"));
			}
			var collectionChanged = CollectionChanged;
			if (collectionChanged != null)
				collectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
	}
}
