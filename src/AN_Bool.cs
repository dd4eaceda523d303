/// <summary>
/// Two-valued flag where Yes is 0, the default, and No is 1.
/// </summary>
public enum AN_Bool 
{
	Yes,
	No
}
