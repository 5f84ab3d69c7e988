/*
 * Shows a master-battle strategy choice with three range buttons, arrow sprites, and a countdown
 * image that starts at 5 seconds. Update lowers m_fLeftTime by the frame delta and flags a redraw
 * when the rounded-up second changes; MakeTime swaps the digit sprite or removes it at 0. The
 * first type-0 press stores the range, passes it to MgrGVBattle2, zeroes the timer and sets
 * m_bInvalidate. Once a choice exists, Rebuild and MakeButton create only the chosen button and no
 * arrows. Remove trims the rest and slides any remaining button off with a tween that destroys it.
 */
using UnityEngine;

/// <summary>
/// マスター戦の戦略選択画面
/// </summary>
public class GVWndBtlAlgo : WndBase
{
	//=============================
	// メンバ変数
	//=============================
	/// <summary>
	/// どの技が選ばれたか
	/// </summary>
	protected E_BATTLE_ATTR m_eSelect;
	/// <summary>
	/// 残り何秒
	/// </summary>
	protected float m_fLeftTime;
	/// <summary>
	/// The whole-second value last shown; compared with the new ceiling each frame to detect when
	/// the digit must change.
	/// </summary>
	protected int m_nLeftTime;
	/// <summary>
	/// Set whenever the shown second changes; Update calls MakeTime on every frame while it is
	/// true.
	/// </summary>
	protected bool m_bInvalidateTime;
	
	protected int ID_BTN_LONG = MgrWnd.GetNewWindowID();
	protected int ID_BTN_MIDDLE = MgrWnd.GetNewWindowID();
	protected int ID_BTN_SHORT = MgrWnd.GetNewWindowID();
	
	protected int ID_SPR_ARROW1 = MgrWnd.GetNewWindowID();
	protected int ID_SPR_ARROW2 = MgrWnd.GetNewWindowID();
	protected int ID_SPR_ARROW3 = MgrWnd.GetNewWindowID();
	protected int ID_SPR_COUNT = MgrWnd.GetNewWindowID();

