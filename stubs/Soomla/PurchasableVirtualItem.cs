// Stand-in for the Soomla SDK (store): an item sold in the store, named by its product id.
namespace Soomla.Store
{
	public class PurchasableVirtualItem
	{
		public string ItemId;

		public PurchasableVirtualItem(string itemId)
		{
			ItemId = itemId;
		}

		public JSONObject toJSONObject()
		{
			JSONObject json = new JSONObject();
			json.AddField("itemId", ItemId);
			return json;
		}
	}
}
