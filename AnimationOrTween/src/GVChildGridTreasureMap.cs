/*
 * Treasure map grids share one abstract base. It forwards Refresh to the ID_LIST sub-UI, typed as
 * GVSelGridTreasureMapBase, and supplies fixed cell sizes and outer-size helpers with margins.
 * Each subclass only picks its own concrete sub-UI type in MakeGridList. The Unlockable subclass
 * also catches the UD command from the list and re-posts it under its own ID.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class GVChildGridTreasureMapBase : ChildGridBase {

    /// <summary>
    /// UD follows INVALID, so its value is 23. FUNC_BT_LIST in the Unlockable subclass compares the
    /// incoming type against it.
    /// </summary>
    public enum E_COM {

        INVALID = 22,
        UD,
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

	//-------------------------------------------------------------------------
	//! @brief	リフレッシュ
	// in arList	リスト
	//-------------------------------------------------------------------------
	public void Refresh( List<GVSPItemTreasureMap> arList ) {

		// The cast to the base sub-UI type lets this work for both the Disposable and the
		// Unlockable grids.
		var pSubUI = MgrWnd.Find(ID_LIST) as GVSelGridTreasureMapBase;
		if(pSubUI == null){
			return;
		}

		// リフレッシュ
		pSubUI.Refresh(arList);

	}

	// MGRでデータが更新されたとき、
	// 繰り返し呼ばれる
	public void Refresh() {
		var subUI = MgrWnd.Find(ID_LIST) as GVSelGridTreasureMapBase;
		if (subUI == null) {
			return;
		}
		// リフレッシュ
		subUI.Refresh();
	}

	//**************************************
	// グリッドパーツ横幅計算
	//**************************************
    protected override int CalcItemWidth() { return GVSelItemTreasureMap.CalcWidth(); }

	//**************************************
	// グリッドパーツ縦幅計算
	//**************************************
    protected override int CalcItemHeight() { return GVSelItemTreasureMap.CalcHeight(); }

	//**************************************
	// 横幅計算
	// in _col 		列数
	// in _row 		行数
	// in _row_max 	行最大数
	//**************************************
	public static int CalcWidth(int _col, int _row, int _row_max) {
		// As in the shop grid, MHX is added on both sides, and SCR_W + MHX more is added when rows
		// overflow. Example: 2 columns of 120 with no overflow gives 240 + 2·MHX.
		int _width = GVSelItemTreasureMap.CalcWidth() * _col + MHX * 2;
		// 右端余白を足す
		if(_row_max > _row) {
            _width += SCR_W + MHX;   // 縦スライドバーの分足してやらないとだめ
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
		int _len = GVSelItemTreasureMap.CalcHeight() * _row + MHY * 2;
		// 右端余白を足す
		if(_col_max > _col)
		{						// 横スライドバーの分足してやらないとだめ
			_len += (SCR_W + MHY);			// スクロールバーの幅
		}
		return _len;
	}
}
/// <summary>
/// Differs from the Unlockable grid only in the sub-UI type it creates.
/// </summary>
public class GVChildGridTreasureMapDisposable : GVChildGridTreasureMapBase {

	//-------------------------------------------------------------------------
	//! @brief	virtual実装
	// グリッド作成
	//-------------------------------------------------------------------------
    protected override void MakeGridList() {

        var param = this.GetParam<GVSPGridTreasureMap>();
        const int _x = 0;
        const int _y = 0;
        // Same values as CalcItemWidth/CalcItemHeight, read directly from GVSelItemTreasureMap.
        int _width  = GVSelItemTreasureMap.CalcWidth()  * m_nColMax;
        int _height = GVSelItemTreasureMap.CalcHeight() * m_nRowMax;
        MgrWnd.CreateSubUI<GVSelGridTreasureMapDisposable>(new InfoWnd(ID_LIST, _x, _y, _width, _height, this){
                       PARAM = param,
		               PARAM_SUBUI =
                       new WndParamSubUI(_x, _y, CalcGridShowWidth(), CalcGridShowHeight(), this)
			});
    }

}

/// <summary>
/// Besides its own sub-UI type, this grid passes the UD command on from the list.
/// </summary>
public class GVChildGridTreasureMapUnlockable : GVChildGridTreasureMapBase {

	//-------------------------------------------------------------------------
    // グリッド作成
	//-------------------------------------------------------------------------
    protected override void MakeGridList() {

        var param = this.GetParam<GVSPGridTreasureMap>();
        const int _x = 0;
        const int _y = 0;
        int _width  = GVSelItemTreasureMap.CalcWidth()  * m_nColMax;
        int _height = GVSelItemTreasureMap.CalcHeight() * m_nRowMax;
        MgrWnd.CreateSubUI<GVSelGridTreasureMapUnlockable>(new InfoWnd(ID_LIST, _x, _y, _width, _height, this){
                       PARAM = param,
                       PARAM_SUBUI =
                       new WndParamSubUI(_x, _y, CalcGridShowWidth(), CalcGridShowHeight(), this)
                       });
    }

    //-------------------------------------------------------------------------
    // イベント配送
    //-------------------------------------------------------------------------
  	protected override bool FUNC_BT_LIST(int _type, object _param) {
  	    // UD is re-posted with this window's ID and a null param, and returning true marks it
  	    // handled. Every other type goes to the base handler.
  	    if(_type == (int)E_COM.UD){
	        PostCommand(ID, (int)E_COM.UD, null);
  	    	return true;
	    } else {
  	    	return base.FUNC_BT_LIST(_type, _param);
	    }
	}
}
