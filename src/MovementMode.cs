/// <summary>
/// Walk is 0, the mode of an unset field; RootMotionCharacter blends by it.
/// </summary>
public enum MovementMode
{
	Walk,
	Run
}
