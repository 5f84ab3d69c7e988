using UnityEngine;

/// <summary>
/// GV子供:出荷リスト
/// </summary>
public class GVChildListCateShip : ChildListBase
{
	// コマンド
	public enum E_COM
	{
		SAVE,
		GET,
		RESERVE,
	}

	// Use this for initialization
	public override void Start()
	{
	}
	
	// Update is called once per frame
	public override void Update()
	{
		base.Update();
	}

	/// <summary>
	/// セレクトリスト作成
	/// </summary>
	protected override void MakeSelectList()
	{	
		GVSPListCateShip sp = GetParam<GVSPListCateShip>();
		
		int x = 0;
		int y = 0;
		int sx = CalcItemWidth();  
		// Full content height covers all m_nItemNum entries, while the sub UI below shows only
		// m_nItemShow rows, so the rest scrolls.
		int sy = CalcItemHeight() * m_nItemNum;
		
		InfoWnd info = new InfoWnd(ID_LIST, x, y, sx, sy, this);
		
		info.PARAM = sp;

		info.PARAM_SUBUI = new WndParamSubUI(x, y, sx, CalcItemHeight() * m_nItemShow, this, false);

		MgrWnd.CreateSubUI<GVSelListCateShip>(info, 2);
	}
	
	/// <summary>
	/// アイテムの横幅取得
	/// </summary>
	/// <returns></returns>
	protected override int CalcItemWidth()
	{
		return GVSelItemCateShip.CalcWidth();
	}
	
	/// <summary>
	/// アイテムの高さ取得
	/// </summary>
	/// <returns></returns>
	protected override int CalcItemHeight()
	{
		return GVSelItemCateShip.CalcHeight();
	}

	/// <summary>
	/// 横幅取得
	/// </summary>
	/// <returns></returns>
	public static int CalcWidth()
	{
		// Adds SCR_W on top of one item's width, which CalcItemWidth does not include.
		return GVSelItemCateShip.CalcWidth() + SCR_W;
	}

	/// <summary>
	/// 高さ計算
	/// </summary>
	/// <param name="_show"></param>
	/// <returns></returns>
	public static int CalcHeight( int _show )
	{
		return GVSelItemCateShip.CalcHeight() * _show;
	}
	/// <summary>
	/// 点滅開始
	/// </summary>
	public void Blink()
	{
		// Each Blink call quietly does nothing when the list window is not found.
		GVSelListCateShip list = MgrWnd.Find( ID_LIST ) as GVSelListCateShip;

		if ( list != null )
		{
			list.Blink();
		}
	}

	
	/// <summary>
	/// 点滅開始
	/// </summary>
	public void Blink( int nOrder )
	{
		GVSelListCateShip list = MgrWnd.Find( ID_LIST ) as GVSelListCateShip;
		
		if ( list != null )
		{
			list.Blink( nOrder );
		}
	}

	
	/// <summary>
	/// 点滅終了
	/// </summary>
	public void BlinkEnd()
	{
		GVSelListCateShip list = MgrWnd.Find( ID_LIST ) as GVSelListCateShip;
		
		if ( list != null )
		{
			list.BlinkEnd();
		}
	}

	/// <summary>
	/// 交易品コマンドの送信
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_CHILD_TRADEGOODS( int _type, object _param )
	{
		// Types 0, 1 and 2 are passed through as the command number, in the same order as E_COM:
		// SAVE, GET, RESERVE. Any other type is not posted and returns false.
		switch (_type)
		{
		case 0:
			PostCommand( ID, 0, _param );
			return true;
		case 1:
			PostCommand( ID, 1, _param );
			return true;
		case 2:
			PostCommand( ID, 2, _param );
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// アイテムのYを取得
	/// </summary>
	/// <param name="_nIndex"></param>
	/// <returns></returns>
	public int GetIconY( int _nIndex )
	{
		SelItemBase item = GetItem( _nIndex );

		if ( item != null )
		{
			return ( int )item.GetTopLeftGlobal().y;
		}

		// Returns 0 when no item exists at the index.
		return 0;
	}	
}
