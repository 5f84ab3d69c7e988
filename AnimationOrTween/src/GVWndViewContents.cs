/*
 * Builds one slave list child from the GVWPViewContents parameter. Only the ALBUM view type is
 * handled; other types log an error, and their size queries fall back to 600x100. OnCreate builds
 * the list, then registers a handler that reposts list selections with this window's ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndViewContents : WndBase {


	#region --static--
	public static int CalcWidth()
	{
		return 0;
	}

	public static int CalcHeight()
	{
		return 0;
	}
	public static int CalcWidth(GVWndViewBase.E_VIEW_TYPE _eViewType)
	{
		switch (_eViewType)
		{
		case GVWndViewBase.E_VIEW_TYPE.ALBUM:
			return 862;
		default:
			Debug.LogError("Add case :" + _eViewType); 
			break;
		}
		return 600;
	}
	public static int CalcHeight(GVWndViewBase.E_VIEW_TYPE _eViewType)
	{
		switch (_eViewType)
		{
		case GVWndViewBase.E_VIEW_TYPE.ALBUM:
			return 460;
		default:
			Debug.LogError("Add case :" + _eViewType);
			break;
		}
		return 100;
	}
	#endregion

	int				ID_WND_CHILD_LIST	= MgrWnd.GetNewWindowID();

	#region --mono implement--

	// Use this for initialization
	void Start () {
	    base.Start();
	}
	
	// Update is called once per frame
	void Update () {
	    base.Update();
	}
	#endregion

	#region --implement--

	public override void OnCreate()
	{
		MakeParts();
		MakeList();

		RegCommand(ID_WND_CHILD_LIST, new CmdTable(FUNC_WND_CHILD_LIST));

		base.OnCreate();
	}

	

	protected void MakeParts()
	{		
	}

	protected void MakeList()
	{
		GVWPViewContents rParam = GetParam<GVWPViewContents>();

		// 表示コンテンツリストの生成
		if( rParam == null || rParam.TRANSIT_LIST == null )
		{
			return;
		}

		switch (rParam.VIEW_TYPE)
		{
		case GVWndViewBase.E_VIEW_TYPE.ALBUM:
			MakeListAlbum();
			break;
		default:
			Debug.LogError("Add case : " + rParam.VIEW_TYPE);
			break;
		}
	}

	/// <summary>
	/// One item is built per TRANSIT_LIST entry, with its title and explanation taken by the same
	/// index. Items with content 0 are then added until SHOW_NUM is reached. With 3 entries and
	/// SHOW_NUM 5, items 0 to 2 are real and items 3 and 4 are empty. With more entries than
	/// SHOW_NUM, nothing is added and all entries go to the list, because the item count passed is
	/// lsChildParts.Count.
	/// </summary>
	protected void MakeListAlbum()
	{
		GVWPViewContents rParam = GetParam<GVWPViewContents>();
		
		// 表示コンテンツリストの生成
		if( rParam == null || rParam.TRANSIT_LIST == null )
		{
			return;
		}

		// リスト登録用の配列作成
		List<GVSPItemViewContents> lsChildParts = new List<GVSPItemViewContents>();
		
		// アイテム登録
		for( int i = 0 ; i < rParam.TRANSIT_LIST.Count ; i++ )
		{


			// 構築情報のパラメータ生成
			GVSPItemViewContents rBuiltParam = new GVSPItemViewContents(i, rParam.TRANSIT_LIST[i], GVWndViewBase.E_VIEW_TYPE.ALBUM);
			rBuiltParam.SetText(rParam.GetTitle(i), rParam.GetExplain(i));

			// リストに登録
			lsChildParts.Add(rBuiltParam);
		}
		
		// アイテム数が足りない場合は、空の項目を入れる
		for (int i = lsChildParts.Count ; i < rParam.SHOW_NUM ; i++ )
		{
			GVSPItemViewContents rBuiltParam = new GVSPItemViewContents(i, 0, GVWndViewBase.E_VIEW_TYPE.ALBUM);
			lsChildParts.Add( rBuiltParam );
		}
		

		// リスト用パラメータ生成
		GVSPListViewContents rParts = new GVSPListViewContents(rParam.SHOW_NUM, lsChildParts.Count, lsChildParts, rParam.VIEW_TYPE);

		// 建造リスト(UI)生成
		int nWidth = GVChildListViewContents.CalcWidth(rParam.VIEW_TYPE);
		// The width comes from the view type and the height from the view type and SHOW_NUM. The
		// list is placed at the parameter's WINDOW_X and WINDOW_Y.
		int nHeight = GVChildListViewContents.CalcHeight(rParam.VIEW_TYPE, rParam.SHOW_NUM);
		InfoWnd rWndBase = new InfoWnd(ID_WND_CHILD_LIST, rParam.WINDOW_X, rParam.WINDOW_Y, nWidth, nHeight, this);
		rWndBase.PARAM = rParts;
		rWndBase.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		GVChildListViewContents rChild = MgrWnd.CreateWindow<GVChildListViewContents>(rWndBase);

		// During the history tutorial, an arrow is set on the item for ID 2, converted to an index
		// by Util.IDtoIDX. Its x offset is 60 plus a quarter of the album item width.
		if (TBL_TUTORIAL.IsHistoryTutorial())
		{
			int nIdx = Util.IDtoIDX(2);
			SelItemBase rSelectItemBase = rChild.GetItem(nIdx);
			int nOffsetX = 60 + GVSelItemViewContents.CalcWidth(GVWndViewBase.E_VIEW_TYPE.ALBUM) / 4;
			TBL_TUTORIAL.SetArrow(nOffsetX, 0, rSelectItemBase);
		}
	}

	protected bool FUNC_WND_CHILD_LIST( int _type, object _param )
	{
		// Only the list selection is forwarded. Returning false lets other handling go on.
		if( _type == (int)E_COMMAND_TYPE.LIST_SELECT )
		{
			PostCommand(ID, _type, _param);
		}
		return false;
	}


	#region --command implement --
	#endregion

	#endregion


}
