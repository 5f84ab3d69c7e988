using System;
using System.Runtime.CompilerServices;


/// <summary>
/// Ixdalor text.
/// Information about the main contents of the groups.
/// </summary>
public class IxdalorText {

	/// <summary>
	/// ID of this Text object.
	/// </summary>
	private string id_ = string.Empty;

	/// <summary>
	/// The name to identify we should create it or update it.
	/// </summary>
	private string groupName_ = string.Empty;

	/// <summary>
	/// ID of parent of this Text.
	/// </summary>
	private string parentId_ = string.Empty;

	/// <summary>
	/// ID of writer of this Text.
	/// </summary>
	private string writerId_ = string.Empty;

	/// <summary>
	/// ID of owner of this Text.
	/// </summary>
	/// <value>
	/// The owner identifier.
	/// </value>
	private string ownerId_ = string.Empty;

	/// <summary>
	/// The data this Text should hold.
	/// </summary>
	private string data_ = string.Empty;

    /// <summary>
    /// status this Text should hold.(number of like etc)
    /// </summary>
    private int status_;

	/// <summary>
	/// A time text was published
	/// </summary>
	private string publish_ = string.Empty;

	/// <summary>
	/// A time text was updated
	/// </summary>
	private string updated_ = string.Empty;

	/// <summary>
	/// Gets or sets the identifier of this Text object.
	/// </summary>
	/// <value>
	/// The identifier of Text.
	/// </value>
	public string id{
		// Every string here starts as string.Empty, so an unset Text never yields null unless null
		// is assigned.
		get { return this.id_; }
		set { this.id_ = value; }
	}

	/// <summary>
	/// Gets or sets the name to identify we should create it or update it.
	/// </summary>
	/// <value>
	/// The group name.
	/// </value>
	public string groupName{
		get { return this.groupName_; }
		set { this.groupName_ = value; }
	}

	/// <summary>
	/// Gets or sets the identifier of parent Text.
	/// </summary>
	/// <value>
	/// The parent identifier.
	/// </value>
	public string parentId{
		get { return this.parentId_; }
		set { this.parentId_ = value; }
	}

	/// <summary>
	/// Gets or sets the identifier of writer.
	/// </summary>
	/// <value>
	/// The writer identifier.
	/// </value>
	public string writerId{
		get { return this.writerId_; }
		set { this.writerId_ = value; }
	}

	/// <summary>
	/// Gets or sets the identifier of owner of this Text.
	/// </summary>
	/// <value>
	/// The owner identifier.
	/// </value>
	public string ownerId{
		get { return this.ownerId_; }
		set { this.ownerId_ = value; }
	}

	/// <summary>
	/// Gets or sets the data to store in this Text object.
	/// </summary>
	/// <value>
	/// The main data of Text.
	/// </value>
	public string data{
		// Free-form text; no length or format is enforced here.
		get { return this.data_; }
		set { this.data_ = value; }
	}

	/// <summary>
	/// Gets or sets the status of Text.
	/// </summary>
	/// <value>
	/// The status of Text.
	/// </value>
	public int status{
		// Defaults to 0 and is the one field left out of ToString below.
		get { return this.status_; }
		set { this.status_ = value; }
	}

	/// <summary>
	/// Gets or sets setting value published.
	/// </summary>
	/// <value>
	/// The value representing the post date.
	/// </value>
	public string publish{
		// Named publish, not published as in the leaderboard and notification types; keep that
		// when mapping fields.
		get { return this.publish_; }
		set { this.publish_ = value; }
	}

	/// <summary>
	/// Gets or sets the value when the Text updated. 
	/// </summary>
	/// <value>
	/// The lastest Text date.
	/// </value>
	public string updated{
		get { return this.updated_; }
		set { this.updated_ = value; }
	}

	/// <summary>
	/// Returns a <see cref="System.String"/> that represents the current <see cref="IxdalorText"/>.
	/// </summary>
	/// <returns>
	/// A <see cref="System.String"/> that represents the current <see cref="IxdalorText"/>.
	/// </returns>
	public override string ToString ()
	{
		// For logging; ownerId is read from its field, which matches the property. Two spaces
		// precede ownerId and data, so log parsers must not assume single spacing.
		return "IxdalorText id[" + this.id + "] groupName[" + groupName + "] parentId[" + this.parentId + "] writerId[" + this.writerId + "]  ownerId[" + ownerId_ + "]  data[" + this.data + "] publish[" + this.publish + "] updated[" + this.updated + "]";
	}
}
