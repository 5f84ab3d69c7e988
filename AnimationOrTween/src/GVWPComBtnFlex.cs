/*
 * Extends the button parameter so that its size is set during construction, from one of two
 * sources. WEB takes width and height from MgrGVAtlas for the button ID. SP, the default, uses
 * this class's constants for the four generic kinds and leaves any other ID at zero by zero. The
 * static WidthBtn and HeightBtn return the same constants for those four kinds and the atlas size
 * for every other ID, so layout code can size a button before any instance exists.
 */
using UnityEngine;

public class GVWPComBtnFlex : GVWPComBtn
{
	///----------------------------------------------------------------
	/// パブリック変数
	///----------------------------------------------------------------
	public enum E_SIZE
	{
		WEB,
		SP,
	}
	/// <summary>
	/// These hide the base class's constants of the same name, so unqualified uses inside this
	/// class get these larger values.
	/// </summary>
	public const int GENERIC_CIR_WIDTH	= 142;
	public const int GENERIC_CIR_HEIGHT	= 50;
	public const int GENERIC_SQU_WIDTH	= 162;
	public const int GENERIC_SQU_HEIGHT	= 44;
	public const int GENERIC_DECO_WIDTH	= 188;
	public const int GENERIC_DECO_HEIGHT	= 55;
	public const int GENERIC_TAB_WIDTH	= 130;
	public const int GENERIC_TAB_HEIGHT	= 50;
	
	
	
	///----------------------------------------------------------------
	/// パブリックメソッド
	///----------------------------------------------------------------
	public GVWPComBtnFlex( E_SYS_BTN eBtn, string strTitle, E_SIZE eSize = E_SIZE.SP ): base( eBtn, strTitle )
	{
		switch( eSize )
		{
		case E_SIZE.WEB:
			SetSizeWEB();
			break;
		case E_SIZE.SP:
			SetSizeSP();
			break;
		}
	}
	
	public GVWPComBtnFlex( E_SYS_BTN eBtn, string strTitle, int nFontSize, E_SIZE eSize = E_SIZE.SP ): base( eBtn, strTitle, nFontSize )
	{
		switch( eSize )
		{
		case E_SIZE.WEB:
			SetSizeWEB();
			break;
		case E_SIZE.SP:
			SetSizeSP();
			break;
		}
	}
		
	///----------------------------------------------------------------
	/// 作用
	///----------------------------------------------------------------
	
	/// <summary>
	/// ボタンの大きさを取得する
	/// </summary>
	public static int WidthBtn(E_SYS_BTN eBtn)
	{
		// GENERIC_SQU gives 162 here, not the base class's 132. Any other ID is cast to int for
		// the atlas lookup.
		switch( eBtn )
		{
		case E_SYS_BTN.GENERIC_CIR:
			return GENERIC_CIR_WIDTH;
			
		case E_SYS_BTN.GENERIC_SQU:
			return GENERIC_SQU_WIDTH;
			
		case E_SYS_BTN.GENERIC_DECO:
			return GENERIC_DECO_WIDTH;
			
		case E_SYS_BTN.GENERIC_TAB:
			return GENERIC_TAB_WIDTH;
			
		default:
			return MgrGVAtlas.WidthBtn((int)eBtn);
		}
	}
	public static int HeightBtn(E_SYS_BTN eBtn)
	{
		switch( eBtn )
		{
		case E_SYS_BTN.GENERIC_CIR:
			return GENERIC_CIR_HEIGHT;
			
		case E_SYS_BTN.GENERIC_SQU:
			return GENERIC_SQU_HEIGHT;
			
		case E_SYS_BTN.GENERIC_DECO:
			return GENERIC_DECO_HEIGHT;
			
		case E_SYS_BTN.GENERIC_TAB:
			return GENERIC_TAB_HEIGHT;
			
		default:
			return MgrGVAtlas.HeightBtn((int)eBtn);
		}
	}

	///----------------------------------------------------------------
	/// プロテクトメソッド
	///----------------------------------------------------------------
	
	/// <summary>
	/// Webでの大きさ設定
	/// </summary>
	protected void SetSizeWEB()
	{
		int nW = MgrGVAtlas.WidthBtn((int)BTN_ID);
		int nH = MgrGVAtlas.HeightBtn((int)BTN_ID);
		
		SetSize( nW, nH );
	}
	
	/// <summary>
	/// スマフォでの大きさ設定
	/// </summary>
	protected void SetSizeSP()
	{
		// For an ID outside the four generic kinds, no size is set. WidthBtn and HeightBtn instead
		// fall back to the atlas for such IDs.
		switch( BTN_ID )
		{
		case E_SYS_BTN.GENERIC_CIR:
			SetSize(GENERIC_CIR_WIDTH, GENERIC_CIR_HEIGHT );
			break;
			
		case E_SYS_BTN.GENERIC_SQU:
			SetSize(GENERIC_SQU_WIDTH, GENERIC_SQU_HEIGHT );
			break;
			
		case E_SYS_BTN.GENERIC_DECO:
			SetSize(GENERIC_DECO_WIDTH, GENERIC_DECO_HEIGHT );
			break;
			
		case E_SYS_BTN.GENERIC_TAB:
			SetSize(GENERIC_TAB_WIDTH, GENERIC_TAB_HEIGHT );
			break;
			
		default:
			break;
		}
	}
}
