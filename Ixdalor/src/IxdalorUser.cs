/// <summary>
/// Ixdalor user.
/// A user of the platform, as people and friend lists return it.
/// </summary>
public class IxdalorUser {

	//Platform user ID
	private string id_;

	//Name the user shows to others
	private string nickname_;

	public string id {
		set {
			id_ = value;
		}

		get {
			return id_;
		}
	}

	public string nickname {
		set {
			nickname_ = value;
		}

		get {
			return nickname_;
		}
	}
}
