/*
 * A grid window for ship rebuild items with fixed cell sizes. MakeGridList creates a
 * GVSelGridShipRebuild sub-UI under ID_LIST. Refresh and ClearCheck forward to it and return
 * silently if it is absent. GetCheckList does not touch the sub-UI: it reads the CHECK flags
 * straight from the GVSPGridShipRebuild param list. The scrollbar overrides build a bar only when
 * the maximum count exceeds the shown count.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVChildGridShipRebuild : ChildGridBase {

    /// <summary>
    /// Starts true, and no shown code changes it. SLIDE_BAR only reads it.
    /// </summary>
    private bool m_bSliderBar = true;
    public bool SLIDE_BAR {
        get { return m_bSliderBar; }
    }
    //*************************************************************************
    //				公開メソッド
    //*************************************************************************
    // 初期化
	public override void Start() {

        base.Start();

	}

	// 更新
	public override void Update() {

	    base.Update();

	}

	//*************************************************************************
	//				オーバーライドメソッド
	//*************************************************************************
	public override void OnCreate() {

	    base.OnCreate();

	}


	//-------------------------------------------------------------------------
	//! @brief	virtual実装
	// グリッド作成
	//-------------------------------------------------------------------------
    protected override void MakeGridList() {

        const int _x = 0;
        const int _y = 0;
        // The content size is the full maximum grid, while the visible area comes from
        // CalcGridShowWidth/Height.
        int _width  = CalcItemWidth()  * m_nColMax;
        int _height = CalcItemHeight() * m_nRowMax;

        var param = this.GetParam<GVSPGridShipRebuild>();
        var subUI = MgrWnd.CreateSubUI<GVSelGridShipRebuild>(
            new InfoWnd(ID_LIST, _x, _y, _width, _height, this) {
                PARAM = param,
		        PARAM_SUBUI = new WndParamSubUI(_x, _y,
                                                CalcGridShowWidth(), CalcGridShowHeight(), this)
			});
    }

	public void Refresh(List<GVSPItemShipRebuild> arList) {

	    var pSubUI = MgrWnd.Find(ID_LIST) as GVSelGridShipRebuild;
	    if(pSubUI == null){
	        return;
	    }

		// リフレッシュ
		pSubUI.Refresh(arList);

	}

	public void ClearCheck() {

	    // If no grid exists yet, there are no checks to clear, so nothing happens.
	    var pSubUI = MgrWnd.Find(ID_LIST) as GVSelGridShipRebuild;
	    if(pSubUI == null){
	        return;
	    }

		// リフレッシュ
		pSubUI.ClearCheck();

	}

	public List<S_INFO_UID> GetCheckList() {
		// Checks are read from the param entries, so they reflect whatever CHECK values those
		// entries hold.
		var   param = this.GetParam<GVSPGridShipRebuild>();
        var outList = new List<S_INFO_UID>();
        // UIDs are returned in param order. The result is an empty list when nothing is checked.
        foreach (var item in param.PARAM) {
            if (item.CHECK) outList.Add(item.UID);
        }
		return outList;
	}

	//**************************************
	// グリッドパーツ横幅計算
	//**************************************
    protected override int CalcItemWidth() { return GVSelItemShipRebuild.CalcWidth(); }

	//**************************************
	// グリッドパーツ縦幅計算
	//**************************************
    protected override int CalcItemHeight() { return GVSelItemShipRebuild.CalcHeight(); }

	//**************************************
	// 横幅計算
	// in _col 		列数
	// in _row 		行数
	// in _row_max 	行最大数
	//**************************************
    public static int CalcWidth(int nCol, int nRow, int nRowMax) {
        // Example: 3 columns of width w with 2 rows shown of 4 maximum gives 3w + SCR_W. The bar
        // room is added only because rows overflow.
        int _width = GVSelItemShipRebuild.CalcWidth() * nCol;
		// 右端余白を足す
		if(nRowMax > nRow){		// 縦スライドバーの分足してやらないとだめ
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
    public static int CalcHeight(int nRow, int nCol, int nColMax) {
        int _len = GVSelItemShipRebuild.CalcHeight() * nRow;
		// 右端余白を足す
		if(nColMax > nCol){		// 横スライドバーの分足してやらないとだめ
			_len += SCR_W;			// スクロールバーの幅
		}

		return _len;
	}

	protected override void MakeHScroll() {

        // With 3 maximum columns and 3 shown, no horizontal bar is made.
        if (m_nColMax > m_nColShow) {
            base.MakeHScroll();
		}

	}

	//--------------------------------
	// 縦スクロールバー作成
	//--------------------------------
	protected override void MakeVScroll() {

        // Same rule as MakeHScroll, using the row counts.
        if (m_nRowMax > m_nRowShow) {
            base.MakeVScroll();
		}

	}

}
