/// <summary>
/// Names only None; the tests use other values by casting integers, such as (ItemId)1.
/// </summary>
public enum ItemId
{
	None
}
