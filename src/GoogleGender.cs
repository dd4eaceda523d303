/// <summary>
/// Gender values with Unknown as the default 0, then Male and Female.
/// </summary>
public enum GoogleGender
{
	Unknown, 
	Male, 
	Female
}
