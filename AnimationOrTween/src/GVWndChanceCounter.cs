/*
 * Shows a popup bar for the current event's counter. The popup slides in, may fill toward a new
 * value, then slides out and destroys itself. Create builds it under a fixed window ID and passes
 * the new counter as PARAM. OnCreate builds the background, caption and bar, then starts CoUpdate.
 * Update raises the bar one step per frame until it reaches the target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 勝負の分かれ目カウンタークラス
/// </summary>
public class GVWndChanceCounter : WndBase
{
	#region 定数

	private const int BAR_HEIGHT = 19;
	
	#endregion
	
	
	#region 変数
	private int ID_WND_BACK = MgrWnd.GetNewWindowID();			//! バックID
	private int ID_BAR_FEVER = MgrWnd.GetNewWindowID();			//! バーID

	/// <summary>
	/// The current value starts at the event's V_COUNTER in OnCreate. The target stays 0 unless a
	/// trade event sets it, so Update does nothing otherwise.
	/// </summary>
	private int m_nCurrentFever = 0;							//! 現在のバー
	private int m_nTargetFever = 0;								//! ゴールのバー
	#endregion
	
	
	#region Start & Update
	/// <summary>
	/// 初期化
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	/// <summary>
	/// フレーム更新
	/// </summary>
	public void Update()
	{
		// The bar grows one unit per frame, so going from 40 to 45 takes five frames. A target at
		// or below the current value leaves the bar as is.
		if(m_nTargetFever > m_nCurrentFever)
		{
			WndBar Bar = MgrWnd.Find(ID_BAR_FEVER) as WndBar;
			
			++m_nCurrentFever;

			Bar.SetGrowthBar(m_nCurrentFever);
		}
		
		base.Update();
	}
	#endregion
	
	
	#region Public 関数
	/// <summary>
	/// 作成
	/// </summary>
	public override void OnCreate()
	{
		// 背景
		InfoWnd WndParam = new InfoWnd(ID_WND_BACK, 0, 0, CalcWidth(), CalcHeight(), this);
		WndParam.PARAM_SUBUI = new WndParamSubUI(0, 0, CalcWidth(), CalcHeight(), this);
		WndBase BackSubUI = MgrWnd.CreateSubUI<WndBase>(WndParam, 50);
		
		// テキスト
		string Text = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_VGAGE);
		InfoWndLblC WParam = new InfoWndLblC(Text, DefsCol.UI, 0, -20, MgrSystem.FS_W16, BackSubUI);
		WndLbl.CreateFunc(WParam);
		
		m_nCurrentFever = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().V_COUNTER;
		InfoWndBar BarParam = new InfoWndBar(ID_BAR_FEVER, 80, 74, 184, 18, 0, m_nCurrentFever, 100, BackSubUI);
		GVWndBarLarge.CreateFunc(BarParam);

		// 海域プレイズなら次のカウンター値をもらい、上昇させる
		if(MgrGVPlayer.EVENT_LIST.IsTradeEvent())
		{
			// The new value from Create's nCounter is saved to the event at once, before the bar
			// finishes animating toward it.
			m_nTargetFever = (int)INIT_INFO.PARAM;
			MgrGVPlayer.EVENT_LIST.SetVCounter(m_nTargetFever);
		}
		
		StartCoroutine("CoUpdate");
		
		base.OnCreate();
	}
	#endregion


	#region Static関数
	/// <summary>
	/// 横幅を計算
	/// </summary>
	/// <returns></returns>
	public static int CalcWidth()
	{
		return 339;
	}

	/// <summary>
	/// 縦幅を計算
	/// </summary>
	/// <returns></returns>
	public static int CalcHeight()
	{
		return 125;
	}

	/// <summary>
	/// 作成
	/// </summary>
	public static void Create(int nCounter, bool bFame = false)
	{
		// Any window with ID 9 is destroyed first, and the new one reuses ID 9, so a second call
		// replaces the first counter.
		MgrWnd.FindDestroy(9);
		
		int nPosY = 103;

		// bFame moves the window down from y 103 to 203.
		if(bFame)
		{
			nPosY = 203;
		}

		InfoWnd WndParam = new InfoWnd(9,
		                               960,
		                               nPosY,
		                               GVWndChanceCounter.CalcWidth(),
		                               GVWndChanceCounter.CalcHeight(),
		                               null);
		WndParam.Z = MgrWnd.Inst.FindFrontLayer();
		WndParam.PARAM = nCounter;
		
		MgrWnd.CreateWindow<GVWndChanceCounter>(WndParam);
	}
	#endregion
	
	
	#region Private 関数

	/// <summary>
	/// 消えていくもの
	/// </summary>
	private System.Collections.IEnumerator CoUpdate()
	{
		// 右の画面枠からはみ出て消える
		int nMoveW = CalcWidth() + 13;
		
		// The popup starts transparent and fades in over 0.5 s while sliding left by nMoveW, which
		// is 339 + 13 = 352. After 3 s it fades out while sliding back by the same amount, and it
		// is destroyed 0.8 s later, once the 0.5 s tweens are done.
		SetAlpha(0.0f);
		SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.5f);
		SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-nMoveW, 0), 0.5f);
		
		yield return new WaitForSeconds(3);
		
		SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.5f);
		SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(nMoveW, 0), 0.5f);
		
		yield return new WaitForSeconds(0.8f);
		
		Destroy();
		
		yield return null;
	}
	#endregion
}
