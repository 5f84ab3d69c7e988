using UnityEngine;


/// <summary>
/// 母港のパラメータ
/// </summary>
public class GVSPItemPort : SelParamItemBase
{
	/// <summary> 母港ポイント </summary>
	protected int m_nPointBase;
	/// <summary> 該当のポイントの状態ID </summary>
	protected int m_nActivePointID;
	/// <summary> 都市Lv </summary>
	protected int m_nCityLv;

	/// <summary>投資額</summary>
	protected int m_nInvestment;
	
	/// <summary>投資単価</summary>
	protected ushort m_nInvestUnit;
	
	/// <summary>提携母港か</summary>
	protected int m_nAlliancePort;
	
	/// <summary>都市の種類</summary>
	protected int m_nCityType;
	
	/// <summary>海図ID 任意移動で周りのポートを選ぶ際に使われる</summary>
	protected int m_nSeamapID;
	
	/// <summary>親密度</summary>
	protected int[] m_arIntimacy = new int[5];
	
	/// <summary> 母港名 </summary>
	protected string m_strName = string.Empty;

	/// <summary>
	/// モード
	/// </summary>
	protected E_MODE	m_eMode;
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemPort() : base( 0 )
	{
	}

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemPort( int _point_base ) : base( 0 )
	{
		// The point base is fixed at construction; the parameterless constructor leaves
		// POINT_BASE_ID at 0.
		m_nPointBase = _point_base;
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public int POINT_BASE_ID
	{
		get{ return m_nPointBase; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public int ACTIVE_POINT_ID
	{
		set{ m_nActivePointID = value; }
		get{ return m_nActivePointID; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public int CITY_LV
	{
		set{ m_nCityLv = value; }
		get{ return m_nCityLv; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public int INVESTMENT
	{
		set { m_nInvestment = value; }
		get { return m_nInvestment; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public int ALLIANCE_PORT
	{
		set { m_nAlliancePort = value; }
		get { return m_nAlliancePort; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public int[] INTIMACY
	{
		// The setter replaces the whole array, so the five-slot default is only a default and a
		// caller may store an array of another length or null.
		set { m_arIntimacy = value; }
		get { return m_arIntimacy; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public ushort INVEST_UNIT
	{
		// Investment unit is a ushort, so values range from 0 to 65535.
		set { m_nInvestUnit = value; }
		get { return m_nInvestUnit; }
	}

	/// <summary>
	/// プロパティ
	/// </summary>
	public string NAME
	{
		set { m_strName = value; }
		get { return m_strName; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public int CITY_TYPE
	{
		set { m_nCityType = value; }
		get { return m_nCityType; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public int SEAMAP_ID
	{
		set { m_nSeamapID = value; }
		get { return m_nSeamapID; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public E_MODE MODE
	{
		// MODE starts as INVALID (0) until set.
		set{ m_eMode = value; }
		get{ return m_eMode; }
	}
	
	/// <summary>
	/// モード種別
	/// </summary>
	public enum E_MODE
	{
		/// <summary>
		/// INVALID is 0 so a port whose mode was never set reads as INVALID.
		/// </summary>
		INVALID    = 0,
		CONQUEST           ,
	}
}
