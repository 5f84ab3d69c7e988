/// <summary>
/// 海域地図のコントロールパネルのパラメータ
/// </summary>
public class GVCPHomebaseDeptConquest
{
	/// <summary>
	/// 生成/確保に使用するタイミングを決めるパラメータ定義
	/// </summary>
	public enum E_MODE
	{
		/// <summary>
		/// INVALID is 0, the value a default E_MODE would hold.
		/// </summary>
		INVALID,
		EXPLORE,	// 遠征用
		BATTLE,		// 出撃用
		INVITE,		// 招待用
	}




	//========================================================================================
	//	定数/列挙
	//========================================================================================

	// モード
	private E_MODE 	m_eMode ;
	/// <summary>
	/// Both fields are private and have getters only, so the mode and ready data stay fixed after
	/// construction.
	/// </summary>
	private S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA	m_rDeptReadyData ;




	public GVCPHomebaseDeptConquest( E_MODE _eMode, S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA _rDeptReadyData )
	{
		m_eMode = _eMode ;
		m_rDeptReadyData = _rDeptReadyData ;
	}



	//========================================================================================
	//	演算関数
	//========================================================================================

	/// <summary>
	/// モードを取る
	/// </summary>
	public E_MODE MODE
	{
		get
		{
			return m_eMode ;
		}
	}

	/// <summary>
	/// 出撃準備のために必要な指令本部のデータを取ってくる
	/// </summary>
	public S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA DEPT_READY_DATA
	{
		get
		{
			// Returns whatever the constructor received, null included.
			return m_rDeptReadyData ;
		}
	}
}
