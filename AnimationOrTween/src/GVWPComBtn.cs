/*
 * Carries a button's type, title, size, font size and font colors for the code that builds
 * buttons. Width and height start at zero and change only through SetSize, which GVWPComBtnFlex
 * calls from its constructors. Font size defaults to MgrSystem.FS_W16 unless the three-argument
 * constructor supplies one. The disabled color is protected and has no setter here, so only
 * derived classes can change it.
 */
using UnityEngine;

public class GVWPComBtn
{
	///----------------------------------------------------------------
	/// プライベート変数
	///----------------------------------------------------------------
	private E_SYS_BTN m_eBtnID;
	private int m_nWidth;
	private int m_nHeight;
	
	private string m_strTitle = string.Empty;
	private int 	m_nFontSize = MgrSystem.FS_W16;
	protected Color m_rCol = DefsCol.BTN;
	protected Color m_rColDisable = DefsCol.BTNB;
	
	/// <summary>
	/// These are the base-class sizes. GVWPComBtnFlex declares larger constants with the same
	/// names, so GVWPComBtn.GENERIC_SQU_WIDTH gives 132 while GVWPComBtnFlex.GENERIC_SQU_WIDTH
	/// gives 162.
	/// </summary>
	public const int GENERIC_CIR_WIDTH	= 114;
	public const int GENERIC_CIR_HEIGHT	= 40;
	public const int GENERIC_SQU_WIDTH	= 132;
	public const int GENERIC_SQU_HEIGHT	= 38;
	public const int GENERIC_DECO_WIDTH	= 150;
	public const int GENERIC_DECO_HEIGHT	= 44;
	public const int GENERIC_TAB_WIDTH	= 104;
	public const int GENERIC_TAB_HEIGHT	= 40;
	
	///----------------------------------------------------------------
	/// パブリックメソッド
	///----------------------------------------------------------------
	public GVWPComBtn( E_SYS_BTN eBtn, string strTitle )
	{
		m_eBtnID = eBtn;
		m_strTitle = strTitle;
	}
	
	public GVWPComBtn( E_SYS_BTN eBtn, string strTitle, int nFontSize )
	{
		m_eBtnID = eBtn;
		m_strTitle = strTitle;
		m_nFontSize = nFontSize;
	}

	///----------------------------------------------------------------
	/// プロパティ
	///----------------------------------------------------------------
	public E_SYS_BTN BTN_ID
	{
		get
		{
			return m_eBtnID;
		}
	}
	
	public string TITLE
	{
		get
		{
			return m_strTitle;
		}
	}
	
	public int WIDTH
	{
		get
		{
			return m_nWidth;
		}
	}
	
	public int HEIGHT
	{
		get
		{
			return m_nHeight;
		}
	}
	
	public int FONT_SIZE
	{
		get
		{
			return m_nFontSize;
		}
	}
	
	public Color FONT_COLOR
	{
		get
		{
			return m_rCol;
		}
	}
	
	public Color FONT_DISABLE
	{
		get
		{
			return m_rColDisable;
		}
	}
	
	///----------------------------------------------------------------
	/// 作用
	///----------------------------------------------------------------
	
	/// <summary>
	/// サイズ変更
	/// </summary>
	public void SetSize( int nW, int nH )
	{
		// Nothing checks these values, so zero or negative sizes are stored as given.
		m_nWidth = nW;
		m_nHeight = nH;
	}
	
	/// <summary>
	/// フォントサイズ変更
	/// </summary>
	public void SetFontSize( int nSize )
	{
		m_nFontSize = nSize;
	}
	
	public void SetFontColor( Color rCol )
	{
		m_rCol = rCol;
	}
}
