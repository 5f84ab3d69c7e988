using UnityEngine;


public class GVCPChart
{
	/// <summary>
	/// Stays 0 until SetLength is called.
	/// </summary>
	protected int		m_nLength;
	protected int		m_nTargetID;
	protected E_MODE	m_eMode;
	protected int	m_nSeaMapID;
	protected int		m_nIdentify;
	/// <summary>
	/// The display size and band size defaults of 100 and 32 hold until SetShowSize or SetBand
	/// replace them.
	/// </summary>
	protected int	m_nShowMaxWidth		= 100;	//表示範囲の物理幅(固定
	protected int	m_nShowMaxHeight	= 100;	//表示範囲の物理高さ(固定
	protected int	m_nBandWidth		= 32;	//バンドの物理幅
	protected int	m_nBandHeight		= 32;	//バンドの物理高さ
	protected GVWPTreasureMapDetail m_rTreasureMapParam;
	
	
	public enum E_MODE : int
	{
		DEPT = 0,		//本拠地海図
		SEA_WORLDMAP,	//海図
		TREASURE_MAP,	//宝の地図
	}
	
	/// <summary>
	/// Both sortie arrays have 10 slots by default, but the setters can replace them with arrays of
	/// any length.
	/// </summary>
	protected int[] m_nBattlePointID = new int[10];			//出撃情報(マスID指定
	protected int[] m_nBattleDeckID = new int[10];			//出撃情報(自船指定
	
	/// <summary>
	/// Initializes a new instance of the <see cref="GVCPChart"/> class.
	/// </summary>
	public GVCPChart( int nTargetID, E_MODE eMode, int nSeaMapID, int nIdentify )
	{
		m_nTargetID = nTargetID;
		m_eMode		= eMode;
		m_nSeaMapID 	= nSeaMapID;
		m_nIdentify		= nIdentify;
	}
	
	/// <summary>
	/// Only this constructor sets the treasure map detail; the other leaves it null.
	/// </summary>
	public GVCPChart( int nTargetID, E_MODE eMode, int nSeaMapID, int nIdentify, GVWPTreasureMapDetail rTreasureMapParam )
	{
		m_nTargetID 			= nTargetID;
		m_eMode					= eMode;
		m_nSeaMapID 			= nSeaMapID;
		m_nIdentify 			= nIdentify;
		m_rTreasureMapParam 	= rTreasureMapParam;
	}
	
	/// <summary>
	/// 表示範囲の物理幅.
	/// </summary>
	/// <value>
	/// The width of the M.A.x_ w.
	/// </value>
	public int MAX_WIDTH { 	get { return m_nShowMaxWidth; } 	}
	
	/// <summary>
	/// 表示範囲の物理高さ.
	/// </summary>
	/// <value>
	/// The height of the M.A.x_ h.
	/// </value>
	public int MAX_HEIGHT {	get { return m_nShowMaxHeight; } }
	
	/// <summary>
	/// マス数.
	/// </summary>
	/// <value>
	/// The length of the M.a.x_.
	/// </value>
	public int MAX_LENGTH {	get { return m_nLength; } 	}
	
	/// <summary>
	/// バンドの物理幅.
	/// </summary>
	/// <value>
	/// The width of the B.a.n d_.
	/// </value>
	public int BAND_WIDTH {	get { return m_nBandWidth; }	}
	
	/// <summary>
	/// バンドの物理高さ.
	/// </summary>
	/// <value>
	/// The height of the B.a.n d_.
	/// </value>
	public int BAND_HEIGHT { get { return m_nBandHeight; } }
	
	/// <summary>
	/// Gets the M.O.D.e.
	/// </summary>
	/// <value>
	/// The M.O.D.e.
	/// </value>
	public E_MODE MODE { get { return m_eMode; } 	}
	
	/// <summary>
	/// Gets the S.e.a_. M.a.p_ I.D..
	/// </summary>
	/// <value>
	/// The S.e.a_. M.a.p_ I.D..
	/// </value>
	public int SEAMAP_ID { 	
		get{ return m_nSeaMapID; } 
		set{ m_nSeaMapID = value; }			
	}
	
	/// <summary>
	/// Gets the I.d.e.n.t.i.f.y..
	/// </summary>
	/// <value>
	/// The I.d.e.n.t.i.f.y..
	/// </value>
	public int IDENTIFY { 	
		get { return m_nIdentify; } 
		set { m_nIdentify = value; }	
	}
	
	/// <summary>
	/// Maが戦闘時に出撃していたマスをセットする
	/// </summary>
	public int[] BATTLE_POINT_ID { get { return m_nBattlePointID; } set { m_nBattlePointID = value; } }
	/// <summary>
	/// 出撃情報(自船指定)
	/// </summary>
	public int[] BATTLE_DECK_ID { get { return m_nBattleDeckID; } set { m_nBattleDeckID = value; } }
	/// <summary>
	/// 宝の地図の詳細情報
	/// </summary>
	public GVWPTreasureMapDetail TREASURE_MAP_DETAIL { get { return m_rTreasureMapParam; } set { m_rTreasureMapParam = value; } }
	
	/// <summary>
	/// Sets the length.
	/// </summary>
	/// <returns>
	/// The length.
	/// </returns>
	/// <param name='nMaxLen'>
	/// N max length.
	/// </param>
	public void	SetLength( int nMaxLen )
	{
		m_nLength = nMaxLen;
	}
		
	/// <summary>
	/// Sets the band.
	/// </summary>
	/// <returns>
	/// The band.
	/// </returns>
	/// <param name='nWidth'>
	/// N width.
	/// </param>
	/// <param name='nHeight'>
	/// N height.
	/// </param>
	public void	SetBand( int nWidth, int nHeight )
	{
		m_nBandWidth	= nWidth;
		m_nBandHeight	= nHeight;
	}
	
	/// <summary>
	/// Sets the size of the show.
	/// </summary>
	/// <returns>
	/// The show size.
	/// </returns>
	/// <param name='nMaxShowWidth'>
	/// N max show width.
	/// </param>
	/// <param name='nMaxShowHeight'>
	/// N max show height.
	/// </param>
	public void	SetShowSize( int nMaxShowWidth, int nMaxShowHeight )
	{
		m_nShowMaxWidth		= nMaxShowWidth;
		m_nShowMaxHeight	= nMaxShowHeight;
	}
}
