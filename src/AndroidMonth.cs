/// <summary>
/// Months in calendar order, from JANUARY as 0 to DECEMBER as 11.
/// </summary>
public enum AndroidMonth
{
	JANUARY, 
	FEBRUARY, 
	MARCH, 
	APRIL, 
	MAY, 
	JUNE, 
	JULY, 
	AUGUST, 
	SEPTEMBER, 
	OCTOBER, 
	NOVEMBER, 
	DECEMBER
}
