using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace GardaLia.Hotel.ViewModel.Helpers
{
    /// <summary>
    /// Adds several items to an observable collection at once.
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Items are added one by one in order, so bound views are told of each one.
        /// </summary>
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
