/// <summary>
/// Leaderboard collection scope: global is 0 and friends is 1.
/// </summary>
public enum GPCollectionType
{
	GLOBAL = 0, 
	FRIENDS = 1
}
