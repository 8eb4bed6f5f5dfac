namespace Lanravik.AroundStation.Droid.TableItems
{
	/// <summary>
	/// The kind of an info row: picks its icon and what a tap on it does.
	/// </summary>
	public enum InfoType
	{
		ADR,
		CALENDAR,
		CLOCK,
		CLOCK2,
		EMAIL,
		FAX,
		PAY,
		PLACE,
		PRODUCT,
		TEL,
		WEB
	}
}
