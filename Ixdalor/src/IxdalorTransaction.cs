using System.Collections.Generic;

/// <summary>
/// Ixdalor transaction.
/// A purchase of billing items, as the bank returns it.
/// </summary>
public class IxdalorTransaction {

	//ID of this transaction
	private string id_;

	//Items bought, each with its quantity
	private List<IxdalorBillingItem> items_;

	//Text the game attached to the transaction
	private string comment_;

	//State of the transaction (e.g. authorized, closed)
	private string state_;

	public string id {
		set {
			id_ = value;
		}

		get {
			return id_;
		}
	}

	public List<IxdalorBillingItem> items {
		set {
			items_ = value;
		}

		get {
			return items_;
		}
	}

	public string comment {
		set {
			comment_ = value;
		}

		get {
			return comment_;
		}
	}

	public string state {
		set {
			state_ = value;
		}

		get {
			return state_;
		}
	}
}
