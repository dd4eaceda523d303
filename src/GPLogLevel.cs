/// <summary>
/// Log levels ordered from VERBOSE up to ERROR, so comparisons follow severity.
/// </summary>
public enum GPLogLevel
{
	VERBOSE, 
	INFO, 
	WARNING, 
	ERROR
}
