/*
 * Shows the player's ship blueprints in a two-column scrolling grid. GetBluePrintList merges
 * blueprints that share a FIX_ID into one entry with a count, and pads the list to a full 2 × 3
 * page with dummies. OnCreate stores that list in m_arList and works out the row count. It then
 * either creates the grid child or refreshes the existing one with the new list.
 */
using UnityEngine;
using System.Collections.Generic;

//----------
//!
//----------
public class GVWndItemBluePrint	: WndBase
{
	//====================================================
	//①：外部仕様
	//====================================================

	//====================================================
	//②：フィールド
	//====================================================
	private int	ID_GRID_ITEM_BLUEPRINT_LIST				= MgrWnd.GetNewWindowID();

	// 設計図リスト
	// なお、配置順は表示順でそっくり並び変えることになるので、
	// 建造できる順での対応ができなくなるので、
	// 保持用配列を作っておいて、「備品管理」表示の場合はこのリストを使い、
	// 建造の時は、保持用配列を使うことにする
	private List<GVSPItemBuildShip>	m_arList;



	//===================================================================
	//! 設計図格納サイズ
	//===================================================================
	static int DEF_COLS = 2;//2列
	/// <summary>
	/// A visible page holds DEF_COLS × DEF_ROWS = 6 cells, which is also the shortest list length
	/// after padding.
	/// </summary>
	static int DEF_ROWS = 3;//３行


	//====================================================
	//③：関数
	//====================================================
	
	//----------
	/// 初期化：コンストラクタ
	//----------
	public GVWndItemBluePrint()
	{
	}
	
	//----------
	/// 初期化
	//----------
	public void Start()
	{ 
		base.Start();
	}

	//----------
	/// 毎フレーム処理
	//----------
	public void Update()
	{
		base.Update();
	}

	//----------
	//! @brief	生成
	//--------
	public override void OnCreate()
	{
		m_arList	=	GetBluePrintList();
		
		// 縦幅の計算
		int _linenum  = Mathf.CeilToInt( (float)m_arList.Count / (float)DEF_COLS );
		_linenum	= _linenum < DEF_ROWS ? DEF_ROWS : _linenum;//３に満たないならば３
		//-----	
		GVSPGridBluePrint _param	= new GVSPGridBluePrint( DEF_COLS, DEF_COLS, DEF_ROWS, _linenum, m_arList );
		_param.SetSliderBar( true );//常時バーをだす
		
		GVChildGridBluePrint _p_grid_st = MgrWnd.Find( ID_GRID_ITEM_BLUEPRINT_LIST ) as GVChildGridBluePrint;
		// When the grid child already exists, it is refreshed with the new list instead of being
		// created a second time.
		if ( _p_grid_st == null )
		{
			int		_x	=	28;
			int		_y	=	37;//パーツ表示場所はＹだけ動かしているのは、下に半分見切れるためヘッダーを押した形にするため
			
			MgrWnd.CreateWindow<GVChildGridBluePrint>( new InfoWnd(ID_GRID_ITEM_BLUEPRINT_LIST, _x, _y
															, GVChildGridBluePrint.CalcWidth( DEF_COLS, DEF_ROWS, _linenum ),GVChildGridBluePrint.CalcHeight( DEF_ROWS, DEF_COLS, DEF_COLS ), this )
							{
								PARAM = _param
							} );
		}
		else
		{
			_p_grid_st.Refresh( m_arList );
		}
		//-----	

		base.OnCreate();
	}

	//----------
	//! @brief	ウィンドウの横幅を計算する（通常はパーツの横幅に１足る＋３した横幅になる）
	//!	@return	計算後の横幅分のドット数（制御文字によるウィンドウ表示の縦方向等倍数は含まない）
	//----------
	public static int CalcWidth()
	{
		return	911;
	}
	//----------
	//! @brief	ウィンドウの縦幅を計算する
	//!	@note	制御文字による文字列の改行等も考慮して計算する。
	//!	@return	計算後の縦幅分のドット数（制御文字によるウィンドウ表示の縦方向等倍数は含まない）
	//----------
	public static int	CalcHeight()
	{
		return	430;
	}



	//============================================
	//! リストを設計図に制限する + ダミー詰め
	//============================================
	protected List<GVSPItemBuildShip>	GetBluePrintList()
	{
		int	_cnt					=	0;
		List<GVSPItemBuildShip> _list	=	new List<GVSPItemBuildShip>( );
		
		//設計図の数を数えておく　
		foreach ( S_INFO_SHIP_BLUEPRINT _temp in MgrGVPlayer.SHIP_BLUEPRINT_LIST.SHIP_BLUEPRINTS_ARRAY )
		{
			// Null slots in the player's blueprint array are skipped.
			if ( _temp == null )
			{
				continue;
			}
					
			//----------
			bool _p_insertable	=	true;
			
			//リスト内に同じ設計図がすでにないか調べる
			if ( _list.Count != 0 )
			{
				// An entry with the same FIX_ID has its count raised instead of a new entry being
				// added. Entries are only added when no match exists, so at most one entry can
				// match.
				foreach ( GVSPItemBuildShip _it in _list )
				{
					if ( _it.PRINT_ID == _temp.FIX_ID )
					{
						_it.AddNum( );
						_p_insertable	=	false;//同じとき加えない
					}
				}
			}
			
			if ( _p_insertable )
			{
				// New entries get consecutive indexes from _cnt (0, 1, 2, ...) in first-seen order
				// and start disabled.
				GVSPItemBuildShip	_print	=	new GVSPItemBuildShip( _temp, _temp.FIX_ID, _cnt++, 2, 0 );
				_print.SetEnable( false );			
				_list.Add(  _print );
			}
		}
	
		//-----
		//足りない分はダミーで詰めておく
		for ( int _i = _list.Count; _i < DEF_COLS * DEF_ROWS; _i++ )
		{
			// Example: 4 blueprints, two of them sharing one FIX_ID, give 3 entries, one with its
			// count raised. Then 3 dummies with no blueprint and ID 0 bring the list to 6. With 6
			// or more entries, no dummies are added.
			GVSPItemBuildShip	_print	=	new GVSPItemBuildShip( null ,0 , 0,2, 0);//設計図がないときは０
			_print.SetEnable( false );	
			_list.Add( _print );
		}
		//-----
		return	(	_list	);
	}

	//====================================================
};
