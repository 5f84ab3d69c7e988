/*
 * Runs a 200 by 200 sailing panel that shows a draggable sail sprite, a thrust bar, a two-digit
 * number and drifting cloud sprites. Each Update reads values from the shared static MgrGVSailing
 * state and rebuilds a sprite only when its cached copy differs. Pressing the full-size layer
 * button starts a drag capture. While captured, Update turns the sail by the mouse's angular
 * motion around the panel centre and writes the result back to MgrGVSailing. Releasing the button
 * ends the capture.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//-----------------------------------------------------
//
// 風の向き設定ウィンドウ
//
//-----------------------------------------------------
public class GVWndSailWind : WndBase {

	//-------------------------------------------------------
	// member
	//-------------------------------------------------------
	protected int		ID_SPR_NUM_10	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance takes fresh IDs from MgrWnd when it is constructed, so two panels never share
	/// child IDs.
	/// </summary>
	protected int		ID_SPR_NUM_1	= MgrWnd.GetNewWindowID();
	protected int		ID_SPR_BASE		= MgrWnd.GetNewWindowID();
	protected int		ID_SPR_SAIL		= MgrWnd.GetNewWindowID();
	protected int		ID_WND_BAR		= MgrWnd.GetNewWindowID();
	protected int		ID_BTN_LAYER	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Each entry pairs a cloud sprite with its remaining life, and entries are destroyed once that
	/// life drops below zero.
	/// </summary>
	protected List<S_WIND> m_arWind = new List<S_WIND>();	// 消すエフェクト


	//-----------------------------
	// ドラッグ判定用
	protected bool		m_bCapture = false;		// ドラッグ用のキャプチャー

	/// <summary>
	/// Holds the previous mouse position during a drag, and each frame's rotation step is measured
	/// from it.
	/// </summary>
	protected Vector3	m_vBegin = Vector3.right;

	/// <summary>
	/// Cached copies of MgrGVSailing values, compared every frame so that sprites are rebuilt only
	/// when a value changes.
	/// </summary>
	protected int		m_nPower = 0;			// 帆の高さ
	protected int		m_nPresent = 0;			// 帆の角度
	
	//
	public GVWndSailWind() : base() {

	}

	//
	private void Start() {
	}
	
	//
	private void Update() {
		base.Update();

		//-----------------------------
		// 帆の大きさ
		if (m_nPower != MgrGVSailing.POWER) {
			WndBase	pWnd = MgrWnd.Find(ID_SPR_BASE);

			m_nPower = MgrGVSailing.POWER;

			// ただし金具の関係上、中央からずらしているので、それに加算する
			int	nIcon = (int)E_SYS_ICON.SAILING_SAIL1 + m_nPower;
			// The sail sprite is rebuilt whenever the power changes, so the stored rotation is
			// re-applied to the new sprite here.
			MgrWnd.FindDestroy(ID_SPR_SAIL);
			IWIconSprC	pSpr = new IWIconSprC(ID_SPR_SAIL, nIcon, 0, 0, pWnd);
			WndBase	pSail = MgrWnd.CreateSpr(pSpr);
			pSail.SetRotLocal(0.0f, 0.0f, MgrGVSailing.ROT);
		}

		//-----------------------------
		// ドラッグしていたら
		if (m_bCapture) {
			Vector3	vMousePos = MgrInput.Inst.GetMousePos();
			Vector3	vCenter = GetTopLeftGlobal();
			vCenter.x += CalcWidth() / 2;
			vCenter.y += CalcHeight() / 2;

			// Both vectors point from the panel centre to the mouse. Vector3.Angle gives 0 to 180
			// degrees without a sign, and the sign of the cross product's z picks the direction.
			// For example, with OFFSET_ANGLE 10 and a 5 degree move whose cross z is positive, the
			// result is 10 - 5 = 5.
			Vector3	v1 = m_vBegin - vCenter;
			Vector3	v2 = vMousePos - vCenter;
			v1.Normalize();
			v2.Normalize();
			float	fAngle = Vector3.Angle(v2, v1);
			float	fRot   = (Vector3.Cross(v1, v2).z > 0.0f ? -1.0f : 1.0f);
			float	fRotation = MgrGVSailing.OFFSET_ANGLE + fAngle * fRot;

			// Limits the sail to ±80 degrees, so a computed 85 becomes 80.
			fRotation = Mathf.Clamp(fRotation, -80, 80);
						
			WndBase	pWnd = MgrWnd.Find(ID_SPR_SAIL);
			if (pWnd != null) {
				pWnd.SetRotLocal(0.0f, 0.0f, fRotation);

				//-------------------
				// 値を格納しておく
				MgrGVSailing.SetRotate(fRotation);
				// Making the applied rotation the new baseline and resetting m_vBegin means the
				// next frame adds only new mouse motion.
				MgrGVSailing.OFFSET_ANGLE = pWnd.GetRot().z;

				m_vBegin = vMousePos;
			}
		}

		//-----------------------------
		// 帆の角度
		if (m_nPresent != MgrGVSailing.PRESENT) {
			m_nPresent = MgrGVSailing.PRESENT;
			MakePresentNum();
		}

		//-----------------------------
		// バー
		WndBar	pBar = MgrWnd.Find(ID_WND_BAR) as WndBar;
		if (pBar != null) {
			pBar.SetValue(MgrGVSailing.THURST);
		}

		//-----------------------------
		// 風を作成
		if(UnityEngine.Random.Range(0.0f, 10000.0f) < 200.0f) {
			WndBase	pWnd = MgrWnd.Find(ID_SPR_BASE);
			Vector3 vDir = MgrGVSailing.Inst.WIND_DIR;
			vDir.Normalize();
			// Places the cloud 110 units upwind, adds a random spread of up to 100, and shifts it
			// by 100, half the panel size. With WIND_DIR (1,0,0) and no spread, nX = -110 + 100 =
			// -10 and nY = 100.
			Vector3	vOffset = -110.0f * vDir;
			Vector3 vRand = UnityEngine.Random.onUnitSphere * 100;
			int		nX = (int)(vOffset.x + vRand.x + 100);
			int		nY = (int)(vOffset.z + vRand.z + 100);
			
			// ランダムで２種類作る
			int		nRandom = UnityEngine.Random.Range(0,2);
			int		nIcon = (int)E_SYS_ICON.SAILING_CLOUD1 + nRandom;
			
			var rectbg = new IWIconSpr(nIcon, nX, nY, pWnd);
			WndBase icon = MgrWnd.CreateSpr(rectbg);

			S_WIND rWind = new S_WIND();
			rWind.wndLine	= icon;
			rWind.fLife		= 3.0f;
			m_arWind.Add(rWind);
		}

		// 消える時間なら破棄
		for(int i =m_arWind.Count - 1; i >= 0; i--) {
			if(m_arWind[i].fLife < 0.0f) {
				MgrWnd.FindDestroy(m_arWind[i].wndLine.ID);
				m_arWind.RemoveAt(i);
			}
		}

		// 消える時間計算
		foreach(S_WIND a in m_arWind) {
			a.fLife -= MgrSystem.DeltaTime();

			Vector3 vMove = MgrGVSailing.Inst.WIND_DIR * MgrSystem.DeltaTime() * 60.0f;
			a.wndLine.MoveTo(new Vector2(vMove.x, vMove.z));
		}
	}

	/// <summary>
	/// ヤードの角度のセット
	/// </summary>
	public void SetRotYard() {
		// Reapplies the stored offset, clamped to ±80, without changing OFFSET_ANGLE itself.
		float	fRotation = MgrGVSailing.OFFSET_ANGLE;
		
		fRotation = Mathf.Clamp(fRotation, -80, 80);
		
		WndBase	pWnd = MgrWnd.Find(ID_SPR_SAIL);
		if (pWnd != null) {
			pWnd.SetRotLocal(0.0f, 0.0f, fRotation);

			//-------------------
			// 値を格納しておく
			MgrGVSailing.SetRotate(fRotation);
		}
	}


	// サイズ計算
	public static int CalcWidth() {
		// The fixed size is used both for the drag centre and for the input layer button.
		return 200;
	}
	public static int CalcHeight() {
		return 200;
	}


	//
	public override void OnCreate() {
		//-----------------------------
		// 背景
		IWIconSprC	pSpr = new IWIconSprC(ID_SPR_BASE, 224, 0, 0, this);
		WndBase pBase = MgrWnd.CreateSpr(pSpr);

		//-----------------------------
		// 帆
		IWIconSprC pSpr2 = new IWIconSprC(ID_SPR_SAIL, 225, 0, 0, pBase);
		WndBase pParent = MgrWnd.CreateSpr(pSpr2);

		// その他を見るためにForceAngleさせたくないのでローカルでセット
		pParent.SetRotLocal(0.0f, 0.0f, MgrGVSailing.ROT);

		//-----------------------------
		// 推力
		InfoWndBar pBar = new InfoWndBar(ID_WND_BAR, 10, 175, 115, 20, 0, 0, 10000, pBase);
		MgrWnd.CreateBar(pBar);
		
		// レイヤー
		MgrWnd.CreateBtn(new InfoWndC(ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth(), CalcHeight(), this) {
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
		});
				
		// m_nPresent is still 0 here, so the digits show zeros until Update sees a different
		// PRESENT.
		MakePresentNum();
		
		//-----------------------------
		// コマンド登録
		RegCommand(ID_BTN_LAYER, FUNC_BTN_SAIL);

		base.OnCreate();
	}

	//
	protected void MakePresentNum() {
		//-----------------------------
		// 前回を消す
		WndBase		pBase = MgrWnd.Find(ID_SPR_BASE);
		MgrWnd.FindDestroy(ID_SPR_NUM_10);
		MgrWnd.FindDestroy(ID_SPR_NUM_1);

		//-----------------------------
		int	nPresent10 = m_nPresent / 10;
		// Splits the value into its tens and units digits, so 47 becomes 4 and 7.
		int	nPresent1  = m_nPresent - nPresent10 * 10;
		
		//-----------------------------
		IWIconSpr	pNum10 = new IWIconSpr(ID_SPR_NUM_10, NumToIcon(nPresent10), 167, 171, pBase);
		MgrWnd.CreateSpr(pNum10);
		
		IWIconSpr	pNum1 = new IWIconSpr(ID_SPR_NUM_1, NumToIcon(nPresent1), 179, 171, pBase);
		MgrWnd.CreateSpr(pNum1);
	}


	//
	protected int NumToIcon(int nNum) {
		// Digit 0 maps to SAILING_NUM10 and 1 to 9 map to SAILING_NUM1 upward, so the icon set is ordered
		// 1..9 then 0.
		if (nNum == 0) return (int)E_SYS_ICON.SAILING_NUM10;

		// For example, 3 maps to SAILING_NUM1 + 2.
		return (int)E_SYS_ICON.SAILING_NUM1 + nNum - 1;
	}

	//
	protected void BeginSailCapture() {
		if (m_bCapture) return;

		Vector3	vMousePos = MgrInput.Inst.GetMousePos();
		Vector3	vCenter = GetTopLeftGlobal();
		vCenter.x += CalcWidth() / 2;
		vCenter.y += CalcHeight() / 2;

		// The press position becomes the first reference for Update's angle step.
		m_vBegin = vMousePos;
		m_bCapture = true;
	}
	public void EndSailCapture() {
		if (!m_bCapture) return;
		m_bCapture = false;

		WndBase	pWnd = MgrWnd.Find(ID_SPR_SAIL);
		if(pWnd != null) {
			// Keeps the final rotation so that the next drag continues from it.
			MgrGVSailing.OFFSET_ANGLE = pWnd.GetRot().z;
		}
	}

	//
	protected bool FUNC_BTN_SAIL(int _type, object _param) {
		if (_type == (int)E_COMMAND_TYPE.PRESS) {
			// Ending any running capture first means a new press always takes a fresh reference
			// point.
			EndSailCapture();
			BeginSailCapture();

			return true;
		}
		else if (_type == (int)E_COMMAND_TYPE.RELEASE) {
			EndSailCapture();
			return true;
		}

		// Other command types are not handled here.
		return false;
	}
}

/// <summary>
/// 登場する風エフェクト用
/// </summary>
public class S_WIND {

	//------------
	public WndBase		wndLine;					// 風の線
	/// <summary>
	/// Seconds left before removal, counted down by MgrSystem.DeltaTime.
	/// </summary>
	public float		fLife;						// 寿命
}
