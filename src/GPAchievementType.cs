/// <summary>
/// Achievement kind: a standard achievement or one with incremental progress.
/// </summary>
public enum GPAchievementType
{
	TYPE_STANDARD, 
	TYPE_INCREMENTAL
}
