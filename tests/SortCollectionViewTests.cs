/*
 * Checks the list and current-item behaviour of SortCollectionView that the data grid relies on.
 * It covers filtering while enumerating, one CollectionChanged notice for each edit, and how the
 * current position follows inserts, removals, replacements and moves. View builds a fresh view
 * whose rows differ only in Field1, loaded through SetInitialContent, so no test sees another's
 * changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MappingDataEditor.DataServiceReference;
using Xunit;

namespace MappingDataEditor.Tests
{
	public class SortCollectionViewTests
	{
		private static SortCollectionView<ReturnTableEntry> View(params string[] pField1)
		{
			SortCollectionView<ReturnTableEntry> zView = new SortCollectionView<ReturnTableEntry>();
			zView.SetInitialContent(new ObservableCollection<ReturnTableEntry>(pField1.Select(f => new ReturnTableEntry() { Field1 = f })));
			return zView;
		}

		[Fact]
		public void Filter_WhileEnumerating_ShowsOnlyMatchingRows_NullShowsAll()
		{
			SortCollectionView<ReturnTableEntry> zView = View("ab", "b", "abc", "");

			// As BuFilter_Click sets it; the grid enumerates the view as a plain IEnumerable.
			zView.Filter = pItem => ((ReturnTableEntry)pItem).Field1.StartsWith("ab");
			Assert.Equal(new[] { "ab", "abc" }, zView.Select(e => e.Field1));
			Assert.Equal(new[] { "ab", "abc" }, ((IEnumerable)zView).Cast<ReturnTableEntry>().Select(e => e.Field1));
			// Count stays at 4 under the filter: it counts every item, while only enumeration
			// applies the filter.
			Assert.Equal(4, zView.Count);

			zView.Filter = null;
			Assert.Equal(new[] { "ab", "b", "abc", "" }, ((IEnumerable)zView).Cast<ReturnTableEntry>().Select(e => e.Field1));
		}

		[Fact]
		public void AddRemoveInsertClear_EachTellTheGrid()
		{
			SortCollectionView<ReturnTableEntry> zView = View("a", "b");
			int zNotices = 0;
			zView.CollectionChanged += (s, e) => zNotices++;

			zView.Add(new ReturnTableEntry() { Field1 = "c" });
			Assert.Equal(1, zNotices);

			// As BuDelete1_Click removes the selected row, here the current one.
			Assert.True(zView.Remove(zView[0]));
			Assert.Equal(2, zNotices);
			Assert.Equal(new[] { "b", "c" }, zView.Select(e => e.Field1));
			// Removing the current row leaves no current item at position -1; the current position
			// does not move to a neighbour.
			Assert.Null(zView.CurrentItem);
			Assert.Equal(-1, zView.CurrentPosition);

			ReturnTableEntry zFirst = new ReturnTableEntry() { Field1 = "0" };
			zView.Insert(0, zFirst);
			Assert.Equal(3, zNotices);
			// After the removal above left nothing current, the row inserted at 0 becomes current.
			Assert.Same(zFirst, zView.CurrentItem);

			zView.RemoveAt(0);
			Assert.Equal(4, zNotices);
			// Assigning through the indexer counts as one change, like the other edits.
			zView[0] = new ReturnTableEntry() { Field1 = "x" };
			Assert.Equal(5, zNotices);
			Assert.Equal(new[] { "x", "c" }, ((IEnumerable)zView).Cast<ReturnTableEntry>().Select(e => e.Field1));

			zView.Clear();
			Assert.Equal(6, zNotices);
			Assert.True(zView.IsEmpty);
		}

		[Fact]
		public void CurrentItem_KeepsItsPosition_WhenItemsBeforeItChange()
		{
			SortCollectionView<ReturnTableEntry> zView = View("a", "b", "c", "d");
			zView.MoveCurrentToPosition(2);

			// Starting with c current at 2 in a, b, c, d: the insert at 1 moves it to 3,
			// RemoveAt(0) brings it back to 2, and removing the first row brings it to 1.
			zView.Insert(1, new ReturnTableEntry() { Field1 = "i" });
			Assert.Equal(3, zView.CurrentPosition);
			zView.RemoveAt(0);
			Assert.Equal(2, zView.CurrentPosition);
			zView.Remove(zView[0]);
			Assert.Equal(1, zView.CurrentPosition);
			Assert.Same(zView[1], zView.CurrentItem);

			ReturnTableEntry zNew = new ReturnTableEntry() { Field1 = "n" };
			// Replacing the current item itself makes the replacement current.
			zView[1] = zNew;
			Assert.Same(zNew, zView.CurrentItem);
		}

		[Fact]
		public void Clear_ThenAdd_MakesTheAddedItemCurrent()
		{
			SortCollectionView<ReturnTableEntry> zView = View("a", "b");
			int zChanged = 0;
			zView.CurrentChanged += (s, e) => zChanged++;

			zView.Clear();
			Assert.Null(zView.CurrentItem);
			// Clear raises CurrentChanged exactly once and leaves no current item. The Add that
			// follows then becomes current at position 0.
			Assert.Equal(1, zChanged);

			ReturnTableEntry zNew = new ReturnTableEntry() { Field1 = "n" };
			zView.Add(zNew);
			Assert.Same(zNew, zView.CurrentItem);
			Assert.Equal(0, zView.CurrentPosition);
		}

		[Fact]
		public void CurrentItem_MovesAndStopsAtTheEnds()
		{
			SortCollectionView<ReturnTableEntry> zView = View("a", "b", "c");
			// A freshly loaded view starts with its first item current.
			Assert.Equal(0, zView.CurrentPosition);

			// At the start there is no before-first position: the move fails and the position
			// stays at 0.
			Assert.False(zView.MoveCurrentToPrevious());
			Assert.Equal(0, zView.CurrentPosition);

			Assert.True(zView.MoveCurrentToLast());
			Assert.Equal("c", ((ReturnTableEntry)zView.CurrentItem).Field1);

			// Past the last item lies the after-last position, with no item.
			Assert.False(zView.MoveCurrentToNext());
			Assert.Equal(3, zView.CurrentPosition);
			Assert.True(zView.IsCurrentAfterLast);
			Assert.Null(zView.CurrentItem);
			Assert.False(zView.MoveCurrentToNext());

			// For three items the after-last position is 3, so 4 is out of range and throws.
			Assert.Throws<ArgumentOutOfRangeException>(() => zView.MoveCurrentToPosition(4));
			// A new row with the same Field1 is a different object and is not found; the existing
			// row at index 1 is.
			Assert.False(zView.MoveCurrentTo(new ReturnTableEntry() { Field1 = "a" }));
			Assert.True(zView.MoveCurrentTo(zView[1]));
			Assert.Equal(1, zView.CurrentPosition);
			// On an empty view there is no last item to move to.
			Assert.False(View().MoveCurrentToLast());
		}

		[Fact]
		public void CurrentChanging_CanCancelAMove()
		{
			SortCollectionView<ReturnTableEntry> zView = View("a", "b");
			List<string> zSteps = new List<string>();
			zView.CurrentChanging += (s, e) => { zSteps.Add("changing"); e.Cancel = true; };
			zView.CurrentChanged += (s, e) => zSteps.Add("changed");

			// The handler cancels in CurrentChanging, so the position stays at 0 and
			// CurrentChanged never fires.
			zView.MoveCurrentToPosition(1);

			Assert.Equal(0, zView.CurrentPosition);
			Assert.Equal(new[] { "changing" }, zSteps);
		}
	}
}
