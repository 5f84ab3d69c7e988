/// <summary>
/// Ixdalor remote notification response.
/// Contains the data from the sender that sent the notification.
/// </summary>
public class IxdalorRemoteNotificationResponse {

	//ID of the sender who sent the notification message.
	private string senderId_;

	/// <summary>
	/// Null until set; check it before reading payload fields.
	/// </summary>
	private IxdalorRemoteNotificationPayload payload_;

	//Publish timestamp of the notification
	private string published_;

	public string senderId {
		set {
			senderId_ = value;
		}
		get {
			return senderId_;
		}
	}

	public IxdalorRemoteNotificationPayload payload {
		set {
			payload_ = value;
		}
		get {
			return payload_;
		}
	}

	/// <summary>
	/// A raw timestamp string; nothing here parses it.
	/// </summary>
	public string published {
		set {
			published_ = value;
		}
		get {
			return published_;
		}
	}
}
