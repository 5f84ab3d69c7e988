/*
 * Shows one currency amount as an icon plus a number label. The GVCPMoney parameter drives both:
 * KIND picks the icon ID through GetIcon, and VAL is formatted by GetLabel. UpdateValue writes a
 * new VAL into that parameter, then destroys and recreates the label under the same ID_LBL_VALUE.
 * The fixed 80×24 size comes from the static CalcWidth and CalcHeight.
 */
using UnityEngine;

/// <summary>
/// GVチャイルド：お金
/// </summary>
public class GVChildMoney : ChildBase
{
	/// <summary>
	/// 値の表示用テキストのウィンドウID
	/// </summary>
	private int ID_LBL_VALUE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVChildMoney()
		: base()
	{
	}

	/// <summary>
	/// Start.
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	/// <summary>
	/// Update.
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 作成したとき
	/// </summary>
	public override void OnCreate()
	{
		GVCPMoney param = GetParam<GVCPMoney>();

		// アイコンの描画
		int nIconID = GetIcon( param.KIND );
		IWIconSpr spr = new IWIconSpr( nIconID, 0, 0, this );
		MgrWnd.CreateSpr( spr );
		// ラベルオフセット
		int nOffsetX = MgrGVAtlas.HeightIcon( nIconID ) / 2;

		// 文字の描画
		InfoWndLbl lblValue = new InfoWndLbl( ID_LBL_VALUE, GetLabel(), DefsCol.HEADER, 26, nOffsetX, MgrSystem.FS_W14, this,
			MgrWnd.E_INNER_PIVOT.CENTER_TB_LBL );
		MgrWnd.CreateLbl( lblValue );

		// The base setup runs last, after the sprite and label have been attached.
		base.OnCreate();
	}

	/// <summary>
	/// ラベル値を更新
	/// </summary>
	/// <param name="_val">値</param>
	public void UpdateValue( int _val )
	{
		// レイアウト用パラメーターから、表記を更新
		GVCPMoney param = GetParam<GVCPMoney>();
		// VAL must be stored before the label is rebuilt, because GetLabel reads it back from the
		// parameter.
		param.VAL = _val;

		// 一旦、値のラベルを削除
		WndLbl text = MgrWnd.Find( ID_LBL_VALUE ) as WndLbl;
		if( text != null )
		{
			// The old label is removed first so the new one can reuse ID_LBL_VALUE.
			MgrWnd.FindDestroy( ID_LBL_VALUE );
		}

		int nIconID = GetIcon( param.KIND );
		int nOffsetX = MgrGVAtlas.HeightIcon( nIconID ) / 2;

		// 文字更新して描画
		InfoWndLbl lblValue = new InfoWndLbl( ID_LBL_VALUE, GetLabel(), DefsCol.HEADER, 26, nOffsetX, MgrSystem.FS_W14, this,
			MgrWnd.E_INNER_PIVOT.CENTER_TB_LBL );
		MgrWnd.CreateLbl( lblValue );
	}

	/// <summary>
	/// 横幅の算出.
	/// （ゲーム中に変化する可能性が無いので、ここからは切り離してください。）
	/// </summary>
	/// <returns>横幅.</returns>
	public static int CalcWidth()
	{
		int ret = 80;
		return ret;
	}

	/// <summary>
	/// 高さの算出.
	/// （ゲーム中に変化する可能性が無いので、ここからは切り離してください。）
	/// </summary>
	/// <returns>高さ.</returns>
	public static int CalcHeight()
	{
		int ret = 24;
		return ret;
	}

	/// <summary>
	/// アイコンIDを取得します.
	/// </summary>
	protected int GetIcon( GVCPMoney.E_KIND eKind )
	{
		// A kind with no case returns 0 as the icon ID.
		int ret = 0;
		switch( eKind )
		{
		case GVCPMoney.E_KIND.GEM:  ret =  47; break;
		case GVCPMoney.E_KIND.GOLD: ret =  48; break;
		case GVCPMoney.E_KIND.STAR: ret =  49; break;
		}
		return ret;
	}

	/// <summary>
	/// ラベルを取得します.
	/// </summary>
	protected string GetLabel()
	{
		GVCPMoney param = GetParam<GVCPMoney>();
		string ret = string.Empty;

		switch( param.KIND )
		{
		case GVCPMoney.E_KIND.GEM:  ret = Util.NumToFormatedString( param.VAL ); break;
		case GVCPMoney.E_KIND.GOLD: ret = Util.NumToFormatedString( param.VAL ); break;
		case GVCPMoney.E_KIND.STAR: ret = Util.NumToFormatedString( param.VAL ); break;
		// All three known kinds format the same way. Any other kind logs an error and yields an
		// empty label.
		default: Debug.LogError( "No case." ); break;
		}

		return ret;
	}

}
