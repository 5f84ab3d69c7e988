using System.Runtime.CompilerServices;

public class IxdalorLeaderboardResponse {

	//Platform-specific leaderboard ID
	private string id_;

	//Platform-specific ID that identifies the game
	private string appId_;

	//Human-readable leaderboard title
	private string title_;

	private string scoreFormat_;

	//Number of decimal places to display, for fractional scores
	private int scorePrecision_;

	//URL to leaderboard image
	private string iconUrl_;

	//If true, do not accept a new low score in submitScore
	private bool allowLowerScore_;

	//If true, display top scoring leaderboard users with lowest score at the top
	private bool reverse_;

	//If true, the leaderboard has been archived
	private bool archived_;

	//Default score to display in all-time leaderboard views
	private double defaultScore_;

	//Publish timestamp as a ISO8601 date string (eg. 2000-01-01T00:00:00Z)
	private string published_;

	//Platform-assigned last update timestamp as a ISO8601 date string (eg. 2000-01-01T00:00:00Z)
	private string updated_;

	/// <summary>
	/// Until set, strings are null, numbers 0 and every flag false.
	/// </summary>
	public IxdalorLeaderboardResponse ()
	{
	}

	public string id {
		set {
			id_ = value;
		}

		get {
			return id_;
		}
	}

	public string appId {
		set {
			appId_ = value;
		}

		get {
			return appId_;
		}
	}

	public string title {
		set {
			title_ = value;
		}

		get {
			return title_;
		}
	}

	public string scoreFormat {
		set {
			scoreFormat_ = value;
		}

		get {
			return scoreFormat_;
		}
	}

	/// <summary>
	/// Nothing here formats scores; per the field comment, 2 would show 12.5 as 12.50.
	/// </summary>
	public int scorePrecision {
		set {
			scorePrecision_ = value;
		}

		get {
			return scorePrecision_;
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

	public bool allowLowerScore {
		set {
			allowLowerScore_ = value;
		}

		get {
			return allowLowerScore_;
		}
	}

	public bool reverse {
		set {
			reverse_ = value;
		}

		get {
			return reverse_;
		}
	}

	public bool archived {
		set {
			archived_ = value;
		}

		get {
			return archived_;
		}
	}

	/// <summary>
	/// A double, so integer scores above 2^53 (9007199254740992) lose exactness.
	/// </summary>
	public double defaultScore {
		set {
			defaultScore_ = value;
		}

		get {
			return defaultScore_;
		}
	}

	/// <summary>
	/// Kept as the raw ISO8601 string; nothing here parses it into a DateTime.
	/// </summary>
	public string published {
		set {
			published_ = value;
		}

		get {
			return published_;
		}
	}

	public string updated {
		set {
			updated_ = value;
		}

		get {
			return updated_;
		}
	}

	public override string ToString()
	{
		// For logging; defaultScore is formatted with the current culture, so the decimal
		// separator can be a comma.
		return "LeaderboardResponse id[" + id + "] appId[" + appId + "] title[" + title + "] scoreFormat[" +
			scoreFormat + "] scorePrecision[" + scorePrecision + "] iconUrl[" + iconUrl + "] allowLowerScore[" +
			allowLowerScore + "] reverse[" + reverse + "] archived[" + archived + "] defaultScore[" + defaultScore +
			"] published[" + published + "] updated[" + updated + "]";
	}
}
