using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Threading;

namespace MappingDataEditor
{
    /// <summary>
    /// This generic collection class implements the IList<T>, INotifyCollectionChanged and ICollectionView
    /// interfaces.  It also wraps the System.Collections.ObjectModel.ObservableCollection<T> class.
    /// It add custom sorting to the wrapped collection.
    /// </summary>
    /// <typeparam name="T">The underlying type of the collection.</typeparam>
    /// <remarks>
    /// In the case of the data grid, the Silverlight framework requires a type that implements 
    /// the System.ComponentModel.ICollectionView Interface.  This class allows the Silverlight data grid to sort the contents.  
    /// This class implements all the methods of ICollectionView, with appropriate notifciation events, 
    /// and and exposes a wrapper around the underlying ObservableCollection.
    /// </remarks>
    public class SortCollectionView<T> : ICollectionView, INotifyCollectionChanged, IList<T>
    {
        /// <summary>
        /// This constructor simply creates an instance.
        /// </summary>
        public SortCollectionView() 
        { 
            // A position of -1 with a null item means nothing is selected. The Content setter and
            // ChangeCurrentToPosition keep the same pairing.
            myCurrentItem = null;
            myCurrentPosition = -1; 
        }

        #region Public Properties
        /// <summary>
        /// Gets or sets the underlying collection.
        /// </summary>
        public ObservableCollection<T> Content 
        {
            get 
            {
                return myContent;
            }
            private set 
            {
                myContent = value;
                // Assigning content selects its first item, or nothing when it is null or empty.
                if (myContent != null && myContent.Count > 0)
                {
                    myCurrentPosition = 0;
                    myCurrentItem = myContent[0];
                }
                else
                {
                    myCurrentPosition = -1;
                    myCurrentItem = null;
                }
            } 
        }

        #region ICollectionView Public Properties

        /// <summary>
        /// Gets the current item in the view.
        /// </summary>
        public object CurrentItem { get { return myCurrentItem; } }

        /// <summary>
        /// Gets the index of the current item in view, or -1 if the current item is unknown in the view.
        /// </summary>
        public int CurrentPosition { get { return myCurrentPosition; } }

        /// <summary>
        /// Gets or sets the culture to use during sorting (optional).
        /// </summary>
        public CultureInfo Culture 
        { 
            get { return myCulture; }
            set
            {
                if (myCulture != value)
                {
                    myCulture = value;
                }
            }
        }

        /// <summary>
        /// Gets the property name and direction to sort the data collection.
        /// </summary>
        public SortDescriptionCollection SortDescriptions
        {
            get 
            {
                // The collection is created on first access and goes through SetSortDescriptions,
                // so the change handler is always attached to it.
                if (mySortDescriptions == null) { SetSortDescriptions(new ChangedSortDescriptionCollection()); }
                return mySortDescriptions;
            }
        }

        #endregion

        #region Unsupported ICollectionView Public Properties

        /// <summary>
        /// Gets a value indicating whether the collection view can filter data items.
        /// </summary>
        public bool CanFilter { get { return false; } }

        /// <summary>
        /// Gets a value indicating whether the collection view can group items.
        /// </summary>
        public bool CanGroup { get { return false; } }

        /// <summary>
        /// Gets a value indicating whether the collection view can sort data items.
        /// </summary>
        public bool CanSort { get { return true; } }

        /// <summary>
        /// Gets a value that else is CurrentItem not in View.  If the ObservableCollection is empty, this
        /// returns true.
        /// </summary>
        public bool IsCurrentAfterLast 
        { 
            get 
            { 
                // A null or empty list counts as both after last and before first.
                return (myContent == null || myContent.Count == 0 || CurrentPosition >= myContent.Count);
            }
        }

        /// <summary>
        /// Gets a value that else is CurrentItem not in View.  If the ObservableCollection is empty, this
        /// returns true.
        /// </summary>
        public bool IsCurrentBeforeFirst 
        {
            get
            {
                return (myContent == null || myContent.Count == 0 || CurrentPosition < 0);
            }
        }

        /// <summary>
        /// Checks to see if the CurrentItem is in the View, and if it is actually the item at CurrentPosition.
        /// </summary>
        protected bool IsCurrentInSync 
        {
            get 
            {
                // When the position is out of range, being in sync means no item is held.
                if (IsCurrentInView)
                    return (GetItemAt(CurrentPosition) == CurrentItem);
                else
                    return (CurrentItem == null);
            }
        }

