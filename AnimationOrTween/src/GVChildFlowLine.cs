/*
 * Draws one strip of connector lines for a flowchart, made of sprite windows that are children of
 * the strip window. CreateFlowLine places the strip either above the row (PRE, y 94) or below it
 * (NEXT, y 219). The strip is as wide as the parent and 57 pixels high. OnCreate reads the
 * GVCPFlowLine parameter and compares the current column with the total column count to choose
 * which DrawLine helpers to call. Each helper creates one WndBase from the shared atlas, sized
 * from the strip's INIT_INFO and the two constants. An invalid parameter draws nothing, and
 * base.OnCreate still runs.
 */
using UnityEngine;

/// <summary>
/// 入手フロー：途中の直線
/// </summary>
public class GVChildFlowLine : ChildBase
{
	/// <summary>
	/// Thickness of every segment: the width of vertical pieces and the height of horizontal
	/// pieces, which are centred on the strip's midlines.
	/// </summary>
	private const int LINE_SIZE = 50;  // 線の長さ
	/// <summary>
	/// Half-length pieces run this many pixels past the centre, so they overlap the piece that
	/// meets them there.
	/// </summary>
	private const int TRIM_LENTH = 2;  // 線の長さを若干短くする
	// -------------------------------------------------
	/// <summary>
	/// 構築子
	/// </summary>
	public GVChildFlowLine(){}
	// -------------------------------------------------
	/// <summary>
	/// 初期化
	/// </summary>
	public void Start()
	{
		base.Start();
	}
	// -------------------------------------------------
	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		base.Update();
	}
	// -------------------------------------------------
	/// <summary>
	/// 生成時処理
	/// </summary>
	public override void OnCreate()
	{
		GVCPFlowLine rInfo = GetParam<GVCPFlowLine>();
		// Null parameter, no columns, or a column outside 0..TOTAL_COL-1 draws nothing. For
		// example, TOTAL_COL 3 with CUR_COL 3 is rejected here.
		if( rInfo == null || rInfo.TOTAL_COL <= 0 || rInfo.CUR_COL < 0 || rInfo.CUR_COL > rInfo.TOTAL_COL - 1 ){
			base.OnCreate();
			return;
		}
		
		switch( rInfo.POSITION )
		{
		// PRE with TOTAL_COL 3: column 0 draws the right half plus a full-height down arrow,
		// column 1 draws the upper half plus a full-width left arrow, and column 2 draws the upper
		// half plus a left half ending in an arrow.
		case GVCPFlowLine.E_LINE_POSITION.PRE:
			if( rInfo.CUR_COL == 0 ){ // 一番左のカラム：初手がいることを考慮する必要がある
				if( rInfo.TOTAL_COL == 1 ){ // ただしこれだけの場合もある
					DrawLineVF();
				}else{ // カラムによって処理が異なる
					DrawLineHR();
					DrawLineVF();
				}
			}else if( rInfo.CUR_COL < rInfo.TOTAL_COL - 1 ){
				DrawLineVU();
				DrawLineHFL();
			}else if( rInfo.CUR_COL == rInfo.TOTAL_COL - 1 ){
				DrawLineVU();
				DrawLineHL(true);
			}
			break;
		// NEXT reverses the flow. Column 0 draws an arrowed right half plus a full down arrow,
		// middle columns draw the lower half plus a full-width right arrow, and the last column
		// draws an arrowed lower half plus a plain left half.
		case GVCPFlowLine.E_LINE_POSITION.NEXT:
			if( rInfo.CUR_COL == 0 ){
				if( rInfo.TOTAL_COL == 1 ){ // ただしこれだけの場合もある
					DrawLineVF();
				}else{ // カラムによって処理が異なる
					DrawLineHR(true);
					DrawLineVF();
				}
			}else if( rInfo.CUR_COL < rInfo.TOTAL_COL - 1 ){
				DrawLineVD(false);
				DrawLineHFR();
			}else if( rInfo.CUR_COL == rInfo.TOTAL_COL - 1 ){
				DrawLineVD(true);
				DrawLineHL();
			}
			break;
		}
		base.OnCreate();
	}
	// -------------------------------------------------
	/// <summary>
	/// データから生成
	/// </summary>
	public static GVChildFlowLine CreateFlowLine(int _id, GVCPFlowLine.E_LINE_POSITION _position, int _current, int _total, WndBase _parent)
	{
		if( _position == GVCPFlowLine.E_LINE_POSITION.PRE ){
			int x = 0;
			int y = 94;
			int w = _parent.INIT_INFO.WIDTH;
			// Both positions use a height of 57 and differ only in y.
			int h = 200 - 143;
			return MgrWnd.CreateWindow<GVChildFlowLine>( new InfoWnd( _id:_id, _x:x, _y:y, _width:w, _height:h, _parent:_parent ) {
				PARAM = new GVCPFlowLine(_position, _current, _total),
			});
		}else if( _position == GVCPFlowLine.E_LINE_POSITION.NEXT ){
			int x = 0;
			int y = 219;
			int w = _parent.INIT_INFO.WIDTH;
			int h = 200 - 143;
			return MgrWnd.CreateWindow<GVChildFlowLine>(new InfoWnd( _id:_id, _x:x, _y:y, _width:w, _height:h, _parent:_parent ) {
				PARAM = new GVCPFlowLine(_position, _current, _total),
			});
		}
		
		// Any position other than PRE or NEXT creates no window.
		return null;
	}
	// -------------------------------------------------

	// -------------------------------------------------
	/// <summary>
	/// 水平線（左方向矢印付き可能）を描画する
	/// </summary>
	protected WndBase DrawLineHL(bool bArrow = false)
	{
		// Covers x 0 to WIDTH/2+2. With HEIGHT 57, y is 57/2-25 = 3 by integer division, so the
		// 50-pixel bar sits at 3..53.
		if( bArrow == true ){
			InfoWnd info = new InfoWnd(
				MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "FLOWCHART_ARROW_L", 
				0,INIT_INFO.HEIGHT/2-LINE_SIZE/2,INIT_INFO.WIDTH/2+TRIM_LENTH,LINE_SIZE,
				this);
			return MgrWnd.CreateWindow<WndBase>( info );
			
		}else{
			InfoWnd info = new InfoWnd(
				MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "FLOWCHART_HORIZONTALLY", 
				0,INIT_INFO.HEIGHT/2-LINE_SIZE/2,INIT_INFO.WIDTH/2+TRIM_LENTH,LINE_SIZE,
				this);
			return MgrWnd.CreateWindow<WndBase>( info );
		}
	}
	// -------------------------------------------------
	/// <summary>
	/// 水平線（右方向矢印付き可能）を描画する
	/// </summary>
	protected WndBase DrawLineHR(bool bArrow = false)
	{
		// Starts 2 pixels left of centre and reaches the right edge, because x WIDTH/2-2 plus
		// width WIDTH/2+2 equals WIDTH.
		if( bArrow == true ){
			InfoWnd info = new InfoWnd(
				MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "FLOWCHART_ARROW_R", 
				INIT_INFO.WIDTH/2-TRIM_LENTH,INIT_INFO.HEIGHT/2-LINE_SIZE/2,INIT_INFO.WIDTH/2+TRIM_LENTH,LINE_SIZE,
				this);
			return MgrWnd.CreateWindow<WndBase>( info );
			
		}else{
			InfoWnd info = new InfoWnd(
				MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "FLOWCHART_HORIZONTALLY", 
				INIT_INFO.WIDTH/2-TRIM_LENTH,INIT_INFO.HEIGHT/2-LINE_SIZE/2,INIT_INFO.WIDTH/2+TRIM_LENTH,LINE_SIZE,
				this);
			return MgrWnd.CreateWindow<WndBase>( info );
		}
	}
	// -------------------------------------------------
	/// <summary>
	/// 垂直上方向線を描画する
	/// </summary>
	protected WndBase DrawLineVU()
	{
		// Runs from the top to 2 pixels below the vertical centre: 0..30 when HEIGHT is 57.
		InfoWnd info = new InfoWnd(
			MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "FLOWCHART_VERTICALLY", 
			INIT_INFO.WIDTH/2-LINE_SIZE/2,0,LINE_SIZE,INIT_INFO.HEIGHT/2+TRIM_LENTH,this);
		return MgrWnd.CreateWindow<WndBase>( info );
	}
	// -------------------------------------------------
	/// <summary>
	/// 垂直下方向線を描画する
	/// </summary>
	protected WndBase DrawLineVD(bool bArrow = false)
	{
		// Runs from 2 pixels above centre downward. With HEIGHT 57 it starts at 26 with height 30,
		// so it ends at 56.
		if( bArrow == true ){
			InfoWnd info = new InfoWnd(
				MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "FLOWCHART_ARROW_D", 
				INIT_INFO.WIDTH/2-LINE_SIZE/2,INIT_INFO.HEIGHT/2-TRIM_LENTH,LINE_SIZE,INIT_INFO.HEIGHT/2+TRIM_LENTH,
				this);
			return MgrWnd.CreateWindow<WndBase>( info );
			
		}else{
			InfoWnd info = new InfoWnd(
				MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "FLOWCHART_VERTICALLY", 
				INIT_INFO.WIDTH/2-LINE_SIZE/2,INIT_INFO.HEIGHT/2-TRIM_LENTH,LINE_SIZE,INIT_INFO.HEIGHT/2+TRIM_LENTH,
				this);
			return MgrWnd.CreateWindow<WndBase>( info );
		}
	}
	// -------------------------------------------------
	/// <summary>
	/// 垂直方向線を引く
	/// </summary>
	protected WndBase DrawLineVF()
	{
		// Spans the full strip height and always uses the down-arrow sprite.
		InfoWnd info = new InfoWnd(
			MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "FLOWCHART_ARROW_D", 
			INIT_INFO.WIDTH/2-LINE_SIZE/2,0,LINE_SIZE,INIT_INFO.HEIGHT,
			this);
		return MgrWnd.CreateWindow<WndBase>( info );
	}
	// -------------------------------------------------
	/// <summary>
	/// 水平左方向線を引く
	/// </summary>
	protected WndBase DrawLineHFL()
	{
		// Full-width bar using the left-arrow sprite.
		InfoWnd info = new InfoWnd(
			MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "FLOWCHART_ARROW_L", 
			0,INIT_INFO.HEIGHT/2-LINE_SIZE/2,INIT_INFO.WIDTH,LINE_SIZE,
			this);
		return MgrWnd.CreateWindow<WndBase>( info );
	}
	// -------------------------------------------------
	/// <summary>
	/// 水平右方向線を引く
	/// </summary>
	protected WndBase DrawLineHFR()
	{
		// Full-width bar using the right-arrow sprite.
		InfoWnd info = new InfoWnd(
			MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "FLOWCHART_ARROW_R", 
			0,INIT_INFO.HEIGHT/2-LINE_SIZE/2,INIT_INFO.WIDTH,LINE_SIZE,
			this);
		return MgrWnd.CreateWindow<WndBase>( info );
	}
}//endclass
