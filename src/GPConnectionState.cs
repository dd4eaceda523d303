/// <summary>
/// Connection state, running from unconfigured through connecting to connected.
/// </summary>
public enum GPConnectionState
{
	STATE_UNCONFIGURED, 
	STATE_DISCONNECTED, 
	STATE_CONNECTING, 
	STATE_CONNECTED
}
