/// <summary>
/// Quest state codes 1 to 6, running from upcoming through failed.
/// </summary>
public enum GP_QuestState
{
	STATE_UPCOMING = 1, 
	STATE_OPEN, 
	STATE_ACCEPTED, 
	STATE_COMPLETED, 
	STATE_EXPIRED, 
	STATE_FAILED
}
