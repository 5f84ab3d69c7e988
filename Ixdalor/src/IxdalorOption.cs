/// <summary>
/// Ixdalor option.
/// Used when you fetch a list of some info.
/// </summary>
public class IxdalorOption {

	/// <summary>
	/// Take a start index of list.
	/// </summary>
	public int start = 1;

	/// <summary>
	/// Take a number which length of list.
	/// </summary>
	public int count = 10;
}