	//=============================
	// MonoBehaviour継承メソッド
	//=============================
	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		m_fLeftTime -= MgrSystem.DeltaTime();
		// Rounds up, so 4.2 s left shows 5 and 0.3 s shows 1; once time runs out the value is
		// clamped to 0.
		int _sec = Mathf.CeilToInt(m_fLeftTime);
		if(_sec < 0)
		{
			_sec = 0;
		}
		if(m_nLeftTime != _sec)
		{
			m_nLeftTime = _sec;
			m_bInvalidateTime = true;
		}
		if(m_bInvalidateTime)
		{
			MakeTime();
		}
		base.Update();
	}
	
	/// <summary>
	/// ウィンドウ生成時の処理
	/// </summary>
	public override void OnCreate()
	{
		m_fLeftTime = 5.0f;
		// (int)5.0f is 5, matching the ceiling of the starting time, so Update flags no change
		// until the time drops to 4.0 or below.
		m_nLeftTime = (int)m_fLeftTime;
		MakeButton();
		MakeParts();
		MakeTime();
		
		// All three buttons share one handler; the chosen range arrives through _param.
		RegCommand(ID_BTN_LONG, new WndBase.CmdTable(FUNC_BTN_ALGO));
		RegCommand(ID_BTN_MIDDLE, new WndBase.CmdTable(FUNC_BTN_ALGO));
		RegCommand(ID_BTN_SHORT, new WndBase.CmdTable(FUNC_BTN_ALGO));
		
		base.OnCreate();
	}
	
	/// <summary>
	/// Rebuild
	/// </summary>
	public override void Rebuild()
	{
		//---------------------------------
		//------------ 部品削除 -----------
		//---------------------------------
		MgrWnd.FindDestroy(ID_BTN_LONG);
		// The count sprite is left alone here, so the countdown keeps running across a rebuild.
		MgrWnd.FindDestroy(ID_BTN_MIDDLE);
		MgrWnd.FindDestroy(ID_BTN_SHORT);
		MgrWnd.FindDestroy(ID_SPR_ARROW1);
		MgrWnd.FindDestroy(ID_SPR_ARROW2);
		MgrWnd.FindDestroy(ID_SPR_ARROW3);
		
		MakeButton();
		MakeParts();
		
		base.Rebuild();
	}

	/// <summary>
	/// 自分以外の選択肢を消す
	/// </summary>
	public void Remove()
	{
		if(m_eSelect == E_BATTLE_ATTR.INVALID)
		{	// 万が一無効になってたら中距離を代わりに選ぶ
			m_eSelect = E_BATTLE_ATTR.MIDDLE;
		}
		
		MgrWnd.FindDestroy(ID_SPR_ARROW1);
		MgrWnd.FindDestroy(ID_SPR_ARROW2);
		MgrWnd.FindDestroy(ID_SPR_ARROW3);
		// After a choice only one IsShow check is true, so exactly the other two buttons are
		// destroyed.
		if(IsShowLong())
		{	// 遠距離の場合
			MgrWnd.FindDestroy(ID_BTN_MIDDLE);
			MgrWnd.FindDestroy(ID_BTN_SHORT);
		}else if(IsShowMiddle())
		{	// 中距離の場合
			MgrWnd.FindDestroy(ID_BTN_LONG);
			MgrWnd.FindDestroy(ID_BTN_SHORT);
		}else if(IsShowShort())
		{	// 近距離の場合
			MgrWnd.FindDestroy(ID_BTN_LONG);
			MgrWnd.FindDestroy(ID_BTN_MIDDLE);
		}
		
		// Each button still present, normally only the chosen one, gets a SIN tween with a (-960,
		// 0) translation over 1 second, and EndDestroy removes it when the tween ends.
		WndBase _kWnd = MgrWnd.Find(ID_BTN_LONG);
		if(_kWnd != null)
		{
			_kWnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-960,0), 1.0f, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy));
		}
		_kWnd = MgrWnd.Find(ID_BTN_MIDDLE);
		if(_kWnd != null)
		{
			_kWnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-960,0), 1.0f, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy));
		}
		_kWnd = MgrWnd.Find(ID_BTN_SHORT);
		if(_kWnd != null)
		{
			_kWnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-960,0), 1.0f, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy));
		}
	}

	public static int CalcWidth()
	{
		return 400;
	}

	public static int CalcHeight()
	{
		return 400;
	}
	
	/// <summary>
	/// パーツ作成
	/// </summary>
	protected void MakeButton()
	{
		//-- 遠距離ボタン
		if(IsShowLong())
		{
			IWBtnBtnC _info = new IWBtnBtnC(ID_BTN_LONG, 77, 86, 103, this);
			_info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL; // ウインドウの座標を変更してもパーツに影響が及ばない(このパーツ位置は意識して調整しなければならない。)
			_info.Z = GetZ() +2; // 最新位置
			WndBase _wnd = MgrWnd.CreateBtn(_info);
			// SetParam tags the button with its range; FUNC_BTN_ALGO casts its _param to
			// E_BATTLE_ATTR.
			_wnd.SetParam(E_BATTLE_ATTR.LONG);
		}
		//-- 中距離ボタン
		if(IsShowMiddle())
		{
			IWBtnBtnC _info = new IWBtnBtnC(ID_BTN_MIDDLE, 79, -86, 103, this);
			_info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL; // ウインドウの座標を変更してもパーツに影響が及ばない(このパーツ位置は意識して調整しなければならない。)
			_info.Z = GetZ() +2; // 最新位置
			WndBase _wnd = MgrWnd.CreateBtn(_info);
			_wnd.SetParam(E_BATTLE_ATTR.MIDDLE);
		}
		//-- 近距離ボタン
		if(IsShowShort())
		{
			IWBtnBtnC _info = new IWBtnBtnC(ID_BTN_SHORT, 81, 0, -42, this);
			_info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL; // ウインドウの座標を変更してもパーツに影響が及ばない(このパーツ位置は意識して調整しなければならない。)
			_info.Z = GetZ() +2; // 最新位置
			WndBase _wnd = MgrWnd.CreateBtn(_info);
			_wnd.SetParam(E_BATTLE_ATTR.SHORT);
		}
	}
	
	/// <summary>
	/// パーツ作成
	/// </summary>
	protected void MakeParts()
	{
		if(m_eSelect != E_BATTLE_ATTR.INVALID)
		{	// 何かが選ばれてたらパーツは表示しない
			return;
		}
		
		//-- 遠距離アニメパーツ
		MgrWnd.CreateSpr(new IWIconSprC(ID_SPR_ARROW1, 266, 77, 6, this));
		//-- 中距離アニメパーツ
		MgrWnd.CreateSpr(new IWIconSprC(ID_SPR_ARROW2, 267, 5, 153, this));
		//-- 近距離アニメパーツ
		MgrWnd.CreateSpr(new IWIconSprC(ID_SPR_ARROW3, 268, -81, 13, this));
	}
	
	/// <summary>
	/// パーツ作成
	/// </summary>
	protected void MakeTime()
	{
		if(m_nLeftTime == 0)
		{	// のこり時間が０だったら数字画像は表示しない。
			MgrWnd.FindDestroy(ID_SPR_COUNT);
			return;
		}
		
		// 残り時間の画像。「数字１」の画像IDをベースに足せば
		int _imgID = 36 + m_nLeftTime-1;
		WndSprite _kSpr = MgrWnd.Find(ID_SPR_COUNT) as WndSprite;
		// The count sprite is created on first use and only has its image swapped afterwards, so a
		// single sprite exists for ID_SPR_COUNT.
		if(_kSpr == null)
		{	// なければ作成
			MgrWnd.CreateSpr(new IWIconSprC(ID_SPR_COUNT, _imgID, 0, 65, this));
		}else
		{	// あれば、画像差し替え
			_kSpr.ChangeSprite(MgrGVAtlas.AtlasIcon(_imgID), MgrGVAtlas.PathIcon(_imgID));
		}
	}
	
	protected bool IsShowLong()
	{
		// Before any choice all three ranges are shown; after one, only the chosen range returns
		// true.
		if(m_eSelect == E_BATTLE_ATTR.INVALID)
		{
			return true;
		}
		return (m_eSelect == E_BATTLE_ATTR.LONG);
	}
	
	protected bool IsShowMiddle()
	{
		if(m_eSelect == E_BATTLE_ATTR.INVALID)
		{
			return true;
		}
		return (m_eSelect == E_BATTLE_ATTR.MIDDLE);
	}
	
	protected bool IsShowShort()
	{
		if(m_eSelect == E_BATTLE_ATTR.INVALID)
		{
			return true;
		}
		return (m_eSelect == E_BATTLE_ATTR.SHORT);
	}
	
	//=============================
	// パーツイベントハンドラ
	//=============================
	protected bool FUNC_BTN_ALGO(int _type, object _param)
	{
		// Only type 0 counts as a press; other types are rejected without changing the selection.
		if(_type != 0)
		{
			return false;
		}
		// どの距離が選ばれた？
		if(m_eSelect != E_BATTLE_ATTR.INVALID)
		{	// 何かが選ばれていたら２度目を選んだのでおかしい
			return false;
		}
		
		// 選ばれた物タイプを保存
		m_eSelect = (E_BATTLE_ATTR)_param;
		
		// サーバに選んだ技を伝える（実際の送信は戦闘になってから）
		MgrGVBattle2.SetAllyAlgo(m_eSelect);
		
		// With the time at 0, the next Update computes a ceiling of 0, so MakeTime removes the
		// countdown sprite.
		m_fLeftTime = 0;
		m_bInvalidate = true;
		
		return true;
	}
}
