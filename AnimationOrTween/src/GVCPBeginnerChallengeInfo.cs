using UnityEngine;

#region NGUIウィンドウ用クラス
/// <summary>
/// 初心者ミッション子ウィンドウ用　渡すパラメータ
/// </summary>
public class GVCPBeginnerChallengeInfo
{
	//変数
	private int m_nID;
	/// <summary>
	/// An int flag whose values are not interpreted in this class.
	/// </summary>
	private int m_nCompleteFlag;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="GVCPBeginnerChallengeInfo"/> class.
	/// </summary>
	public GVCPBeginnerChallengeInfo( int id, int completeflag )
	{
		m_nID = id;
		m_nCompleteFlag = completeflag;
	}
	
	/// <summary>
	/// 初期化します
	/// </summary>
	public void Start()
	{
	}
	
	/// <summary>
	/// 毎フレームの実行処理（変数をいじってはいけません！）
	/// </summary>
	public void Update()
	{
	}
	
	/// <summary>
	/// Gets the identifier.
	/// </summary>
	/// <value>
	/// The identifier.
	/// </value>
	public int ID
	{
		//ID
		get
		{
			return m_nID;
		}
	}
	
	/// <summary>
	/// Gets the complete flag.
	/// </summary>
	/// <value>
	/// The complete flag.
	/// </value>
	public int COMPLETE_FLAG
	{
		get
		{	
			return m_nCompleteFlag;
		}
	}
}

#endregion NGUIウィンドウ用クラス
