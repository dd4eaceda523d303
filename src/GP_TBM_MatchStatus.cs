/// <summary>
/// Turn-based match status codes 0 to 4, from auto-matching through canceled.
/// </summary>
public enum GP_TBM_MatchStatus
{
	MATCH_STATUS_AUTO_MATCHING, 
	MATCH_STATUS_ACTIVE, 
	MATCH_STATUS_COMPLETE, 
	MATCH_STATUS_EXPIRED, 
	MATCH_STATUS_CANCELED
}
