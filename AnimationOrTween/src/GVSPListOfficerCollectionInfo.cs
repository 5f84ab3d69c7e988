/*
 * Holds officer collection detail items for a selectable list, together with a card count. PARAM
 * and CARDNUM are the read-only views of both.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPListOfficerCollectionInfo : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemOfficerCollectionInfo>	m_arParam;
	/// <summary>
	/// Set only by the constructor and read back through CARDNUM.
	/// </summary>
	protected int									m_nCardNum;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListOfficerCollectionInfo( int _show, int _max, List<GVSPItemOfficerCollectionInfo> _list,int _nCardNum ) : base( _show, _max )
	{
		m_arParam = _list;
		m_nCardNum = _nCardNum;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemOfficerCollectionInfo> PARAM
	{
		get { return m_arParam; }
	}

	public int CARDNUM
	{
		get{ return m_nCardNum;}
	}
}
