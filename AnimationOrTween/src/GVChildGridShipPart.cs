/*
 * A scrollable grid window of ship-part items whose cell size depends on the E_MODE held in its
 * GVSPGridShipPart param. MakeGridList builds one GVSelGridShipPart sub-UI under ID_LIST. Its
 * content size is the per-item size times the maximum column and row counts, and its visible area
 * is the shown size. Replace, Refresh and CheckAll find that sub-UI by ID_LIST and forward to it.
 * If the sub-UI does not exist they change nothing. The static CalcWidth and CalcHeight give the
 * outer size for given counts, adding room for a scrollbar when one will be needed.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVChildGridShipPart : ChildGridBase {

	/// <summary>
	/// Passed to GVSelItemShipPart.CalcWidth/CalcHeight through param.MODE, so the mode decides the
	/// size of every cell in the grid.
	/// </summary>
	public enum E_MODE {
	    NORMAL,
	    KIND_SELECTION,
        SHIP_SLOT,
        PART_SLOT,
        BASE_SLOT,
        MATERIAL_SLOT,
        SELL,
	    ICON,
        ITEM_PARTS,
        PARTS_MANAGE,
	}

    //=========================================================================
    // publicメソッド
    //=========================================================================
    // 初期化
    public override void Start() {

        base.Start();

	}

	// 更新
	public override void Update() {

	    base.Update();

	}

    //=========================================================================
    // overrideメソッド
    //=========================================================================
	public override void OnCreate() {
	
		base.OnCreate();

	}

	//*************************************************************************
	// 差し替え
	// in  rInParam   新しいパラメータ情報
	//*************************************************************************
    public void Replace(GVSPGridShipPart rInParam) {

	    // If the sub-UI is missing, the counts, the scrollbars and the stored param all stay as
	    // they were.
	    var pSubUI = MgrWnd.Find(ID_LIST) as GVSelGridShipPart;
		if(pSubUI != null){

			// サイズ変更
			m_nColShow = rInParam.COL_SHOW;
			m_nColMax  = rInParam.COL_MAX;
			m_nRowShow = rInParam.ROW_SHOW;
			m_nRowMax  = rInParam.ROW_MAX;
			// The scrollbars are rebuilt only after all four counts are assigned, so they match
			// the new shown and maximum sizes.
			MakeHScroll();
			MakeVScroll();

			// グリッド再作成
            pSubUI.Replace(rInParam);

			// 情報変更
            m_infoInit.PARAM = rInParam;

		}

	}

	//-------------------------------------------------------------------------
	// virtual実装
	// グリッド作成
	//-------------------------------------------------------------------------
    protected override void MakeGridList() {

        // The sub-UI holds the whole content, for example 6 max columns of 100-wide cells give a
        // width of 600. The WndParamSubUI limits what is visible to the shown size.
        const int _x = 0;
        const int _y = 0;
        int _width  = CalcItemWidth()  * m_nColMax;
        int _height = CalcItemHeight() * m_nRowMax;
        var param = this.GetParam<GVSPGridShipPart>();
        // It is created under ID_LIST, the ID that Replace, Refresh and CheckAll pass to
        // MgrWnd.Find.
        var subUI = MgrWnd.CreateSubUI<GVSelGridShipPart>(
            new InfoWnd(ID_LIST, _x, _y, _width, _height, this) {
                PARAM      = param,
		        PARAM_SUBUI = new WndParamSubUI(
                _x, _y,
                CalcGridShowWidth(), CalcGridShowHeight(),
                this)
			});
    }

	public void Refresh(List<GVSPItemShipPart> arList) {

	    // Refresh does nothing before the grid has been created.
	    var pSubUI = MgrWnd.Find(ID_LIST) as GVSelGridShipPart;
	    if(pSubUI == null){
	        return;
	    }

		// リフレッシュ
		pSubUI.Refresh(arList);

	}

	//**************************************
	// グリッドパーツ横幅計算
	//**************************************
    protected override int CalcItemWidth()
    {
        var param = this.GetParam<GVSPGridShipPart>();
        // The cell width follows the current param's MODE, not a fixed value.
        return GVSelItemShipPart.CalcWidth(param.MODE);
    }

	//**************************************
	// グリッドパーツ縦幅計算
	//**************************************
    protected override int CalcItemHeight()
    {
        var param = this.GetParam<GVSPGridShipPart>();
        return GVSelItemShipPart.CalcHeight(param.MODE);
    }

	//**************************************
	// 横幅計算
	// in _col 		列数
	// in _row 		行数
	// in _row_max 	行最大数
	//**************************************
    public static int CalcWidth(int _col, int _row, int _row_max, GVChildGridShipPart.E_MODE eMode) {
        // Example: cells 100 wide, 4 columns, 3 rows shown of 5 maximum gives 400 + SCR_W. With 5
        // shown of 5, no bar is needed and the width stays 400.
        int _width = GVSelItemShipPart.CalcWidth(eMode);
		// 横幅計算(アイテム * 列数)
		_width *= _col;

		// 右端余白を足す
		if(_row_max > _row){		// 縦スライドバーの分足してやらないとだめ
			_width += SCR_W;		// スクロールバーの幅
		}

		return _width;
	}

	//**************************************
	// 高さ計算
	// in _row 		行数
	// in _col 		列数
	// in _col_max 	列最大数
	//**************************************
    public static int CalcHeight(int _row, int _col, int _col_max, GVChildGridShipPart.E_MODE eMode) {
        // This mirrors CalcWidth. Bar room is added only when the maximum column count exceeds the
        // shown count.
        int _len = GVSelItemShipPart.CalcHeight(eMode);
		// 縦幅計算(アイテム * 行数)
		_len *= _row;

		// 右端余白を足す
		if(_col_max > _col){		// 横スライドバーの分足してやらないとだめ
			_len += SCR_W;			// スクロールバーの幅
		}

		return _len;
	}

	//********************************
	// 全部チェック入れたり外したり
	// in	bCheck	on : 全部チェックを入れる  off : 全部チェックを外す
	// out
	//********************************
	public void CheckAll( bool bCheck ) {
		var pSubUI = MgrWnd.Find(ID_LIST) as GVSelGridShipPart;
		if(pSubUI != null){
			// Every item is checked when bCheck is true and unchecked when it is false.
			pSubUI.CheckAllItem(bCheck);
		}
	}

}
