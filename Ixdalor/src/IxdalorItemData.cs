/// <summary>
/// IxdalorItemData.
/// Contains data in the item.
/// </summary>
public struct IxdalorItemData {
	//Indentifier of an IapApp item
	private string id_;
	
	/// <summary>
	/// Gets or sets the identifier of an IapApp item
	/// </summary>
	/// <value>
	/// The identifier.
	/// </value>
	public string id{
		// As a struct, this is copied on every assignment or return; edits to a copy leave the
		// original unchanged.
		get { return this.id_; }
		set { this.id_ = value; }
	}
	
	//Name of this item
	private string name_;
	
	/// <summary>
	/// Gets or sets the name of this item
	/// </summary>
	/// <value>
	/// The name.
	/// </value>
	public string name{
		get { return this.name_; }
		set { this.name_ = value; }
	}
	
	//An integer value of Real money Price
	private int price_;
	
	/// <summary>
	/// Gets or sets a Real money price in its Iap Item.
	/// </summary>
	/// <value>
	/// The price.
	/// </value>
	public int price{
		// A whole number only; the struct keeps no currency or fractional part. Default is 0.
		get { return this.price_; }
		set { this.price_ = value; }
	}
	
	//Detail of this item
	private string description_;
	
	/// <summary>
	/// Gets or sets the description of this item
	/// </summary>
	/// <value>
	/// The description.
	/// </value>
	public string description{
		get { return this.description_; }
		set { this.description_ = value; }
	}
	
	//Image URL of this item
	private string imageUrl_;
	
	/// <summary>
	/// Gets or sets the image URL of this item
	/// </summary>
	/// <value>
	/// The image URL.
	/// </value>
	public string imageUrl{
		// Defaults to null, not empty, like every string in this struct.
		get { return this.imageUrl_; }
		set { this.imageUrl_ = value; }
	}
}
