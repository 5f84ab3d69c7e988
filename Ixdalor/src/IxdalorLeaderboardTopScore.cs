public class IxdalorLeaderboardTopScore {

	//Display value in an appropriate format
	private string displayValue_;

	//OpenSocial userId (or "0" for the current user)
	private string userId_;

	//User's submission rank. Returned only by fetchTopScores and fetchUserScores
	private int rank_;

	//User score value
	private double value_;

	public IxdalorLeaderboardTopScore ()
	{
	}

	public string displayValue {
		set {
			displayValue_ = value;
		}

		get {
			return displayValue_;
		}
	}

	/// <summary>
	/// Compare with "0" before matching real IDs, since that value means the current user.
	/// </summary>
	public string userId {
		set {
			userId_ = value;
		}

		get {
			return userId_;
		}
	}

	/// <summary>
	/// Stays 0 for results from other calls, which do not return a rank.
	/// </summary>
	public int rank {
		set {
			rank_ = value;
		}

		get {
			return rank_;
		}
	}

	public double value {
		set {
			value_ = value;
		}

		get {
			return value_;
		}
	}

	public override string ToString()
	{
		return "LeaderboardTopScore displayValue[" + displayValue + "] userId[" + userId +
			"] rank[" + rank + "] value[" + value + "]";
	}
}
