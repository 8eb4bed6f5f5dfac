/*
 * Adds a bulk AddRange to ObservableCollection: items go straight into the inner list, and then
 * one Count, one indexer and one Reset notification follow instead of one set per item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Lanravik.AroundStation.Utilities
{
    /// <summary>
    /// ObservableCollection whose AddRange adds many items and raises a single Reset.
    /// </summary>
    public class FastObservableCollection<T> : ObservableCollection<T>
    {
        public FastObservableCollection()
        {
        }

        public FastObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            // Throws InvalidOperationException when called from a CollectionChanged handler while
            // more than one handler is attached.
            CheckReentrancy();
            foreach (var item in items)
            {
                Items.Add(item);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            // Reset tells listeners to reread the whole list, because no single range is reported.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
