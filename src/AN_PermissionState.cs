/// <summary>
/// Permission result; the integer codes 0 and -1 cast directly to members.
/// </summary>
public enum AN_PermissionState
{
	PERMISSION_GRANTED = 0, 
	PERMISSION_DENIED = -1
}
