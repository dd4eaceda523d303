/// <summary>
/// Dialog outcome, covering yes and no answers and rating prompt responses.
/// </summary>
public enum AndroidDialogResult
{
	YES, 
	NO, 
	RATED, 
	REMIND, 
	DECLINED, 
	CLOSED
}
