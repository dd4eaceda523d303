/// <summary>
/// Two-valued mode choice: Full is the default 0 and Semi is 1.
/// </summary>
public enum Auto
{
	Full,
	Semi
}
