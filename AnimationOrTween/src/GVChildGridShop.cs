/*
 * A grid window for shop items. MakeGridList builds a GVSelGridShop sub-UI under ID_LIST, sized to
 * the full grid of GVSelItemShopItem cells. The two Refresh overloads forward to that sub-UI: one
 * passes a new list, the other passes none. The static CalcWidth/CalcHeight include frame margins
 * as well as scrollbar room.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridShop : ChildGridBase {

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
	//! @brief	virtual実装
	// グリッド作成
	//-------------------------------------------------------------------------
    protected override void MakeGridList() {

        var param = this.GetParam<GVSPGridShop>();
        // These use the same item sizes that CalcItemWidth/CalcItemHeight return.
        int _width  = GVSelItemShopItem.CalcWidth()  * m_nColMax;
        int _height = GVSelItemShopItem.CalcHeight() * m_nRowMax;
        MgrWnd.CreateSubUI<GVSelGridShop>(new InfoWnd(ID_LIST, 0, 0, _width, _height, this) {
                       PARAM = param,
		               PARAM_SUBUI =
                       new WndParamSubUI(0, 0, CalcGridShowWidth(), CalcGridShowHeight(), this)
			});
    }

	public void Refresh(List<GVSPItemShop> arList) {
		var pSubUI = MgrWnd.Find(ID_LIST) as GVSelGridShop;
	    if(pSubUI == null){
	        return;
	    }
		// リフレッシュ
		pSubUI.Refresh(arList);
	}
	// MGRでリストが更新されたとき（Localで部品を更新したとき）に
	// 繰り返し呼ばれる
	public void Refresh() {
		// This overload hands no list to the sub-UI, so it redraws from the data it already holds.
		var pSubUI = MgrWnd.Find(ID_LIST) as GVSelGridShop;
		if (pSubUI == null) {
			return;
		}
		// リフレッシュ
		pSubUI.Refresh();
	}

	//**************************************
	// グリッドパーツ横幅計算
	//**************************************
    protected override int CalcItemWidth() { return GVSelItemShopItem.CalcWidth(); }

	//**************************************
	// グリッドパーツ縦幅計算
	//**************************************
    protected override int CalcItemHeight(){ return GVSelItemShopItem.CalcHeight(); }

	//**************************************
	// 横幅計算
	// in _col 		列数
	// in _row 		行数
	// in _row_max 	行最大数
	//**************************************
	public static int CalcWidth(int _col, int _row, int _row_max)
	{
	    // An MHX margin is added on both sides. When rows overflow, SCR_W plus one more MHX is
	    // added. Example: 3 columns of 100 with rows overflowing gives 300 + 2·MHX + SCR_W + MHX.
	    int _width = GVSelItemShopItem.CalcWidth() * _col + MHX * 2;
		// 右端余白を足す
		if(_row_max > _row){		// 縦スライドバーの分足してやらないとだめ
			_width += (SCR_W + MHX);		// スクロールバーの幅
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
		// Same pattern vertically, using MHY and adding SCR_W + MHY when columns overflow.
		int _len = GVSelItemShopItem.CalcHeight() * _row + MHY * 2;
		// 右端余白を足す
		if(_col_max > _col)
		{						// 横スライドバーの分足してやらないとだめ
			_len += (SCR_W + MHY);			// スクロールバーの幅
		}
		return _len;
	}
}
