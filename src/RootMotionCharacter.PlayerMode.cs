public partial class RootMotionCharacter
{
	/// <summary>
	/// Player is 0, the mode of an unset field: the joystick moves it. Enemy patrols and tracks,
	/// GamePlay is the player as health and death see it.
	/// </summary>
	public enum PlayerMode
	{
		Player,
		Enemy,
		GamePlay
	}
}
