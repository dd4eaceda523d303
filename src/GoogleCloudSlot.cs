/// <summary>
/// Static int constants that name four cloud save slots, 0 to 3.
/// </summary>
public static class GoogleCloudSlot
{
	public const int SLOT_0 = 0;

	public const int SLOT_1 = 1;

	public const int SLOT_2 = 2;

	public const int SLOT_3 = 3;
}
