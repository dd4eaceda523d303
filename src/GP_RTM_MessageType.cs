/// <summary>
/// Real-time message delivery mode: reliable, the default, or unreliable.
/// </summary>
public enum GP_RTM_MessageType
{
	Reliable, 
	Unreliable
}
