/// <summary>
/// 海図UIのパラメータ
/// </summary>
public class GVCPHomebaseChart
{
	/// <summary>
	/// 生成/確保に使用するタイミングを決めるパラメータ定義
	/// </summary>
	public enum E_MODE
	{
		/// <summary>
		/// INVALID is 0, so a default E_MODE reads as INVALID; the field below starts at EXPLORE,
		/// and the constructor overwrites it.
		/// </summary>
		INVALID,
		EXPLORE,	// 遠征用
		BATTLE,		// 出撃用
		INVITE,		// 招待用
	}






	//========================================================================================
	//	定数/列挙
	//========================================================================================

	// ライブラリ上のサイズ
	protected int	m_nLength;



	// 見えている部分のサイズ
	protected int	m_nShowMaxWidth	= 100;
	/// <summary>
	/// The visible area is 100 by 100 until SetShowSize replaces both values together.
	/// </summary>
	protected int	m_nShowMaxHeight	= 100;



	// 欲しい帯のサイズ
	protected int	m_nBandWidth	= 32;
	/// <summary>
	/// The band is 32 by 32 until SetBand overwrites width and height as a pair.
	/// </summary>
	protected int	m_nBandHeight	= 32;



	// モード
	protected E_MODE 	m_eMode = E_MODE.EXPLORE ;

	// 遠征
	protected int		m_nTargetID ;
	/// <summary>
	/// Set by the constructor, and can be changed later through SEAMAP_ID and IDENTIFY.
	/// </summary>
	protected int		m_nSeaMapID ;
	protected int		m_nIdentify ;


	// 出撃
	protected int[]		m_nBattlePointID = new int[10] ;
	/// <summary>
	/// Both sortie arrays start with ten zeros; their setters swap in whatever array is given, so
	/// the length of ten holds only until one is assigned.
	/// </summary>
	protected int[]		m_nBattleDeckID = new int[10];


	/// <summary>
	/// Sets only the mode and the three expedition values; the length stays 0, and the visible and
	/// band sizes keep their defaults until the Set methods run.
	/// </summary>
	public GVCPHomebaseChart( int nTargetID, E_MODE eMode , int nSeaMapID, int nIdentify )
	{
		m_nTargetID = nTargetID ;
		m_eMode  = eMode ;
		m_nSeaMapID = nSeaMapID ;
		m_nIdentify = nIdentify ;
	}



	//========================================================================================
	//	参照関数
	//========================================================================================

	/// <summary>
	/// 見えている部分の横幅をゲット
	/// </summary>
	public int MAX_WIDTH
	{
		get
		{
			return m_nShowMaxWidth;
		}
	}

	/// <summary>
	/// 見えている部分の高さをゲット
	/// </summary>
	public int MAX_HEIGHT
	{
		get
		{
			return m_nShowMaxHeight;
		}
	}

	/// <summary>
	/// 地図長さ情報を取る
	/// </summary>
	public int MAX_LENGTH
	{
		get
		{
			// Reads 0 until SetLength has been called.
			return m_nLength;
		}
	}




	/// <summary>
	/// 帯の横幅を取る
	/// </summary>
	public int BAND_WIDTH
	{
		get
		{
			return m_nBandWidth;
		}
	}

	/// <summary>
	/// 帯の篤さを取る
	/// </summary>
	public int BAND_HEIGHT
	{
		get
		{
			return m_nBandHeight;
		}
	}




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



	//========================================================================================
	//	演算関数
	//========================================================================================

	/// <summary>
	/// 海図No.
	/// </summary>
	public int SEAMAP_ID
	{
		get
		{
			return m_nSeaMapID ;
		}
		set
		{
			m_nSeaMapID = value ;
		}
	}

	/// <summary>
	/// 地図を識別するためのIndex
	/// </summary>
	public int IDENTIFY
	{
		get
		{
			return m_nIdentify ;
		}
		set
		{
			m_nIdentify = value ;
		}
	}

	/// <summary>
	/// 戦闘ポイントID
	/// </summary>
	public int[] BATTLE_POINT_ID
	{
		get
		{
			// Returns the array itself, so a caller writing into it changes this object's data.
			return m_nBattlePointID ;
		}
		set
		{
			m_nBattlePointID = value ;
		}
	}

	/// <summary>
	/// 戦闘デッキID
	/// </summary>
	public int[] BATTLE_DECK_ID
	{
		get
		{
			return m_nBattleDeckID ;
		}
		set
		{
			m_nBattleDeckID = value ;
		}
	}


	/// <summary>
	/// 全体の縦幅を確保
	/// </summary>
	public void SetLength(int nMaxLen)
	{
		// Stored as given, with no range check and no comparison to the visible height.
		m_nLength = nMaxLen;
	}



	/// <summary>
	/// 帯のサイズ
	/// </summary>
	public void SetBand(int nWidth,int nHeight)
	{
		m_nBandWidth = nWidth ;
		m_nBandHeight= nHeight ;
	}



	/// <summary>
	/// 見えている部分横幅を確保
	/// <param name="nMaxShowWidth">見えている部分の横幅</param>
	/// </summary>
	public void SetShowSize(int nMaxShowWidth,int nMaxShowHeight)
	{
		m_nShowMaxWidth		= nMaxShowWidth;
		m_nShowMaxHeight	= nMaxShowHeight;
	}
}