        /// <summary>
        /// Checks to see if the CurrentItem is actually in the ObservableCollection.
        /// </summary>
        private bool IsCurrentInView {
            get {
                return (myContent != null && CurrentPosition >= 0 && CurrentPosition < myContent.Count);
            }
        }

        /// <summary>
        /// Gets a value that declares if the this instance is tracking any objects.
        /// </summary>
        public bool IsEmpty { 
            get 
            {
                return (myContent == null || myContent.Count == 0); 
            }
        }

        /// <summary>
        /// The filter applied when enumerating the collection.
        /// </summary>
        private Predicate<object> myFilter = null;
        /// <summary>
        /// Gets or sets a callback used to determine if an item is suitable for inclusion in the view.
        /// </summary>
        public Predicate<object> Filter 
        {
            get { return myFilter; } 
            set 
            { 
                myFilter = value;
            } 
        }

        /// <summary>
        /// Grouping is not supported; this returns null.
        /// </summary>
        public ObservableCollection<GroupDescription> GroupDescriptions 
        { 
            get { return null; }
        }

        /// <summary>
        /// A simple wrapper around the underlying collection. 
        /// </summary>
        public ReadOnlyObservableCollection<object> Groups 
        { 
            get 
            {
                // This is a snapshot copy, so later changes to Content are not reflected in the
                // returned groups.
                ObservableCollection<object> lRetVal = new ObservableCollection<object>();
                if (myContent != null && myContent.Count > 0)
                {
                    for (int x = 0; x < myContent.Count; x++)
                        lRetVal.Add(myContent[x]);
                
                }
                return new ReadOnlyObservableCollection<object>(lRetVal);
            } 
        }

