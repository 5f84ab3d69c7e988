using UnityEngine;

/// <summary>
/// ログインポップアップメイン
/// </summary>
public class GVWndLoginProgress : WndBase
{
	/// <summary>
	/// Empty constructor. All behaviour comes from WndBase.
	/// </summary>
	public GVWndLoginProgress()
	{
		
	}

} // ClassEnd GVWndLoginProgress
