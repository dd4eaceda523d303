/// <summary>
/// Walk is 0, the mode of an unset field; ZombieWalk makes RootMotionCharacter1 blend zombiewalk.
/// </summary>
public enum MovementMode1
{
	Walk,
	ZombieWalk
}
