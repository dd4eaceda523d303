/// <summary>
/// Banner ad size codes, numbered 1 through 5 in declaration order.
/// </summary>
public enum GADBannerSize
{
	BANNER = 1, 
	SMART_BANNER, 
	FULL_BANNER, 
	LEADERBOARD, 
	MEDIUM_RECTANGLE
}
