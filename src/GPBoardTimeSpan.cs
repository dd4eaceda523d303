/// <summary>
/// Leaderboard time span: today, week or all time, fixed at 0 to 2.
/// </summary>
public enum GPBoardTimeSpan
{
	TODAY = 0, 
	WEEK = 1, 
	ALL_TIME = 2
}
