/*
 * A grid window for the other shop items. MakeGridList builds a GVSelGridShopOthers sub-UI under
 * ID_LIST, sized to the full grid of GVSelItemShopOthers cells. Refresh forwards a new list to
 * that sub-UI. The static CalcWidth/CalcHeight add only scrollbar room and no frame margins.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridShopOthers : ChildGridBase {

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

	//-------------------------------------------------------------------------
	// virtual実装
	// グリッド作成
	//-------------------------------------------------------------------------
    protected override void MakeGridList() {

        const int _x = 0;
        const int _y = 0;
        // With no param, no sub-UI is created. Later Refresh calls then find nothing and return
        // without effect.
        var param = this.GetParam<GVSPGridShopOthers>();
        if( param == null ){
            return;
        }
        // Cell sizes come from the overrides below, so they match what CalcWidth/CalcHeight
        // assume.
        int _width  = CalcItemWidth()  * m_nColMax;
        int _height = CalcItemHeight() * m_nRowMax;
        MgrWnd.CreateSubUI<GVSelGridShopOthers>(new InfoWnd(ID_LIST, _x, _y, _width, _height, this) {
                       PARAM = param,
		               PARAM_SUBUI = new WndParamSubUI(_x, _y,
                                                CalcGridShowWidth(), CalcGridShowHeight(), this)
			});
    }

	public void Refresh(List<GVSPItemShopOthers> arList) {

		var pSubUI = MgrWnd.Find(ID_LIST) as GVSelGridShopOthers;
	    if(pSubUI == null){
	        return;
	    }

		// リフレッシュ
		pSubUI.Refresh(arList);

	}

	//**************************************
	// グリッドパーツ横幅計算
	//**************************************
    protected override int CalcItemWidth() { return GVSelItemShopOthers.CalcWidth(); }

	//**************************************
	// グリッドパーツ縦幅計算
	//**************************************
    protected override int CalcItemHeight(){ return GVSelItemShopOthers.CalcHeight(); }

	//**************************************
	// 横幅計算
	// in _col 		列数
	// in _row 		行数
	// in _row_max 	行最大数
	//**************************************
	public static int CalcWidth(int _col, int _row, int _row_max)
	{
	    // Unlike the shop grid, there are no MHX margins. Example: 4 columns of 80 gives 320, or
	    // 320 + SCR_W when rows overflow.
	    int _width = GVSelItemShopOthers.CalcWidth() * _col;
		// 右端余白を足す
		if(_row_max > _row){		// 縦スライドバーの分足してやらないとだめ
			_width += WndBase.SCR_W;		// スクロールバーの幅
		}
		return _width;
	}
	//**************************************
	// 高さ計算
	// in _row 		行数
	// in _col 		列数
	// in _col_max 	列最大数
	//**************************************
	public static int CalcHeight(int _row, int _col, int _col_max) {
		// Height follows the same rule, adding SCR_W only when the maximum column count exceeds
		// the shown count.
		int _len = GVSelItemShopOthers.CalcHeight() * _row;
		// 右端余白を足す
		if(_col_max > _col)
		{						// 横スライドバーの分足してやらないとだめ
			_len += WndBase.SCR_W;			// スクロールバーの幅
		}
		return _len;
	}
}
