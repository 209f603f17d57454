/*
 * Plain data class with one read-write property each of int, double, float, DateTime and bool.
 */
using System;

namespace MappingDataEditor
{
	public class TypeTest
	{
		public int IntTest { get; set; }
		public double DoubleTest { get; set; }
		public float FloatTest { get; set; }
		public DateTime DateTest { get; set; }
		public bool BoolTest { get; set; }
	}
}
