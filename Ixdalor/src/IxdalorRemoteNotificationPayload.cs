/*
 * Event args holding a remote notification's badge, text, sound, display hints and extra key-value
 * pairs as plain settable properties with no checks on any value.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// Ixdalor remote notification payload.
/// </summary>
public class IxdalorRemoteNotificationPayload : EventArgs {
	/*
	 * Common
	 */
	private int badge_;
	/// <summary>
	/// The extras map starts as null until it is assigned, unlike the string fields, so readers
	/// must check it before use.
	/// </summary>
	private Dictionary<string, string> extras_;

	/*
	 * Notification(iOS only)
	 */
	private string message_ = string.Empty;
	/// <summary>
	/// The string fields start empty, so unset platform-specific values read as empty rather than
	/// null.
	/// </summary>
	private string sound_ = string.Empty;

	/*
	 * Notification(Android only)
	 */
	private string collapseKey_ = string.Empty;
	private string style_ = string.Empty;
	private string iconUrl_ = string.Empty;

	public int badge {
		set {
			badge_ = value;
		}
		get {
			return badge_;
		}
	}

	public string message {
		set {
			message_ = value;
		}
		get {
			return message_;
		}
	}

	public string sound {
		set {
			sound_ = value;
		}
		get {
			return sound_;
		}
	}

	public string collapseKey {
		set {
			collapseKey_ = value;
		}
		get {
			return collapseKey_;
		}
	}

	public string style {
		set {
			style_ = value;
		}
		get {
			return style_;
		}
	}

	public string iconUrl {
		set {
			iconUrl_ = value;
		}
		get {
			return iconUrl_;
		}
	}

	public Dictionary<string, string> extras {
		set {
			extras_ = value;
		}
		get {
			return extras_;
		}
	}
}
