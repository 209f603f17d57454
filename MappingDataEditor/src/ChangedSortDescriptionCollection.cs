/*
 * Re-exposes the base collection's CollectionChanged event publicly, passing each subscribe and
 * unsubscribe straight through to it.
 */
using System.Collections.Specialized;
using System.ComponentModel;

namespace MappingDataEditor
{
	public class ChangedSortDescriptionCollection : SortDescriptionCollection
	{
		public event NotifyCollectionChangedEventHandler CollectionChangedWrapper
		{
			add {
				base.CollectionChanged += value;
			}
			remove {
				base.CollectionChanged -= value;
			}
		}
	} 
}
