namespace MappingDataEditor
{
	/// <summary>
	/// Which part of a DateTime GenericComparer compares.
	/// </summary>
	public enum DateCompareModeEnum
	{
		DateAndTime = 0,
		DateOnly = 1,
		TimeOnly = 2
	}
}
