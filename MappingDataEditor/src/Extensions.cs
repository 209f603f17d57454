/*
 * Sorts an ObservableCollection in place with a caller-supplied comparer, by insertion sort or by
 * recursive quicksort. Both write elements back through the indexer, so each move is an item
 * replacement in the existing collection rather than a rebuild.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace MappingDataEditor
{
	//Extension-Methods für unsere Klasse ObservableCollection<T>
	public static class Extensions
	{
		//InsertionSort für unsere Klasse ObservableCollection<T>, analog zu List<T>-Sort
		public static void SortBubble<T>(this ObservableCollection<T> pTheCollection, IComparer<T> pComparer)
		{
			T temp;
			int j;
			for (int i = 1; i < pTheCollection.Count; i++)
			{
				temp = pTheCollection[i];
				j = i;
				// Strict greater-than keeps equal items in their original order; e.g. [3,1,2]: i=1
				// shifts 3 right to give [1,3,2], then i=2 shifts 3 again to give [1,2,3].
				while (j > 0 && pComparer.Compare(pTheCollection[j - 1], temp) > 0)
				{
					pTheCollection[j] = pTheCollection[j - 1];
					--j;
				}
				pTheCollection[j] = temp;
			}
		}
		//QuickSort für unsere Klasse ObservableCollection<T>, analog zu List<T>-Sort
		public static void SortQuick<T>(this ObservableCollection<T> pTheCollection, IComparer<T> pComparer)
		{
			// Empty and single-item collections are already sorted, and returning here keeps the
			// upper bound from being -1.
			if (pTheCollection.Count < 2) return;
			InternalQuickSort(pTheCollection, 0, pTheCollection.Count - 1, pComparer);
		}
		private static void InternalQuickSort<T>(ObservableCollection<T> pTheCollection, int pLower, int pUpper, IComparer<T> pComparer)
		{
			int i = pLower;
			int j = pUpper;
			int middle = (pLower + pUpper) / 2;
			// The pivot value is read before any swap, so later moves out of the middle slot do
			// not change what items are compared against.
			T x = pTheCollection[middle];

			do
			{
				while (pComparer.Compare(pTheCollection[i], x) < 0) i++;
				while (pComparer.Compare(pTheCollection[j], x) > 0) j--;

				if (i <= j)
				{
					T temp = pTheCollection[i];
					pTheCollection[i++] = pTheCollection[j];
					pTheCollection[j--] = temp;
				}
			} while (i <= j);

			// After partitioning j is below i; each side is recursed into only while it still
			// spans at least two slots.
			if (pLower < j) InternalQuickSort(pTheCollection, pLower, j, pComparer);
			if (i < pUpper) InternalQuickSort(pTheCollection, i, pUpper, pComparer);
		}
	}
}
