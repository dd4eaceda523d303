/// <summary>
/// Real-time package delivery mode, RELIABLE or UNRELIABLE, with RELIABLE as default.
/// </summary>
public enum GP_RTM_PackageType
{
	RELIABLE, 
	UNRELIABLE
}
