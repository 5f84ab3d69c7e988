/*
 * Describes one lottery part cell by part ID, part kind, display mode and probability. Every
 * constructor passes 0 to the base, so the base ID is the same for all parts. Constructors without
 * a mode leave NORMAL, and those without a probability leave 0.
 */
using UnityEngine;

/// <summary>
/// くじのパーツアイテム
/// </summary>
public class GVSPItemLotParts : SelParamItemBase {
	//定数
	//モード追加
	public enum E_MODE
	{
		NORMAL,
		NAME_ONLY,
		NONE,		// no mode: GVSelItemLotParts sizes fall back to 338x73
	};
	
	//変数
	protected int m_nPartID = 0;
	protected int m_nPartKind = 0;
	protected E_MODE m_eMode = E_MODE.NORMAL;
	protected float m_fProb = 0;
	
	//関数
	public GVSPItemLotParts()
	: base( 0 ){
	}

	public GVSPItemLotParts( int _id, int _kind )
	: base( 0 ){
		m_nPartID = _id;
		m_nPartKind = _kind;
	}

	//モード追加
	public GVSPItemLotParts( int _id, int _kind, E_MODE _mode )
	: base( 0 ){
		m_nPartID = _id;
		m_nPartKind = _kind;
		m_eMode = _mode;
	}

	public GVSPItemLotParts( int _id, int _kind, float _prob, E_MODE _mode )
	: base( 0 ){
		m_nPartID = _id;
		m_nPartKind = _kind;
		m_eMode = _mode;
		m_fProb = _prob;
	}

	public int PART_ID{
		get{ return m_nPartID; }
	}

	public int PART_KIND{
		get{ return m_nPartKind; }
	}

	public E_MODE MODE{
		get{ return m_eMode; }
	}

	public float PROB{
		get{ return m_fProb; }
	}
}
