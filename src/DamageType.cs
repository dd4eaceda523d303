/// <summary>
/// Damage kinds: a direct hit or an explosion, with Direct as default 0.
/// </summary>
public enum DamageType
{
	Direct,
	Explosion
}
