/*
 * Compares two objects by one named property, read through reflection, for sorting collections.
 * Setting PropertyName looks the property up on the runtime type of the sample instance given to
 * the constructor and stores a type-specific function in CompareFunction, which Compare then
 * calls. Each function reads the property from both objects and swaps its result when
 * SortAscending is false. Where the value can be null, null ranks below any value in ascending
 * order and above it in descending order. Because the setter reads the sample instance, that
 * instance must be stored before PropertyName is set.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace MappingDataEditor
{
	/// <summary>
	/// Diese Klasse unterstützt IComparer und kann somit für sortieren bei ObservableCollections verwendet werden.
	/// </summary>
	public class GenericComparer<T> : IComparer<T>
	{
		/// <summary>
		/// Filled in by the PropertyName setter and read by every compare function; GetProperty
		/// yields null for a name with no matching public instance property, and the setter then
		/// throws when it reads PropertyType.
		/// </summary>
		private PropertyInfo myPropInfo;
		/// <summary>
		/// Sample object used only for its runtime type; a null sample makes the PropertyName
		/// setter throw.
		/// </summary>
		private T myTypeInstance;
		private string myPropertyName;


		/// <summary>
		/// Read by the DateTime compare functions, which the PropertyName setter picks for DateTime
		/// and DateTime? properties.
		/// </summary>
		public DateCompareModeEnum DateCompareMode { get; set; }

		public string PropertyName
		{
			get
			{
				return myPropertyName;
			}
			// Each assignment re-resolves the property and replaces CompareFunction, so the
			// comparer can be switched to another property after construction; the exact property
			// type picks the function, with nullable and non-nullable forms handled separately.
			set
			{
				//Eigenschaftsnamen setzen
				myPropertyName = value;
				//PropertyInfo ermitteln
				myPropInfo = myTypeInstance.GetType().GetProperty(PropertyName);

				//Delegate zuweisen
				if (myPropInfo.PropertyType.Equals(typeof(string)))
				{
					// Strings compare with String.Compare under StringCompareMode, so culture and
					// case rules depend on that setting.
					CompareFunction = StringComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(int)))
				{
					CompareFunction = IntComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(int?)))
				{
					CompareFunction = IntNullableComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(long)))
				{
					CompareFunction = LongComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(long?)))
				{
					CompareFunction = LongNullableComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(double)))
				{
					CompareFunction = DoubleComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(double?)))
				{
					CompareFunction = DoubleNullableComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(float)))
				{
					CompareFunction = FloatComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(float?)))
				{
					CompareFunction = FloatNullableComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(char)))
				{
					CompareFunction = CharComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(char?)))
				{
					CompareFunction = CharNullableComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(bool)))
				{
					CompareFunction = BoolComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(bool?)))
				{
					CompareFunction = BoolNullableComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(DateTime)))
				{
					// DateTime values compare as formatted digit strings, so DateCompareMode can
					// limit the comparison to the date part or the time part.
					CompareFunction = DateTimeComparer;
				}
				else if (myPropInfo.PropertyType.Equals(typeof(DateTime?)))
				{
					CompareFunction = DateTimeNullableComparer;
				}
				else
				{
					// Any other type, including enums, falls back to comparing ToString output
					// with StringCompareMode, so for example 10 sorts before 9.
					CompareFunction = ToStringComparer;
				}
			}
		}
		/// <summary>
		/// True from the first constructor; the other two take it as an argument.
		/// </summary>
		public bool SortAscending { get; set; }
		/// <summary>
		/// Used only by the string, DateTime and ToString compare functions.
		/// </summary>
		public StringComparison StringCompareMode { get; set; }
		/// <summary>
		/// Public and settable, so a caller may plug in any function; a later PropertyName
		/// assignment overwrites it.
		/// </summary>
		public Func<T, T, int> CompareFunction { get; set; }


		//Konstruktoren
		public GenericComparer(string pPropertyName, T pTypeInstance)
		{
			// The sample must be stored first because the PropertyName setter reads its type.
			myTypeInstance = pTypeInstance;
			PropertyName = pPropertyName;
			SortAscending = true;
			StringCompareMode = StringComparison.CurrentCultureIgnoreCase;
		}
		/// <summary>
		/// StringCompareMode is not set here, so it keeps the enum default CurrentCulture, which is
		/// case-sensitive, unlike the first constructor's CurrentCultureIgnoreCase. No constructor
		/// sets DateCompareMode, so it starts at its enum's default value.
		/// </summary>
		public GenericComparer(string pPropertyName, bool pSortAscending, T pTypeInstance)
		{
			myTypeInstance = pTypeInstance;
			PropertyName = pPropertyName;
			SortAscending = pSortAscending;
		}
		public GenericComparer(string pPropertyName, bool pSortAscending, StringComparison pStringCompareMode, T pTypeInstance)
		{
			myTypeInstance = pTypeInstance;
			PropertyName = pPropertyName;
			SortAscending = pSortAscending;
			StringCompareMode = pStringCompareMode;
		}

		/// <summary>
		/// Calls whichever function the last PropertyName assignment or a direct CompareFunction
		/// assignment selected.
		/// </summary>
		public int Compare(T pTypeInstance1, T pTypeInstance2)
		{
			return CompareFunction(pTypeInstance1, pTypeInstance2);
		}
		//Vergleichsfunktion für Strings
		private int StringComparer(T pTypeInstance1, T pTypeInstance2)
		{
			string valueProp1 = (string)myPropInfo.GetValue(pTypeInstance1, null);
			string valueProp2 = (string)myPropInfo.GetValue(pTypeInstance2, null);
			// Null handling, ascending: (null, "a") returns -1 and ("a", null) returns 1, so nulls
			// gather at the front; two nulls return 0.
			if (valueProp1 != null && valueProp2 != null)
			{
				if (SortAscending)
				{
					return String.Compare(valueProp1, valueProp2, StringCompareMode);
				}
				else
				{
					return String.Compare(valueProp2, valueProp1, StringCompareMode);
				}
			}
			else if (valueProp1 != null && valueProp2 == null)
			{
				if (SortAscending) return 1;
				else return -1;
			}
			else if (valueProp1 == null && valueProp2 != null)
			{
				if (SortAscending) return -1;
				else return 1;
			}
			else return 0;
		}

		//Vergleichsfunktionen für verschiedene Datentypen
		private int IntComparer(T pTypeInstance1, T pTypeInstance2)
		{
			int valueProp1 = (int)myPropInfo.GetValue(pTypeInstance1, null);
			int valueProp2 = (int)myPropInfo.GetValue(pTypeInstance2, null);
			// Returns only -1, 0 or 1; e.g. values 3 and 5 give -1 ascending and 1 descending.
			if (SortAscending)
			{
				if (valueProp1 > valueProp2) return 1;
				if (valueProp2 > valueProp1) return -1;
			}
			else
			{
				if (valueProp1 > valueProp2) return -1;
				if (valueProp2 > valueProp1) return 1;
			}
			return 0;
		}
		private int IntNullableComparer(T pTypeInstance1, T pTypeInstance2)
		{
			int? valueProp1 = (int?)myPropInfo.GetValue(pTypeInstance1, null);
			int? valueProp2 = (int?)myPropInfo.GetValue(pTypeInstance2, null);
			// Lifted comparisons are false whenever a side is null, so without this split a null
			// would compare equal to every value.
			if (valueProp1 != null && valueProp2 != null)
			{
				if (SortAscending)
				{
					if (valueProp1 > valueProp2) return 1;
					if (valueProp2 > valueProp1) return -1;
				}
				else
				{
					if (valueProp1 > valueProp2) return -1;
					if (valueProp2 > valueProp1) return 1;
				}
			}
			else if (valueProp1 != null && valueProp2 == null)
			{
				if (SortAscending) return 1;
				else return -1;
			}
			else if (valueProp1 == null && valueProp2 != null)
			{
				if (SortAscending) return -1;
				else return 1;
			}
			return 0;
		}
		private int LongComparer(T pTypeInstance1, T pTypeInstance2)
		{
			Int64 valueProp1 = (Int64)myPropInfo.GetValue(pTypeInstance1, null);
			Int64 valueProp2 = (Int64)myPropInfo.GetValue(pTypeInstance2, null);
			if (SortAscending)
			{
				if (valueProp1 > valueProp2) return 1;
				if (valueProp2 > valueProp1) return -1;
			}
			else
			{
				if (valueProp1 > valueProp2) return -1;
				if (valueProp2 > valueProp1) return 1;
			}
			return 0;
		}
		private int LongNullableComparer(T pTypeInstance1, T pTypeInstance2)
		{
			Int64? valueProp1 = (Int64?)myPropInfo.GetValue(pTypeInstance1, null);
			Int64? valueProp2 = (Int64?)myPropInfo.GetValue(pTypeInstance2, null);
			if (valueProp1 != null && valueProp2 != null)
			{
				if (SortAscending)
				{
					if (valueProp1 > valueProp2) return 1;
					if (valueProp2 > valueProp1) return -1;
				}
				else
				{
					if (valueProp1 > valueProp2) return -1;
					if (valueProp2 > valueProp1) return 1;
				}
			}
			else if (valueProp1 != null && valueProp2 == null)
			{
				if (SortAscending) return 1;
				else return -1;
			}
			else if (valueProp1 == null && valueProp2 != null)
			{
				if (SortAscending) return -1;
				else return 1;
			}
			return 0;
		}
		private int DoubleComparer(T pTypeInstance1, T pTypeInstance2)
		{
			// A NaN fails both greater-than tests, so it compares equal to every value in either
			// direction.
			double valueProp1 = (double)myPropInfo.GetValue(pTypeInstance1, null);
			double valueProp2 = (double)myPropInfo.GetValue(pTypeInstance2, null);
			if (SortAscending)
			{
				if (valueProp1 > valueProp2) return 1;
				if (valueProp2 > valueProp1) return -1;
			}
			else
			{
				if (valueProp1 > valueProp2) return -1;
				if (valueProp2 > valueProp1) return 1;
			}
			return 0;
		}
		private int DoubleNullableComparer(T pTypeInstance1, T pTypeInstance2)
		{
			double? valueProp1 = (double?)myPropInfo.GetValue(pTypeInstance1, null);
			double? valueProp2 = (double?)myPropInfo.GetValue(pTypeInstance2, null);
			if (valueProp1 != null && valueProp2 != null)
			{
				if (SortAscending)
				{
					if (valueProp1 > valueProp2) return 1;
					if (valueProp2 > valueProp1) return -1;
				}
				else
				{
					if (valueProp1 > valueProp2) return -1;
					if (valueProp2 > valueProp1) return 1;
				}
			}
			else if (valueProp1 != null && valueProp2 == null)
			{
				if (SortAscending) return 1;
				else return -1;
			}
			else if (valueProp1 == null && valueProp2 != null)
			{
				if (SortAscending) return -1;
				else return 1;
			}
			return 0;
		}
		private int FloatComparer(T pTypeInstance1, T pTypeInstance2)
		{
			// As with double, a NaN compares equal to every value.
			float valueProp1 = (float)myPropInfo.GetValue(pTypeInstance1, null);
			float valueProp2 = (float)myPropInfo.GetValue(pTypeInstance2, null);
			if (SortAscending)
			{
				if (valueProp1 > valueProp2) return 1;
				if (valueProp2 > valueProp1) return -1;
			}
			else
			{
				if (valueProp1 > valueProp2) return -1;
				if (valueProp2 > valueProp1) return 1;
			}
			return 0;
		}
		private int FloatNullableComparer(T pTypeInstance1, T pTypeInstance2)
		{
			float? valueProp1 = (float?)myPropInfo.GetValue(pTypeInstance1, null);
			float? valueProp2 = (float?)myPropInfo.GetValue(pTypeInstance2, null);
			if (valueProp1 != null && valueProp2 != null)
			{
				if (SortAscending)
				{
					if (valueProp1 > valueProp2) return 1;
					if (valueProp2 > valueProp1) return -1;
				}
				else
				{
					if (valueProp1 > valueProp2) return -1;
					if (valueProp2 > valueProp1) return 1;
				}
			}
			else if (valueProp1 != null && valueProp2 == null)
			{
				if (SortAscending) return 1;
				else return -1;
			}
			else if (valueProp1 == null && valueProp2 != null)
			{
				if (SortAscending) return -1;
				else return 1;
			}
			return 0;
		}
		private int DateTimeComparer(T pTypeInstance1, T pTypeInstance2)
		{
			DateTime valueProp1 = (DateTime)myPropInfo.GetValue(pTypeInstance1, null);
			DateTime valueProp2 = (DateTime)myPropInfo.GetValue(pTypeInstance2, null);
			string dateString1;
			string dateString2;
			//Date-Representation je nach gewünschtem Sortiermodus erstellen
			switch (DateCompareMode)
			{
				// Each format is fixed-width with the most significant field first, so comparing
				// the digit strings gives chronological order; e.g. in TimeOnly, 09:05 becomes
				// "090500..." and 10:00 becomes "100000...", and "09" sorts before "10".
				case DateCompareModeEnum.DateOnly:
					dateString1 = valueProp1.ToString("yyyyMMdd");
					dateString2 = valueProp2.ToString("yyyyMMdd");
					break;
				// The date is dropped, so the same clock time on different days compares equal.
				case DateCompareModeEnum.TimeOnly:
					dateString1 = valueProp1.ToString("HHmmssfffffff");
					dateString2 = valueProp2.ToString("HHmmssfffffff");
					break;
				// Any other DateCompareMode value compares the full date and time, down to seven
				// fraction digits of a second.
				default:
					//Default DateTime-Presentation ist ISO 8601
					dateString1 = valueProp1.ToString("yyyyMMddHHmmssfffffff");
					dateString2 = valueProp2.ToString("yyyyMMddHHmmssfffffff");
					break;
			}
			if (SortAscending)
			{
				// The strings hold only digits, so the case options of StringCompareMode have
				// nothing to act on.
				return String.Compare(dateString1, dateString2, StringCompareMode);
			}
			else
			{
				return String.Compare(dateString2, dateString1, StringCompareMode);
			}
		}
		private int DateTimeNullableComparer(T pTypeInstance1, T pTypeInstance2)
		{
			DateTime? valueProp1 = (DateTime?)myPropInfo.GetValue(pTypeInstance1, null);
			DateTime? valueProp2 = (DateTime?)myPropInfo.GetValue(pTypeInstance2, null);
			// Once both values are present, formatting and comparison match DateTimeComparer; the
			// null cases follow the other nullable comparers.
			if (valueProp1 != null && valueProp2 != null)
			{
				string dateString1;
				string dateString2;
				//Date-Representation je nach gewünschtem Sortiermodus erstellen
				switch (DateCompareMode)
				{
					case DateCompareModeEnum.DateOnly:
						dateString1 = valueProp1.Value.ToString("yyyyMMdd");
						dateString2 = valueProp2.Value.ToString("yyyyMMdd");
						break;
					case DateCompareModeEnum.TimeOnly:
						dateString1 = valueProp1.Value.ToString("HHmmssfffffff");
						dateString2 = valueProp2.Value.ToString("HHmmssfffffff");
						break;
					default:
						//Default DateTime-Presentation ist ISO 8601
						dateString1 = valueProp1.Value.ToString("yyyyMMddHHmmssfffffff");
						dateString2 = valueProp2.Value.ToString("yyyyMMddHHmmssfffffff");
						break;
				}
				if (SortAscending)
				{
					return String.Compare(dateString1, dateString2, StringCompareMode);
				}
				else
				{
					return String.Compare(dateString2, dateString1, StringCompareMode);
				}
			}
			else if (valueProp1 != null && valueProp2 == null)
			{
				if (SortAscending) return 1;
				else return -1;
			}
			else if (valueProp1 == null && valueProp2 != null)
			{
				if (SortAscending) return -1;
				else return 1;
			}
			else return 0;
		}
		private int CharComparer(T pTypeInstance1, T pTypeInstance2)
		{
			// Compares UTF-16 code unit values directly, so case and culture play no part; 'Z'
			// sorts before 'a'.
			char valueProp1 = (char)myPropInfo.GetValue(pTypeInstance1, null);
			char valueProp2 = (char)myPropInfo.GetValue(pTypeInstance2, null);
			if (SortAscending)
			{
				if (valueProp1 > valueProp2) return 1;
				if (valueProp2 > valueProp1) return -1;
			}
			else
			{
				if (valueProp1 > valueProp2) return -1;
				if (valueProp2 > valueProp1) return 1;
			}
			return 0;
		}
		private int CharNullableComparer(T pTypeInstance1, T pTypeInstance2)
		{
			char? valueProp1 = (char?)myPropInfo.GetValue(pTypeInstance1, null);
			char? valueProp2 = (char?)myPropInfo.GetValue(pTypeInstance2, null);
			if (valueProp1 != null && valueProp2 != null)
			{
				if (SortAscending)
				{
					if (valueProp1 > valueProp2) return 1;
					if (valueProp2 > valueProp1) return -1;
				}
				else
				{
					if (valueProp1 > valueProp2) return -1;
					if (valueProp2 > valueProp1) return 1;
				}
			}
			else if (valueProp1 != null && valueProp2 == null)
			{
				if (SortAscending) return 1;
				else return -1;
			}
			else if (valueProp1 == null && valueProp2 != null)
			{
				if (SortAscending) return -1;
				else return 1;
			}
			return 0;
		}
		private int BoolComparer(T pTypeInstance1, T pTypeInstance2)
		{
			bool valueProp1 = (bool)myPropInfo.GetValue(pTypeInstance1, null);
			bool valueProp2 = (bool)myPropInfo.GetValue(pTypeInstance2, null);
			// False sorts before true when ascending, after it when descending.
			if (SortAscending)
			{
				if (valueProp1 == true && valueProp2 == false) return 1;
				if (valueProp2 == true && valueProp1 == false) return -1;
			}
			else
			{
				if (valueProp1 == true && valueProp2 == false) return -1;
				if (valueProp2 == true && valueProp1 == false) return 1;
			}
			return 0;
		}
		private int BoolNullableComparer(T pTypeInstance1, T pTypeInstance2)
		{
			bool? valueProp1 = (bool?)myPropInfo.GetValue(pTypeInstance1, null);
			bool? valueProp2 = (bool?)myPropInfo.GetValue(pTypeInstance2, null);
			if (valueProp1 != null && valueProp2 != null)
			{
				if (SortAscending)
				{
					if (valueProp1 == true && valueProp2 == false) return 1;
					if (valueProp2 == true && valueProp1 == false) return -1;
				}
				else
				{
					if (valueProp1 == true && valueProp2 == false) return -1;
					if (valueProp2 == true && valueProp1 == false) return 1;
				}
			}
			else if (valueProp1 != null && valueProp2 == null)
			{
				if (SortAscending) return 1;
				else return -1;
			}
			else if (valueProp1 == null && valueProp2 != null)
			{
				if (SortAscending) return -1;
				else return 1;
			}
			return 0;
		}
		private int ToStringComparer(T pTypeInstance1, T pTypeInstance2)
		{
			// Values arrive boxed as object, and ToString is called afresh on every comparison.
			object valueProp1 = myPropInfo.GetValue(pTypeInstance1, null);
			object valueProp2 = myPropInfo.GetValue(pTypeInstance2, null);
			// A null property value never reaches ToString and ranks as in the other nullable
			// comparers.
			if (valueProp1 != null && valueProp2 != null)
			{
				if (SortAscending)
				{
					return String.Compare(valueProp1.ToString(), valueProp2.ToString(), StringCompareMode);
				}
				else
				{
					return String.Compare(valueProp2.ToString(), valueProp1.ToString(), StringCompareMode);
				}
			}
			else if (valueProp1 != null && valueProp2 == null)
			{
				if (SortAscending) return 1;
				else return -1;
			}
			else if (valueProp1 == null && valueProp2 != null)
			{
				if (SortAscending) return -1;
				else return 1;
			}
			else return 0;
		}
	}
}
