using System;
using System.Collections.Generic;
using MappingDataEditor.DataServiceReference;

namespace MappingDataEditor
{
	/// <summary>
	/// Sortiert die Zeilen aufsteigend nach Field1; ein leeres Field1 (null) kommt zuerst.
	/// </summary>
	public class Field1ComparerUp : IComparer<ReturnTableEntry>
	{
		public int Compare(ReturnTableEntry pTypeInstance1, ReturnTableEntry pTypeInstance2)
		{
			return String.Compare(pTypeInstance1.Field1, pTypeInstance2.Field1, StringComparison.CurrentCulture);
		}
	}

	/// <summary>
	/// Sortiert die Zeilen absteigend nach Field1; ein leeres Field1 (null) kommt zuletzt.
	/// </summary>
	public class Field1ComparerDown : IComparer<ReturnTableEntry>
	{
		public int Compare(ReturnTableEntry pTypeInstance1, ReturnTableEntry pTypeInstance2)
		{
			return String.Compare(pTypeInstance2.Field1, pTypeInstance1.Field1, StringComparison.CurrentCulture);
		}
	}
}
