/*
 * Shows a town-name banner. A dark plate opens vertically, the name label zooms in, and after
 * about two seconds both collapse away. Emit stores the title string in PARAM, and OnCreate starts
 * CoFunc. CoFunc builds both windows, sequences their tweens with waits, and sets PRODUCT_END when
 * it is done.
 */
using UnityEngine;
using System.Collections;

// 商品紹介(町到着)
public class GVProductTownArrival : GVProductBase
{
	// コンストラクタ
	public GVProductTownArrival () {}

	public void Start()	{ base.Start() ; }
	/// <summary>
	/// Start and Update only forward to the base class.
	/// </summary>
	public void Update() { base.Update() ; }

	//==========================================
	// 関数
	//******************************************
	public override void	OnCreate()
	{
		// 商品紹介のIDを指定
		m_eProduct = E_PRODUCT.TOWN_ARRIVAL;

		// The coroutine is started by name so that StopProductCoroutine can stop it with the same
		// string.
		StartCoroutine( "CoFunc");
		
		base.OnCreate();
	}
	
	// 横幅算出 
	public static int CalcWidth()
	{
		return 960;
	}
	
	// 高さ算出 
	public static int CalcHeight()
	{
		return 600;
	}

	// サブUI作成 
	public static GVProductTownArrival Emit(WndBase wndParent, string strTitle)
	{
		int nW = CalcWidth();
		int nH = CalcHeight();

		// Unlike the text-rainbow effect, this one always uses window ID 60 instead of taking an
		// ID from the caller.
		InfoWnd info = new InfoWnd(60, 0, 0, nW, nH, wndParent);
		info.PARAM_SUBUI = new WndParamSubUIC(0, 0, nW, nH);
		info.PARAM = strTitle;
		return MgrWnd.CreateSubUI<GVProductTownArrival>(info, 75);
	}

	protected override void StopProductCoroutine() { StopCoroutine("CoFunc");	}

	//------------------------------------------
	// コルーチン
	//------------------------------------------
	private IEnumerator CoFunc()
	{
		m_eState = GVProductBase.E_STATE.PRODUCT;

		InfoWnd infoPlate = new InfoWndC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_BTLSAHDOW, 0, 0, CalcWidth(), 100, this);
		WndBase wndPlate = MgrWnd.CreateWindow<WndBase>(infoPlate);
		// The plate starts almost flat vertically, at half alpha, and a SIN tween opens it over
		// 0.5 seconds.
		wndPlate.SetScale( 1f,0.001f);
		wndPlate.SetAlpha( 0.5f);
		wndPlate.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 1f,1000f ), 0.5f, null, 0f );

		string strName = m_infoInit.PARAM.ToString();
		int nFontSize = MgrSystem.FS_W28;
		Vector2 vSize = MgrWnd.CalcTextSize(strName, nFontSize);
		int nX = infoPlate.WIDTH / 2;
		// The label is centred vertically inside the plate, plus 4. For example, with Y = 0,
		// HEIGHT = 100 and a text height of 28, nY = 50 − 14 + 4 = 40.
		int nY = infoPlate.Y + infoPlate.HEIGHT / 2 - (int)vSize.y / 2 + 4;
		GVWndDecoLbl  wndName = GVWndDecoLbl.CreateFunc(
			                   new InfoWndLbl(strName, DefsCol.SYS, nX, nY,  nFontSize, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
			                    {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE, PARAM = new GVWPDecoLbl(Color.white, Color.black) }			               
			                );
		wndName.SetScale( 2f);
		wndName.SetAlpha( 0f);
		wndName.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0.5f,0.5f  ), 0.5f, null, 0f );
		wndName.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1, 0.5f, null, 0f );

		yield return new WaitForSeconds( 0.5f);

		// Together, these two waits keep the banner fully shown for about 2 seconds before it
		// closes.
		yield return new WaitForSeconds( 1.5f);
		wndPlate.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 1f,0.01f ), 0.5f, null, 0f );
		wndPlate.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0f, 0.5f, null, 0f );

		wndName.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 1,0.7f  ), DELAY_STD_TIME, null, 0f );
		wndName.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 0.5f, null, 0f );

		yield return new WaitForSeconds( 0.11f);
		// After 0.11 seconds the label's scale tween is replaced with one that flattens and widens
		// it to (3, 0.01), so it squashes out while it fades.
		wndName.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 3f,0.01f  ), 0.4f, null, 0f );
		yield return new WaitForSeconds( 0.5f);
		m_eState = GVProductBase.E_STATE.PRODUCT_END;
		yield return null;
	}
}
