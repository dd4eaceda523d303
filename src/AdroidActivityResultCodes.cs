/// <summary>
/// Activity result codes: RESULT_OK is -1, RESULT_CANCELED 0, RESULT_FIRST_USER 1.
/// </summary>
public enum AdroidActivityResultCodes
{
	RESULT_OK = -1, 
	RESULT_CANCELED = 0, 
	RESULT_FIRST_USER = 1
}
