using UnityEngine;
using System.Collections.Generic;

public class GVSPListRuin : SelParamListBase
{

	/// <summary> パラメータ </summary>
	protected List<GVSPItemRuin> m_arParam;
	/// <summary>
	/// An int flag is passed through unchanged, with no check on its value.
	/// </summary>
	protected int m_nFlag;
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListRuin( int nShow, int nMax, List<GVSPItemRuin> arInfo, int nFlag ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
		m_nFlag = nFlag;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemRuin> PARAM
	{
		get { return m_arParam; }
	}

	/// <summary>
	/// フラグの取得用
	/// </summary>
	public int FLAG
	{
		get { return m_nFlag; }
	}
}
