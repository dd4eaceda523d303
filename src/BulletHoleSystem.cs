/// <summary>
/// Bullet hole selection option: by tag, by material or by physic material.
/// </summary>
public enum BulletHoleSystem
{
	Tag,
	Material,
	Physic_Material
}
