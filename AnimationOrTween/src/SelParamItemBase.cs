/*
 * Holds per-item data for selection lists: a numeric ID, check and selected flags, an accumulated
 * display delay, an odd or even placement flag, and enable and background-colour switches. List
 * code reads ID and writes SELECTED, and SetDelay in SelListBase adds delay here. ENABLE and
 * CHANGE_BACK default to true and change only through their setter methods.
 */
using UnityEngine;

public class SelParamItemBase
{
	// メンバ変数
	protected ulong	nz;					// ID
	public ulong ID						// ID
	{
		get { return nz; }
		set { nz = value;}
	}
	protected bool	m_bCheck = false;	// 選択済かどうか
	public bool CHECK					// チェック
	{
		get { return m_bCheck; }
		set { m_bCheck = value;}
	}
	protected SelParamItemBase.E_SHIFT	m_eShift	= SelParamItemBase.E_SHIFT.EVEN;// 物を奇数に配置するか偶数に配置するか
	public SelParamItemBase.E_SHIFT SHIFT{ get{return m_eShift;} }

	protected	bool m_bSelected = false;// アイテムが選択されているか
	public bool SELECTED
	{
		get { return m_bSelected; }
		set { m_bSelected = value; }
	}
	private	bool m_bDelay = false;	// アイテムが遅延しているっか
	public bool DELAY
	{
		get { return m_bDelay; }
		set { m_bDelay = value; }
	}
	private float m_fDelayTime = 0f;	// 遅延時間
	public float DELAY_TIME
	{
		get { return m_fDelayTime; }
		set { m_fDelayTime = value; }
	}
	private	bool m_bEnable = true;	// アイテムが使用可能か
	public bool ENABLE
	{
		get { return m_bEnable; }
	}
	private	bool m_bChangeBack = true;	// アイテムの色を変えるか
	public bool CHANGE_BACK
	{
		get { return m_bChangeBack; }
	}
	// 列挙体
	public enum E_SHIFT
	{
		ODD,
		EVEN,
	}

	// 関数
	public SelParamItemBase( int _id )
	{
		// The int is cast to ulong, so a negative ID becomes a large unsigned value.
		nz	= (ulong)_id;
	}

	public SelParamItemBase( ulong _id )
	{
		nz	= _id;
	}

	/// <summary>
	/// Replaces any earlier delay, whereas AddDelay accumulates onto it.
	/// </summary>
	public void SetDelay( float fTime )
	{
		m_bDelay		= true;
		m_fDelayTime	= fTime;
	}
	public void AddDelay( float fTime )
	{
		// Non-positive amounts are ignored and leave DELAY unchanged. For example, 0.2 followed by
		// AddDelay(0.58) gives 0.78.
		if( fTime <= 0.0f )
		{
			return;
		}
		m_fDelayTime	+= fTime;
		m_bDelay		= true;
	}

	public void SetShift( int nIndex )
	{
		// Even indexes, 0 included, give EVEN and odd ones give ODD; a negative odd index such as
		// -1 also gives ODD.
		m_eShift		= ( nIndex % 2 == 0 ? SelParamItemBase.E_SHIFT.EVEN : SelParamItemBase.E_SHIFT.ODD );
	}

	public void SetEnable( bool enable )
	{
		m_bEnable		= enable;
	}

	public void SetChangeBack( bool bChange )
	{
		m_bChangeBack	= bChange;
	}
}
