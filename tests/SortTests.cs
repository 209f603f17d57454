/*
 * Checks the sorting pieces that MainPage uses: the view's OnRefresh notice after a header click,
 * the SortQuick and SortBubble extension sorts, and the Field1 and generic comparers. Rows builds
 * entries whose Field2 echoes Field1, and most comparer checks go through Sorted. A
 * GenericComparer is built from a property name, an optional direction and a sample item. The
 * tests cover strings, ints, doubles, floats, dates in each compare mode, booleans and nullable
 * values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using MappingDataEditor.DataServiceReference;
using Xunit;

namespace MappingDataEditor.Tests
{
	public class SortTests
	{
		/// <summary>
		/// The nullable kinds GenericComparer has compare functions for, beside TypeTest's.
		/// </summary>
		public class NullableTypeTest
		{
			public bool? BoolTest { get; set; }
			public DateTime? DateTest { get; set; }
		}

		/// <summary>
		/// The first date is the later day with a morning time, and the other two share an earlier
		/// day and differ only in hour, so each compare mode gives a different order.
		/// </summary>
		private static readonly DateTime cOct1Morning = new DateTime(2024, 10, 1, 8, 0, 0);
		private static readonly DateTime cFeb1Night = new DateTime(2024, 2, 1, 23, 0, 0);
		private static readonly DateTime cFeb1Early = new DateTime(2024, 2, 1, 1, 0, 0);

		private static ObservableCollection<ReturnTableEntry> Rows(params string[] pField1)
		{
			return new ObservableCollection<ReturnTableEntry>(pField1.Select(f => new ReturnTableEntry() { Field1 = f, Field2 = "F2 " + f }));
		}

		/// <summary>
		/// Sorted by SortBubble, which keeps equal items in their order.
		/// </summary>
		private static List<T> Sorted<T>(GenericComparer<T> pComparer, params T[] pItems)
		{
			ObservableCollection<T> zItems = new ObservableCollection<T>(pItems);
			zItems.SortBubble(pComparer);
			return zItems.ToList();
		}

		[Fact]
		public void HeaderClick_ChangesSortDescriptions_AndRaisesOnRefresh()
		{
			// As MainPage sets the view up, then as the grid sorts on a header click.
			SortCollectionView<ReturnTableEntry> zView = new SortCollectionView<ReturnTableEntry>();
			zView.SortDescriptions.Add(new SortDescription("Field1", ListSortDirection.Ascending));
			List<RefreshEventArgs> zRefreshes = new List<RefreshEventArgs>();
			zView.OnRefresh += (s, e) => zRefreshes.Add(e);

			// The handler is attached after the initial description. The Clear and Add that follow
			// are expected to give exactly one OnRefresh, holding only Field2 descending.
			zView.SortDescriptions.Clear();
			zView.SortDescriptions.Add(new SortDescription("Field2", ListSortDirection.Descending));

			Assert.Single(zRefreshes);
			Assert.Equal(new SortDescription("Field2", ListSortDirection.Descending), zRefreshes[0].SortDescriptions.Single());
		}

		[Fact]
		public void SortQuick_ByField1_OrdersUpAndDown_EmptyField1First()
		{
			ObservableCollection<ReturnTableEntry> zRows = Rows("F1 3", null, "F1 10", "F1 2", "", "F1 2");

			zRows.SortQuick(new Field1ComparerUp());
			// String.Compare orders null before the empty string. As text, F1 10 sorts before F1 2
			// because '1' precedes '2' at the fourth character.
			Assert.Equal(new[] { null, "", "F1 10", "F1 2", "F1 2", "F1 3" }, zRows.Select(r => r.Field1));

			zRows.SortQuick(new Field1ComparerDown());
			Assert.Equal(new[] { "F1 3", "F1 2", "F1 2", "F1 10", "", null }, zRows.Select(r => r.Field1));
		}

		[Fact]
		public void SortQuick_Generic_ByTheClickedColumn_BothWays_NullsFirstAscending()
		{
			// As ReturnTableView_OnRefresh with "Generic sort" ticked.
			ObservableCollection<ReturnTableEntry> zRows = Rows("b", "c", "a");
			// Setting one Field2 to null checks that the generic comparer puts a null first going
			// up and last going down.
			zRows[1].Field2 = null;

			zRows.SortQuick(new GenericComparer<ReturnTableEntry>("Field2", true, StringComparison.CurrentCulture, zRows[0]));
			Assert.Equal(new[] { null, "F2 a", "F2 b" }, zRows.Select(r => r.Field2));

			zRows.SortQuick(new GenericComparer<ReturnTableEntry>("Field2", false, StringComparison.CurrentCulture, zRows[0]));
			Assert.Equal(new[] { "F2 b", "F2 a", null }, zRows.Select(r => r.Field2));
		}

		[Fact]
		public void SortQuick_AndSortBubble_OrderLikeOrderBy()
		{
			// The fixed seed gives the same 200 values on every run. The values are drawn from 0
			// to 49, so many repeat, and both sorts must match the order of OrderBy.
			Random zRandom = new Random(7);
			TypeTest[] zItems = Enumerable.Range(0, 200).Select(i => new TypeTest() { IntTest = zRandom.Next(50) }).ToArray();
			int[] zExpected = zItems.Select(t => t.IntTest).OrderBy(i => i).ToArray();
			ObservableCollection<TypeTest> zQuick = new ObservableCollection<TypeTest>(zItems);
			ObservableCollection<TypeTest> zBubble = new ObservableCollection<TypeTest>(zItems);

			zQuick.SortQuick(new GenericComparer<TypeTest>("IntTest", zItems[0]));
			zBubble.SortBubble(new GenericComparer<TypeTest>("IntTest", zItems[0]));

			Assert.Equal(zExpected, zQuick.Select(t => t.IntTest));
			Assert.Equal(zExpected, zBubble.Select(t => t.IntTest));
		}

		[Theory]
		[InlineData("IntTest")]
		[InlineData("DoubleTest")]
		[InlineData("FloatTest")]
		public void GenericComparer_Numbers_ByValueNotText_BothWays(string pProperty)
		{
			// As text, 9, 10 and 2 would order 10, 2, 9, so the expected 2, 9, 10 shows a numeric
			// compare. Each item holds the same value in all three properties, so IntTest can be
			// used to read the result.
			TypeTest[] zItems = new[] { 9, 10, 2 }.Select(i => new TypeTest() { IntTest = i, DoubleTest = i, FloatTest = i }).ToArray();

			Assert.Equal(new[] { 2, 9, 10 }, Sorted(new GenericComparer<TypeTest>(pProperty, true, zItems[0]), zItems).Select(t => t.IntTest));
			Assert.Equal(new[] { 10, 9, 2 }, Sorted(new GenericComparer<TypeTest>(pProperty, false, zItems[0]), zItems).Select(t => t.IntTest));
		}

		[Theory]
		[InlineData(DateCompareModeEnum.DateAndTime, true, new[] { 2, 1, 0 })]
		[InlineData(DateCompareModeEnum.DateAndTime, false, new[] { 0, 1, 2 })]
		[InlineData(DateCompareModeEnum.DateOnly, true, new[] { 1, 2, 0 })]
		[InlineData(DateCompareModeEnum.TimeOnly, true, new[] { 2, 0, 1 })]
		public void GenericComparer_DateTime_ByCompareMode(DateCompareModeEnum pMode, bool pAscending, int[] pExpected)
		{
			// Ascending by date and time gives items 2, 1, 0. By date only, the two same-day items
			// compare equal and keep their input order 1, 2 before item 0. By time only, the order
			// 01, 08, 23 gives items 2, 0, 1.
			TypeTest[] zItems = new[] { cOct1Morning, cFeb1Night, cFeb1Early }.Select(d => new TypeTest() { DateTest = d }).ToArray();
			GenericComparer<TypeTest> zComparer = new GenericComparer<TypeTest>("DateTest", pAscending, zItems[0]) { DateCompareMode = pMode };

			Assert.Equal(pExpected.Select(i => zItems[i]), Sorted(zComparer, zItems));
		}

		[Fact]
		public void GenericComparer_Bool_FalseFirstAscending_TrueFirstDescending()
		{
			TypeTest[] zItems = new[] { true, false, true }.Select(b => new TypeTest() { BoolTest = b }).ToArray();

			// Going up puts false before true, and the two true items keep their input order.
			Assert.Equal(new[] { false, true, true }, Sorted(new GenericComparer<TypeTest>("BoolTest", true, zItems[0]), zItems).Select(t => t.BoolTest));
			Assert.Equal(new[] { true, true, false }, Sorted(new GenericComparer<TypeTest>("BoolTest", false, zItems[0]), zItems).Select(t => t.BoolTest));
		}

		[Fact]
		public void GenericComparer_Nullables_NullFirstAscending_LastDescending()
		{
			NullableTypeTest[] zItems = new[]
			{
				new NullableTypeTest() { BoolTest = true, DateTest = cOct1Morning },
				new NullableTypeTest() { BoolTest = null, DateTest = null },
				new NullableTypeTest() { BoolTest = false, DateTest = cFeb1Night },
			};

			// Null comes before any value going up and after every value going down, for both
			// bool? and DateTime?.
			Assert.Equal(new bool?[] { null, false, true }, Sorted(new GenericComparer<NullableTypeTest>("BoolTest", true, zItems[0]), zItems).Select(t => t.BoolTest));
			Assert.Equal(new bool?[] { true, false, null }, Sorted(new GenericComparer<NullableTypeTest>("BoolTest", false, zItems[0]), zItems).Select(t => t.BoolTest));
			Assert.Equal(new DateTime?[] { null, cFeb1Night, cOct1Morning }, Sorted(new GenericComparer<NullableTypeTest>("DateTest", true, zItems[0]), zItems).Select(t => t.DateTest));
			Assert.Equal(new DateTime?[] { cOct1Morning, cFeb1Night, null }, Sorted(new GenericComparer<NullableTypeTest>("DateTest", false, zItems[0]), zItems).Select(t => t.DateTest));
		}
	}
}
