/// <summary>
/// Event stage codes numbered 1 to 4, starting with STARTED and FINISHED.
/// </summary>
public enum AN_SoomlaEventType
{
	SOOMLA_EVENT_STARTED = 1, 
	SOOMLA_EVENT_FINISHED, 
	SOOMLA_EVENT_CNACELED, 
	SOOMLA_EVENT_FAILED
}
