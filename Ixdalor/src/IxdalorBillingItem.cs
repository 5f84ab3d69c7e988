/// <summary>
/// IxdalorBillingItem.
/// Contains data in the IapItem.
/// </summary>
public struct IxdalorBillingItem {
	
	private IxdalorItemData item_;
	private int quantity_;
	
	/// <summary>
	/// Gets or sets the item data of this IapItem
	/// </summary>
	/// <value>
	/// item data.
	/// </value>
	public IxdalorItemData item{
		// The getter returns a copy, so replace the whole item instead of setting its fields
		// through this property.
		get { return this.item_; }
		set { this.item_ = value; }
	}
	
	/// <summary>
	/// Gets or sets the quantity of this IapItem
	/// </summary>
	/// <value>
	/// Quantity.
	/// </value>
	public int quantity{
		get { return this.quantity_; }
		set { this.quantity_ = value; }
	}
}
