using UnityEngine;

/// <summary>
/// ホム拠点メニュー施設：拠点情報のセルアイテム
/// </summary>
public class GVSPItemHomebaseInfo : SelParamItemBase
{
	//列挙
	public enum E_TYPE
	{
		INVALID,			//無し
		CITY_NAME, 			//拠点名
		CITY_FEATURE,		//特色
		EXTENSION,			//増築
		FACILITY_EXTENSION,	//設備増築
		FACTORY,			//工場
		CONQUEST,			//略奪
		COST,				//施設の合計消費HOMECOIN
		REMAIN_TIME_FACTORY,		//工場の残り時間
		REMAIN_TIME_HOMEBASE,		//拠点の増築残り時間
		REMAIN_TIME_FACILITY,		//施設の増築残り時間
		FACILITY_COUNT,		//増築可能な施設数
	};

	//変数
	private E_TYPE m_eType = E_TYPE.INVALID;
	/// <summary>
	/// PARAM is 0 when the two-argument constructor is used.
	/// </summary>
	private int m_nParam = 0;


	//関数
	public GVSPItemHomebaseInfo( int _nIndex, E_TYPE _eType ) :
			base( _nIndex ){
		m_eType = _eType;
	}

	public GVSPItemHomebaseInfo( int _nIndex, E_TYPE _eType, int _nParam1) :
			base( _nIndex ){
		m_eType = _eType;
		m_nParam = _nParam1;
	}

	public E_TYPE TYPE{
		get{ return m_eType; }
	}

	public int PARAM{
		get{ return m_nParam; }
	}
}