        /// <summary>
        /// Returns the underlying collection.
        /// </summary>
        public IEnumerable SourceCollection 
        { 
            get 
            {
                return Content;
            } 
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// This event happens whenever this instance is sure that the current values are changed.
        /// </summary>
        public event EventHandler CurrentChanged
        {
            add
            {
                EventHandler oldHandler, newHandler;
                do
                {
                    // This is a lock-free subscribe. If another thread replaced the delegate
                    // between the read and the swap, CompareExchange returns a different value and
                    // the combine is retried, so no handler is lost.
                    oldHandler = myCurrentChangedHandler;
                    newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                }
                while (Interlocked.CompareExchange(ref myCurrentChangedHandler, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                EventHandler oldHandler, newHandler;
                do
                {
                    // This uses the same retry loop as add, so a concurrent add is not undone by
                    // this remove.
                    oldHandler = myCurrentChangedHandler;
                    newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                }
                while (Interlocked.CompareExchange(ref myCurrentChangedHandler, newHandler, oldHandler) != oldHandler);
            }
        }
        /// <summary>
        /// This event is a wrapper for the CurrentChanging EventHandler.
        /// </summary>
        public event System.ComponentModel.CurrentChangingEventHandler CurrentChanging
        {
            add
            {
                System.ComponentModel.CurrentChangingEventHandler oldHandler, newHandler;
                do
                {
                    oldHandler = myCurrentChangingHandler;
                    newHandler = (System.ComponentModel.CurrentChangingEventHandler)Delegate.Combine(oldHandler, value);
                }
                while (Interlocked.CompareExchange(ref myCurrentChangingHandler, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                System.ComponentModel.CurrentChangingEventHandler oldHandler, newHandler;
                do
                {
                    oldHandler = myCurrentChangingHandler;
                    newHandler = (System.ComponentModel.CurrentChangingEventHandler)Delegate.Remove(oldHandler, value);
                }
                while (Interlocked.CompareExchange(ref myCurrentChangingHandler, newHandler, oldHandler) != oldHandler);
            }
        }
        /// <summary>
        /// This event is triggered whenever the view is refreshed, passing the current sort descriptions.
        /// </summary>
        public event EventHandler<RefreshEventArgs> OnRefresh
        {
            add
            {
                EventHandler<RefreshEventArgs> oldHandler, newHandler;
                do
                {
                    oldHandler = myRefreshHandler;
                    newHandler = (EventHandler<RefreshEventArgs>)Delegate.Combine(oldHandler, value);
                }
                while (Interlocked.CompareExchange(ref myRefreshHandler, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                EventHandler<RefreshEventArgs> oldHandler, newHandler;
                do
                {
                    oldHandler = myRefreshHandler;
                    newHandler = (EventHandler<RefreshEventArgs>)Delegate.Remove(oldHandler, value);
                }
                while (Interlocked.CompareExchange(ref myRefreshHandler, newHandler, oldHandler) != oldHandler);
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Event Handling Pattern
        /// </summary>
        protected virtual void OnCurrentChanged()
        {
            // The null check means raising the event with no subscribers does nothing.
            if (myCurrentChangedHandler != null)
                myCurrentChangedHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Event Handling Pattern
        /// </summary>
        /// <param name="pCurrentChangingEventArgs">The custom event to Fire.</param>
        protected virtual void OnCurrentChanging(CurrentChangingEventArgs pCurrentChangingEventArgs)
        {
            if (myCurrentChangingHandler != null)
                myCurrentChangingHandler(this, pCurrentChangingEventArgs);
        }

        /// <summary>
        /// This method indicates to any interested parties that the current item will change to nothing.
        /// </summary>
        protected void OnCurrentChanging()
        {
            // The position is set to -1 before listeners are told. The event args are created
            // non-cancelable, so listeners cannot stop the change.
            myCurrentPosition = -1;
            OnCurrentChanging(new CurrentChangingEventArgs(false));
        }

        #endregion

        #region Private Methods

        private void OnPropertyChanged(string pPropertyName)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the initial content of the view.
        /// </summary>
        /// <param name="pNewContent">The new values to be set.</param>
        public void SetInitialContent(ObservableCollection<T> pNewContent)
        {
            Content = pNewContent;
        }

        /// <summary>
        /// Propogates the RefreshData event.
        /// </summary>
        public void Refresh()
        {
            if (myRefreshHandler != null)
            {
                // This view does not reorder items itself. The subscriber gets the current sort
                // descriptions and does the sorting.
                myRefreshHandler(this, new RefreshEventArgs() { SortDescriptions = SortDescriptions });
            }
        }

        /// <summary>
        /// Handle the Insert method.
        /// </summary>
        /// <param name="pIndex">The index at which to insert the item.</param>
        /// <param name="pItem">The item to be inserted.</param>
        public void Insert(int pIndex, T pItem)
        {
            myContent.Insert(pIndex, pItem);
            // Inserting at index 0, or into a view with no current item, makes the new item
            // current. Otherwise an insert at or before the current position moves it one down.
            if (pIndex == 0 || myCurrentItem == null)
            {
                myCurrentItem = pItem;
                myCurrentPosition = pIndex;
            }
            else if (pIndex <= myCurrentPosition)
            {
                myCurrentPosition++;
            }
            // A Reset is raised rather than an Add, so the grid rereads the whole list.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Retrieves the item at an index.  Will return null of the index is out of range.
        /// </summary>
        /// <param name="pPosition">The index to be retrieved.</param>
        /// <returns>The requested item, or null if the index is out of range.</returns>
        public virtual object GetItemAt(int pPosition)
        {
            if (myContent != null &&  pPosition >= 0 && pPosition < myContent.Count)
            {
                return myContent[pPosition];
            }
            return null;
        }

        /// <summary>
        /// Checks to see if the collection contains the item.
        /// </summary>
        /// <param name="pItem">The item to look for.</param>
        /// <returns>true if the item is found.</returns>
        public bool Contains(object pItem)
        {
            if (!IsValidType(pItem))
                return false;
            return Contains((T)pItem);
        }

        private bool IsValidType(object item)
        {
            return (item is T);    
        }

        /// <summary>
        /// Deferred refresh is not supported; this returns null.
        /// </summary>
        public IDisposable DeferRefresh()
        {
            // Callers must handle null, because no deferral object is provided.
            return null;
        }

        /// <summary>
        /// Raises the CurrentChanging event.
        /// </summary>
        /// <returns>false if it is cancelled.</returns>
        protected bool ChangeCurrentAllowed()
        {
            // Default args are cancelable. Cancel is read back after all handlers have run.
            CurrentChangingEventArgs lChangeArgs = new CurrentChangingEventArgs();
            OnCurrentChanging(lChangeArgs);
            return (!lChangeArgs.Cancel);
        }

        /// <summary>
        /// Handles the MoveCurrentTo functionality.
        /// </summary>
        /// <param name="pItem">The item to be moved to.</param>
        /// <returns>false if it is not in the view.</returns>
        public bool MoveCurrentTo(object pItem)
        {
            if (myContent != null && pItem != null && IsValidType(pItem))
            {
                // If the item is already current, nothing moves. The result only reports whether
                // the current position is inside the list. An item not in the list gives false.
                if (Object.Equals(this.CurrentItem, pItem))
                    return IsCurrentInView;
                int lIndex = myContent.IndexOf((T)pItem);
                return lIndex >= 0 && MoveCurrentToPosition(lIndex);
            }
            return false;
        }

        /// <summary>
        /// Handles the MoveCurrentToFirst method.
        /// </summary>
        /// <returns>false if it fails.</returns>
        public bool MoveCurrentToFirst() { return MoveCurrentToPosition(0); }

        /// <summary>
        /// Handles the MoveCurrentToLast method.
        /// </summary>
        /// <returns>false if it fails.</returns>
        public bool MoveCurrentToLast() 
        {
            if (myContent != null && myContent.Count > 0)
            {
                // An empty list returns false here instead of reaching MoveCurrentToPosition with
                // -1, which would throw.
                return MoveCurrentToPosition(myContent.Count - 1);
            }
            return false;
        }

        /// <summary>
        /// Handles the MoveCurrentToNext method.
        /// </summary>
        /// <returns>false if it fails.</returns>
        public bool MoveCurrentToNext() 
        {
            // From the last item, this moves to Count, which is the after-last position, and
            // returns false. For example, with 3 items, position 2 moves to 3.
            if (myContent != null && myContent.Count > 0 && CurrentPosition < myContent.Count)
            {
                return MoveCurrentToPosition(CurrentPosition + 1);
            }
            return false;
        }

        /// <summary>
        /// Handles the MoveCurrentToPrevious method.
        /// </summary>
        /// <returns>false if it fails.</returns>
        public bool MoveCurrentToPrevious() 
        {
            // Position 0 or less never moves backwards, so -1 is never reached this way.
            if (myContent != null && myContent.Count > 0 && CurrentPosition > 0)
            {
                return MoveCurrentToPosition(CurrentPosition - 1);
            }
            return false;
        }

        /// <summary>
        /// Handles all the MoveCurrentTo+ methods.
        /// </summary>
        /// <param name="pPosition">The position to move to.</param>
        /// <returns>false if it fails.</returns>
        public bool MoveCurrentToPosition(int pPosition)
        {
            // Count itself is accepted, because it is the "after last" position. Only values below
            // 0 or above Count throw, and a null Content throws as well.
            if (myContent == null || pPosition < 0 || pPosition > myContent.Count)
            {
                throw new ArgumentOutOfRangeException("Position");
            }

            // Nothing happens when the position is unchanged and the item still matches it.
            // ChangeCurrentAllowed raises CurrentChanging, and any listener can cancel the move
            // there.
            if ((pPosition != CurrentPosition || !IsCurrentInSync) && ChangeCurrentAllowed())
            {
                // The flags are captured before the move so that notifications fire only for the
                // ones that actually flip.
                bool lAfter = IsCurrentAfterLast;
                bool lBefore = IsCurrentBeforeFirst;
                ChangeCurrentToPosition(pPosition);
                OnCurrentChanged();
                if (IsCurrentAfterLast != lAfter)
                {
                    OnPropertyChanged("IsCurrentAfterLast");
                }
                if (IsCurrentBeforeFirst != lBefore)
                {
                    OnPropertyChanged("IsCurrentBeforeFirst");
                }
                OnPropertyChanged("CurrentPosition");
                OnPropertyChanged("CurrentItem");
            }
                                        
            // The return value reports whether the new position holds an item. Moving to Count
            // succeeds but returns false.
            return IsCurrentInView;
        }

        /// <summary>
        /// Complements the MoveCurrentToPosition method by actually moving the current item.
        /// </summary>
        /// <param name="pPosition">The position to move to.</param>
        private void ChangeCurrentToPosition(int pPosition)
        {
            if (myContent != null)
            {
                // Out-of-range values are clamped. Anything below 0 becomes -1, and anything at or
                // past the end becomes Count. In both cases the item is null.
                if (pPosition < 0)
                {
                    myCurrentItem = null;
                    myCurrentPosition = -1;
                }
                else if (pPosition >= myContent.Count)
                {
                    myCurrentItem = null;
                    myCurrentPosition = myContent.Count;
                }
                else
                {
                    myCurrentItem = myContent[pPosition];
                    myCurrentPosition = pPosition;
                }
            }
        }

        /// <summary>
        /// Removes all items from the collection.
        /// </summary>
        public void Clear()
        {
            // Listeners are told that the current item is going away before the items are removed,
            // and that it is gone after. A Reset follows only when there is a list to clear.
            OnCurrentChanging();
            myCurrentItem = null;
            if (myContent != null)
            {
                myContent.Clear();
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            OnCurrentChanged();
        }

        private void SetSortDescriptions(ChangedSortDescriptionCollection pDescriptions)
        {
            if (mySortDescriptions != null)
            {
                // The handler is detached from the old collection before the field is replaced, so
                // the old collection can no longer trigger Refresh on this view.
                mySortDescriptions.CollectionChangedWrapper -= new NotifyCollectionChangedEventHandler(SortDescriptionsChanged);
            }

            mySortDescriptions = pDescriptions;

            if (mySortDescriptions != null)
            {
                mySortDescriptions.CollectionChangedWrapper += new NotifyCollectionChangedEventHandler(SortDescriptionsChanged);
            }
        }

        private void SortDescriptionsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Adding a sort description with no starting index skips the refresh here, on the
            // expectation that a separate refresh follows. Every other change refreshes, except a
            // bare Reset that carries no items and no indexes.
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewStartingIndex == -1 && SortDescriptions.Count > 0)
            {
                // No refresh here: an added sort description without a starting index
                // is followed by a separate refresh.
            }
            else if (e.Action != NotifyCollectionChangedAction.Reset ||
                        e.NewItems != null ||
                        e.NewStartingIndex != -1 ||
                        e.OldItems != null ||
                        e.OldStartingIndex != -1)
            {
                Refresh();
            }
        }

        #endregion

        #region INotifyCollectionChanged members
        /// <summary>
        /// This event is a wrapper for the collection changed event.  It is triggered whenever the collection is changed.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                NotifyCollectionChangedEventHandler oldHandler, newHandler;
                do
                {
                    oldHandler = myCollectionChanged;
                    newHandler = (NotifyCollectionChangedEventHandler)Delegate.Combine(oldHandler, value);
                }
                while (Interlocked.CompareExchange(ref myCollectionChanged, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                NotifyCollectionChangedEventHandler oldHandler, newHandler;
                do
                {
                    oldHandler = myCollectionChanged;
                    newHandler = (NotifyCollectionChangedEventHandler)Delegate.Remove(oldHandler, value);
                }
                while (Interlocked.CompareExchange(ref myCollectionChanged, newHandler, oldHandler) != oldHandler);
            }
        }

        /// <summary>
        /// Event Handling Pattern
        /// </summary>
        /// <param name="e">The Custom Event</param>
        protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (myCollectionChanged != null)
                myCollectionChanged(this, e);
        }

        /// <summary>
        /// Fires the CollectionChange event.
        /// </summary>
        public void FireCollectionChanged()
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
        #endregion

        #region ICollection<T> Members
        /// <summary>
        /// Handles the ICollection<T>.Add method.
        /// </summary>
        /// <param name="pValue">The item to be added.</param>
        public void Add(T pValue)
        {
            myContent.Add(pValue);
            // The new item becomes current only when nothing was selected. Its position is the
            // last index, so with 3 items after the add it is 2.
            if (myCurrentItem == null)
            {
                myCurrentItem = pValue;
                myCurrentPosition = myContent.Count - 1;
            }
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Provides a wrapper into the decorated collection's contents.  Does not consider
        /// the Filter property.
        /// </summary>
        public void CopyTo(T[] pArray, int pIndex)
        {
            myContent.CopyTo(pArray, pIndex);
        }

        /// <summary>
        /// A wrapper for the underlying collection - this does not consider the Filter property.
        /// </summary>
        public int Count
        {
            // Count and the indexer go straight to Content and ignore Filter.
            get { return myContent.Count; }
        }


        /// <summary>
        /// A wrapper for the underlying collection - this does not consider the Filter property.
        /// </summary>
        public bool Contains(T pValue)
        {
            return myContent.Contains(pValue);
        }
        /// <summary>
        /// A wrapper for the underlying collection. 
        /// </summary>
        public int IndexOf(T pValue)
        {
            return myContent.IndexOf(pValue);
        }

        /// <summary>
        /// This just returns false.
        /// </summary>
        public bool IsFixedSize
        {
            get { return false; }
        }

        /// <summary>
        /// This just returns false.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Returns whether the current item is in sync with the current position.
        /// </summary>
        public bool IsSynchronized
        {
            get { return IsCurrentInSync; }
        }

        /// <summary>
        /// Returns the underlying collection.
        /// </summary>
        public object SyncRoot
        {
            // The underlying collection serves as the synchronization object.
            get { return myContent; }
        }

        /// <summary>
        /// Provides a wrapper around the underlying collection's Remove method.
        /// </summary>
        public bool Remove(T pValue)
        {
            // When the removed item equals the current one, the selection is cleared before
            // removal; an item removed before it moves it one up. A Reset is raised after it, as
            // Add does.
            int lIndex = myContent.IndexOf(pValue);
            if (pValue.Equals(myCurrentItem))
            {
                myCurrentItem = null;
                myCurrentPosition = -1;
            }
            else if (lIndex >= 0 && lIndex < myCurrentPosition)
            {
                myCurrentPosition--;
            }
            bool lRemoved = myContent.Remove(pValue);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            return lRemoved;
        }

        /// <summary>
        /// Provides a wrapper around the underlying collection's RemoveAt method.
        /// </summary>
        public void RemoveAt(int pIndex)
        {
            // This matches by position rather than by item. When the current index is removed, the
            // selection is cleared; an index before it moves it one up.
            if (myCurrentPosition == pIndex)
            {
                myCurrentItem = null;
                myCurrentPosition = -1;
            }
            else if (pIndex < myCurrentPosition)
            {
                myCurrentPosition--;
            }
            myContent.RemoveAt(pIndex);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Provides a wrapper for the underlying collection.
        /// </summary>
        public T this[int index]
        {
            get
            {
                return myContent[index];
            }
            set {
                myContent[index] = value;
                // The item at the current position is replaced as the current item too.
                if (index == myCurrentPosition)
                {
                    myCurrentItem = value;
                }
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// Returns the underlying collection's enumerator if the filter is null,
        /// or an enumerator over the items that pass the filter.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            // With a filter, the enumerator runs over a copy of the matching items. Changes made
            // during enumeration therefore do not affect it.
            if (myFilter != null)
            {
                System.Collections.ObjectModel.Collection<T> lNewCollection = new System.Collections.ObjectModel.Collection<T>();
                foreach (T pItem in myContent)
                {
                    if (myFilter(pItem))
                    {
                        lNewCollection.Add(pItem);
                    }
                }
                return lNewCollection.GetEnumerator();
            }
            return myContent.GetEnumerator();
        }

        /// <summary>
        /// Returns the underlying collection's enumerator if the filter is null,
        /// or an enumerator over the items that pass the filter.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            if (myFilter != null)
            {
                System.Collections.ObjectModel.Collection<T> lNewCollection = new System.Collections.ObjectModel.Collection<T>();
                foreach (T pItem in myContent)
                {
                    if (myFilter(pItem))
                    {
                        lNewCollection.Add(pItem);
                    }
                }
                return lNewCollection.GetEnumerator();
            }
            return myContent.GetEnumerator();
        }

        /// <summary>
        /// Returns the underlying collection if the filter is null,
        /// or a collection of the items that pass the filter.
        /// </summary>
        public IEnumerable GetEnumerator1()
        {
            // Without a filter, the live collection itself is returned, not a copy.
            if (myFilter == null)
            {
                return myContent;
            }
            else
            {
                System.Collections.ObjectModel.Collection<T> lNewCollection = new System.Collections.ObjectModel.Collection<T>();
                foreach (T pItem in myContent)
                {
                    if (myFilter(pItem))
                    {
                        lNewCollection.Add(pItem);
                    }
                }
                return lNewCollection;
            }
        }
        #endregion

        #region Private Data Members

        private ObservableCollection<T> myContent = new ObservableCollection<T>();

        private object myCurrentItem;
        private int myCurrentPosition;

        private CultureInfo myCulture;

        private ChangedSortDescriptionCollection mySortDescriptions = null;

        #region Event Handlers

        private EventHandler myCurrentChangedHandler;
        private System.ComponentModel.CurrentChangingEventHandler myCurrentChangingHandler;
        private EventHandler<RefreshEventArgs> myRefreshHandler;
        private NotifyCollectionChangedEventHandler myCollectionChanged;
        #endregion
        #endregion
    }

    public class RefreshEventArgs : EventArgs
    {
        public SortDescriptionCollection SortDescriptions { get; set; }
    }
}
