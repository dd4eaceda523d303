/// <summary>
/// Kind of in-app product: consumable, non-consumable or subscription purchase.
/// </summary>
public enum AN_InAppType
{
	Consumable, 
	NonConsumable, 
	Subscription
}
