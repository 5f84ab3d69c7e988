using UnityEngine;

/// 出航用 寄港地選択アイテム
public class GVSelItemSalePoint : SelItemBase
{
	int ID_LBL_POINT = MgrWnd.GetNewWindowID() ;
	int ID_LBL_SEAMAP = MgrWnd.GetNewWindowID() ;

	/// 初期化
	public GVSelItemSalePoint()
	{
	}

	// Use this for initialization
	public void Start()
	{
		base.Start();
	}

	/// 更新
	public void Update()
	{
		base.Update();
	}

	/// 横幅
	public static int CalcWidth()
	{
		return 320 ;
	}

	/// 高さ
	public static int CalcHeight()
	{
		return 80 ;
	}

	/// 中身
	protected override void MakeContents()
	{
		GVSPItemSalePoint rParam = GetParam<GVSPItemSalePoint>() ;

		SetParam( rParam.ID ) ;

		MakeItemContents( rParam ) ;
	}

	/// 選択アイテム一覧作成
	protected void MakeItemContents( GVSPItemSalePoint _rData )
	{
		// The _rData argument is ignored and the stored parameter is read again.
		GVSPItemSalePoint rParam = GetParam<GVSPItemSalePoint>() ;

		InfoWndLbl rInfo = new InfoWndLbl( ID_LBL_POINT, rParam.POINT_NAME, DefsCol.UI, 6, 5, MgrSystem.FS_W16, this ) ;
		InfoWndLbl rInfo2 = new InfoWndLbl( ID_LBL_SEAMAP, rParam.SEAMAP_NAME, DefsCol.UI, 6, 45, MgrSystem.FS_W16, this ) ;

		// 使用不可
		if ( rParam.POINT_AVAILABLE == false  )				{ rInfo.COLOR = DefsCol.UI_RED; }
		if ( rParam.SEAMAP_AVAILABLE == false )				{ rInfo2.COLOR = DefsCol.UI_RED; }

		MgrWnd.CreateLbl( rInfo ) ;
		MgrWnd.CreateLbl( rInfo2 ) ;
	}

	/// 置き換え
	public void Replace( GVSPItemSalePoint rParam )
	{
		// The previous parameter is read but never used.
		GVSPItemSalePoint rPrevParam = GetParam<GVSPItemSalePoint>() ;

		// The parameter is replaced in place, and the labels are made again from it, so the
		// visible names and colours are the new entry's.
		m_infoInit.PARAM = rParam ;
		SetParam( rParam.ID ) ;
		MgrWnd.FindDestroy( ID_LBL_POINT ) ;
		MgrWnd.FindDestroy( ID_LBL_SEAMAP ) ;
		MakeItemContents( rParam ) ;
		// The layer button keeps its own copy of the ID, so it must be updated too, or a decide
		// would report the old ID.
		WndBase rSelect = MgrWnd.Find( ID_LAYER_BUTTON ) ;
		if ( rSelect != null )
		{
			rSelect.SetParam( rParam.ID ) ;
		}
		
		// 選択枠削除
		DelSelFrame() ;
	}
}
