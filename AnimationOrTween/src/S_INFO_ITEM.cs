//============================================================================
/// <summary>
///  アイテム情報ベースクラス
/// </summary>
//============================================================================
public class S_INFO_ITEM
{
	protected ushort m_nID = 0;
	protected ushort m_nNum = 0;
	/// <summary>
	/// Stays 0 on a fresh instance until Init finds fixed item data for the ID.
	/// </summary>
	protected int m_nImageID = 0;

	//--------------------------------------------------
	/// <summary>
	/// ID
	/// </summary>
	//--------------------------------------------------
	public ushort ID { get { return m_nID; } }
	//--------------------------------------------------
	/// <summary>
	/// Num
	/// </summary>
	//--------------------------------------------------
	public ushort NUM
	{
		// NUM is the only field with a setter, so the count can change after Init while the ID and
		// image stay fixed.
		get { return m_nNum; }
		set { m_nNum = value; }
	}
	//--------------------------------------------------
	/// <summary>
	/// アイテム画像ID
	/// </summary>
	//--------------------------------------------------
	public int IMAGE_ID { get { return m_nImageID; } }

	//--------------------------------------------------
	/// <summary>
	/// インスタンス作成
	/// </summary>
	/// <param name="_nID">ID</param>
	/// <param name="_nNum">Num</param>
	//--------------------------------------------------
	public virtual void Init(ushort _nID, ushort _nNum)
	{
		m_nID = _nID;
		m_nNum = _nNum;

		// When MgrGVFix has no item for the ID, the image ID is not reset. A second Init therefore
		// keeps the image of the earlier item.
		S_FIX_ITEM stFixItem = MgrGVFix.FindDataItem(m_nID);
		if (stFixItem != null)
			m_nImageID = stFixItem.IMAGE_ID;
	}
}
