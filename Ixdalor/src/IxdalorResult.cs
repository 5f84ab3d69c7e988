/// <summary>
/// Ixdalor result.
/// Paging of a fetched list: where it starts, how many it holds and how many there are in all.
/// </summary>
public class IxdalorResult {

	//Start index of the list
	private int start_;

	//Number of entries in the list
	private int count_;

	//Number of entries there are in all
	private int total_;

	public int start {
		set {
			start_ = value;
		}

		get {
			return start_;
		}
	}

	public int count {
		set {
			count_ = value;
		}

		get {
			return count_;
		}
	}

	public int total {
		set {
			total_ = value;
		}

		get {
			return total_;
		}
	}

	public void setStart(int start)
	{
		start_ = start;
	}

	public void setCount(int count)
	{
		count_ = count;
	}

	public void setTotal(int total)
	{
		total_ = total;
	}
}
