/// <summary>
/// Holds one drop-item row. Category, detail and item count come from columns 1 to 3 of the main
/// line, and the item name comes from the localized line.
/// </summary>
public class S_FIX_EVENT_BOX_DROP_ITEM : S_FIX_BASE
{
	protected byte		m_nCategoryID;		// カテゴリーID
	protected ushort	m_nDetail;			// 備考
	protected int		m_nItemNum;			// アイテム数

	protected string	m_strItemName = string.Empty;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_FIX_EVENT_BOX_DROP_ITEM(string _line, string _line_local) {

		if (_line != null) {
			string[] strSplit = _line.Split(',');

			m_nID				= ParseINT(strSplit, 0);
			m_nCategoryID		= ParseBYTE(strSplit, 1);
			m_nDetail			= ParseUSHORT(strSplit, 2);
			m_nItemNum			= ParseINT(strSplit, 3);
		}

		if (_line_local != null && _line_local != string.Empty) {
			string[] strSplit = _line_local.Split(',');
			// The localized line's first field must be numeric, or int.Parse throws. It is checked
			// against the ID from column 0, which is why the main line is parsed first.
			CheckLocalizeIndex(m_nID, int.Parse(strSplit[0]));

			m_strItemName			= strSplit[1];
		}
	}

	/// <summary>
	/// カテゴリーID
	/// </summary>
	public byte CATEGORY_ID			{ get { return m_nCategoryID; } }
	/// <summary>
	/// 備考
	/// </summary>
	public ushort DETAIL			{ get { return m_nDetail; } }

	public int ITEM_NUM			{ get { return m_nItemNum; } }

	public string ITEM_NAME		{ get { return m_strItemName; } }
}
