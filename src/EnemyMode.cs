/// <summary>
/// Top-level idle, lerp or follow state, separate from addHealthAndScoreSC.EnemyMode.
/// </summary>
public enum EnemyMode
{
	enemy_Idle,
	enemy_Lerp,
	enemy_Follow
}
