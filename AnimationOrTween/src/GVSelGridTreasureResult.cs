using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// [GV]セレクトパラメータ [GV-TreasureResult]
/// </summary>
public class GVSelGridTreasureResult : SelGridBase
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelGridTreasureResult()
	{
	}
	
	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start()
	{
		base.Start();

	}
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	void Update()
	{
		base.Update();
	}
	
	/// <summary>
	/// 生成時のイベント
	/// </summary>
	public override void OnCreate()
	{
		base.OnCreate();
	}
	

#region FUNCTIONS
	/// <summary>
	/// グリッド更新(呼び出し側は矢印を除いてグリッドだけ)
	/// </summary>
	public override void Rebuild()
	{
		// Children are destroyed back to front, since Destroy may remove entries from m_arChild.
		for( int ii = m_arChild.Count - 1; ii >= 0; ii-- )
		{
			m_arChild[ii].Destroy();
		}
		// The items are rebuilt before base.Rebuild runs, so the base works on the new children.
		MakeSelectItem();
		base.Rebuild();
	}
	/// <summary>
	/// カレント変更(極力使わない方がいい)
	/// </summary>
	public void Refresh( List<GVSPItemTreasureResult> arList )
	{
		GVSPGridTreasureResult param = this.GetParam<GVSPGridTreasureResult>();
		// This replaces the list on the shared parameter object, so the parent sees the change
		// too.
		param.PARAM = arList;
		// The redraw is only marked here and is not done straight away.
		m_bInvalidate = true;
	}
#endregion // FUNCTIONS

	
#region OVERRIDE_FUNCTIONS

	/// <summary>
	/// 項目の更新
	/// </summary>
	protected override void MakeSelectItem()
	{
		GVSPGridTreasureResult	pParam	= this.GetParam<GVSPGridTreasureResult>();

		for( int iy = 0; iy < m_nRow; iy++ )
		{
			for( int ix = 0; ix < m_nCol; ix++ )
			{
				// リストがない
				if( pParam.PARAM.Count <= m_nCol * iy + ix ){
					continue;
				}
				// サイズと座標
				int nPosX	= CalcItemWidth() * ix;							// 座標
				int nPosY	= CalcItemHeight() * iy;
				int nWidth	= CalcItemWidth();								// サイズ
				int nHeigth	= CalcItemHeight();
				
				// ウィンドウ作成
				InfoWnd pInfo = new InfoWnd( GetChildID( ix, iy ), nPosX, nPosY, nWidth, nHeigth, this );
				
				GVSPItemTreasureResult	pItemParam	= pParam.PARAM[ m_nCol * iy + ix ];
				// The shift is the cell's diagonal (ix + iy), so cells on the same diagonal share
				// a value.
				pItemParam.SetShift( ix + iy );
				// 初期化時のディレイIN
				this.SetDelay( pItemParam, iy, ix );
				pInfo.PARAM = pItemParam;

				MgrWnd.CreateWindow<GVSelItemTreasureResult>( pInfo );
			}
		}
	}
	
	/// <summary>
	/// 項目1つ分の幅を返す
	/// </summary>
	protected override int CalcItemWidth()
	{
		return GVSelItemTreasureResult.CalcWidth();
	}
	/// <summary>
	/// 項目1つ分の高さを返す
	/// </summary>
	protected override int CalcItemHeight()
	{
		return GVSelItemTreasureResult.CalcHeight();
	}
	
#endregion	// OVERRIDE_FUNCTIONS

}
