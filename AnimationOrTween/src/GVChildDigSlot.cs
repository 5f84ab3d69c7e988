/*
 * Represents one cell of the dig grid as a clickable block. OnCreate turns the linear MAP_ID into
 * a row and column by walking the row widths in MgrGVDig.Inst.BLOCK_MAP, then places the block and
 * two hidden hint sprites. Digging records the dig type, and a later UpdateIconStill call rebuilds
 * the block button with the matching image. Clicks forward MAP_ID to the parent while digging is
 * enabled. HintStart fades the hint or trap sprite in and out, re-arming itself through
 * FUNC_CALLBACK until m_fAnimTime is reached; HintStop cancels that.
 */
using UnityEngine;
using System;
using Ionic.Zlib;

public class GVChildDigSlot : ChildBase
{
	/// <summary>
	/// The row width that needs no horizontal shift; GetX shifts wider or narrower rows so they
	/// stay centered.
	/// </summary>
	private const int DIG_MAP_BASE_COLS = 6;

	/// <summary>
	/// Left x of column 0 in a 6-wide row: 582 - 64 = 518.
	/// </summary>
	private const int DEF_OFFSET_X = 582 - 64;
	private const int DEF_OFFSET_Y = 103;

	public enum E_SLOT_STATE
	{
		NONE,
		CRACK,
		BROKEN,
		OPEN
	}

	public enum E_HINT
	{
		NONE,
		HINT,
		TRAP,
	}
	
	#region 変数
	private E_DIG_TYPE m_eDigType;
	/// <summary>
	/// 0 or 1, chosen once in OnCreate; it picks between the two block image variants for the NONE
	/// and CRACK states.
	/// </summary>
	private byte m_nBlockType;

	private Vector2 m_vPos = Vector2.zero;
	/// <summary>
	/// Pulse limit compared against the running count in FUNC_CALLBACK; HintStart overwrites it.
	/// </summary>
	private float m_fAnimTime = 3.0f;

	/// <summary>
	/// When false, clicks are swallowed instead of forwarded.
	/// </summary>
	private bool m_bEnable = true;
	#endregion

	#region ボタンID
	//スロットボタン
	private int ID_BTN_SLOT = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Despite the BTN prefix, these IDs belong to plain sprites that HintCall and HintStop look
	/// up.
	/// </summary>
	private int ID_BTN_HINT = MgrWnd.GetNewWindowID();
	private int ID_BTN_TRAP = MgrWnd.GetNewWindowID();
	#endregion

	public GVChildDigSlot()
	{
	}

	// Use this for initialization
	void Start()
	{
		base.Start();
	}

	// Update is called once per frame
	void Update()
	{
		base.Update();
	}

	//-------------------------------------------------------------------------
	// 生成イベント
	// ※オーバーライド用
	//-------------------------------------------------------------------------
	public override void OnCreate()
	{
		GVCPDigSlot p = GetParam<GVCPDigSlot>();

		// 横方向にランダムで偏らせる
		m_nBlockType = (byte)UnityEngine.Random.Range(0, 2);

		int nMapID = p.MAP_ID;
		int cntRow = 0;
		// Subtracts each row's width until MAP_ID fits. With BLOCK_MAP starting {6, 7}, MAP_ID 8
		// leaves 2 after row 0 and lands at column 2 of row 1. If no row fits within MAX_MAP_COLS
		// rows, no button is made and m_vPos stays zero.
		for (int i = 0; i < S_FIX_RUIN_MAP.MAX_MAP_COLS; i++)
		{
			if (MgrGVDig.Inst.BLOCK_MAP[cntRow] > nMapID)
			{
				// 初期位置を決める。
				m_vPos = new Vector2(GetX(nMapID, cntRow), GetY(cntRow));

				// スロットボタン作ると連動で中にあるアイコンもつ生成される
				UpdateIconStill(E_SLOT_STATE.NONE);

				// コマンドテーブルに登録
				RegCommand(ID_BTN_SLOT, FUNC_BTN_SLOT);

				// Both hint sprites sit 8 pixels up and left of the block and start fully
				// transparent until HintCall fades them.
				WndBase Spr = MgrWnd.CreateSpr(new IWIconSpr(ID_BTN_HINT, 167, (int)m_vPos.x - 8, (int)m_vPos.y -8, this));
				Spr.SetAlpha(0.0f);

				WndBase Spr2 = MgrWnd.CreateSpr(new IWIconSpr(ID_BTN_TRAP, 166, (int)m_vPos.x - 8, (int)m_vPos.y - 8, this));
				Spr2.SetAlpha(0.0f);
				break;
			}
			else
			{
				nMapID -= MgrGVDig.Inst.BLOCK_MAP[cntRow];
				cntRow++;
			}
		}


		// The marker is added only to the start slot, and only during an event dig.
		if (MgrGVDig.IsEvent() && p.MAP_ID == MgrGVDig.START_INDEX)
		{
			MgrWnd.CreateSpr(new IWIconSpr(322, (int)m_vPos.x - 8, (int)m_vPos.y - 4, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
		}

		base.OnCreate();
	}

	//-------------------------------------------------------------------------
	// サイズ計算
	//-------------------------------------------------------------------------
	public static int CalcWidth()
	{
		return 60;
	}
	public static int CalcHeight()
	{
		return CalcWidth();
	}

	//-------------------------------------------------------------------------
	// 掘る
	//-------------------------------------------------------------------------
	public void SetEnableDig(bool bEnable)
	{
		m_bEnable = bEnable;
	}

	//-------------------------------------------------------------------------
	// 掘る
	//-------------------------------------------------------------------------
	public Vector2 Digging(E_DIG_TYPE _type)
	{
		// Only records the type without redrawing; the BROKEN and OPEN images use it at the next
		// UpdateIconStill call. Returns the slot's position to the caller.
		m_eDigType = _type;
		
		return m_vPos;
	}

	//-------------------------------------------------------------------------
	// 静止画像更新
	//-------------------------------------------------------------------------
	public void UpdateIconStill(E_SLOT_STATE _state)
	{
		// The old button with this ID is destroyed first, so each call leaves exactly one slot
		// button.
		MgrWnd.FindDestroy(ID_BTN_SLOT);

		// 159 remains the image when BROKEN or OPEN meet a dig type that the inner switches do not
		// list.
		int stillNo = 159;
		switch (_state)
		{
			case E_SLOT_STATE.NONE:
				stillNo = 155;
				if(m_nBlockType != 0)
				{
					stillNo = 157;
				}
				break;

			case E_SLOT_STATE.CRACK:
				stillNo = 156;
				if(m_nBlockType != 0)
				{
					stillNo = 158;
				}
				break;

			case E_SLOT_STATE.BROKEN:
				switch (m_eDigType)
				{
					case E_DIG_TYPE.TRAP:	stillNo = 163;	break;
					case E_DIG_TYPE.BATTLE:	stillNo = 164;	break;
					case E_DIG_TYPE.ITEM:	stillNo = 160;	break;
					default: break;
				}
				break;

			case E_SLOT_STATE.OPEN:
				switch (m_eDigType)
				{
					case E_DIG_TYPE.TRAP:	stillNo = 163;	break;
					case E_DIG_TYPE.BATTLE:	stillNo = 164;	break;
					case E_DIG_TYPE.ITEM:	stillNo = 161;	break;
					default: break;
				}
				break;
		}

		InfoWndLblBtn p = new InfoWndLblBtn(ID_BTN_SLOT, string.Empty, DefsCol.UI, MgrGVAtlas.AtlasIcon(stillNo), MgrGVAtlas.PathIcon(stillNo), (int)m_vPos.x, (int)m_vPos.y, CalcWidth(), CalcHeight(), this, MgrGVAtlas.AtlasIcon(stillNo), MgrGVAtlas.PathIcon(stillNo));

		// スロットボタン作ると連動で中にあるアイコンもつ生成される
		WndLblBtn wndChk = MgrWnd.CreateLblBtn(p);

		// Only the untouched NONE state stays clickable; every other state disables the rebuilt
		// button.
		if (_state != E_SLOT_STATE.NONE)
		{
			wndChk.SetEnable(false, false);
		}
	}

	//-------------------------------------------------------------------------
	// Hintストップ
	//-------------------------------------------------------------------------
	public void HintStop()
	{
		WndBase wnd = MgrWnd.Find(ID_BTN_HINT);
		if (wnd != null)
		{
			wnd.ClearTweenAlpha();
			wnd.SetAlpha(0f);
		}

		WndBase wnd2 = MgrWnd.Find(ID_BTN_TRAP);
		if (wnd2 != null)
		{
			wnd2.ClearTweenAlpha();
			wnd2.SetAlpha(0f);
		}
	}

	//-------------------------------------------------------------------------
	// ヒントスタート
	//-------------------------------------------------------------------------
	public void HintStart(E_HINT main, E_HINT sub, float fAnimTime = 3.0f)
	{
		// The main hint gets the full-alpha tween and the sub hint a weaker one; both keep
		// repeating through FUNC_CALLBACK under the same limit.
		m_fAnimTime = fAnimTime;

		if (main != E_HINT.NONE)
		{
			HintCall(main, true);
		}

		if (sub != E_HINT.NONE)
		{
			HintCall(sub, false);
		}
	}

	protected void MakeDebugPlay(int nMapID)
	{
	}

	protected int GetX(int _cols, int _rows)
	{
		int slot_offset_x = 0;
		// A row of 8 gives block_skip 2 and a shift of 60 * 2 / 2 = 60, so column 0 starts at 458.
		// A row of 4 shifts by -60, starting at 578. Each column then adds 60.
		int block_skip = MgrGVDig.Inst.BLOCK_MAP[_rows] - DIG_MAP_BASE_COLS;

		int offset_x = (CalcWidth() + slot_offset_x) * block_skip / 2;

		return (DEF_OFFSET_X - offset_x) + (CalcWidth() + slot_offset_x) * _cols;
	}

	protected int GetY(int _rows)
	{
		// 縦方向調整
		return DEF_OFFSET_Y + (CalcHeight() * _rows);
	}

	//-------------------------------------------------------------------------
	// スロットボタンイベント
	//-------------------------------------------------------------------------
	protected bool FUNC_BTN_SLOT(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Returning true while disabled still marks the click as handled.
			if (m_bEnable == false)
			{
				return true;
			}

			GVCPDigSlot p = GetParam<GVCPDigSlot>();

			// マップ番号送り
			PostCommand(ID, (int)E_COMMAND_TYPE.COMMAND, p.MAP_ID);
			return true;
		}
		return false;
	}

	private void HintCall(E_HINT eHint,  bool bMain)
	{
		int nId = ID_BTN_HINT;

		// TRAP uses the trap sprite; HINT uses the hint sprite.
		if (eHint == E_HINT.TRAP)
		{
			nId = ID_BTN_TRAP;
		}

		WndBase wnd = MgrWnd.Find(nId);
		if (wnd != null)
		{
			if (bMain)
			{
				wnd.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, 1.0f, 1.0f, FUNC_CALLBACK, 1.0f);
			}
			else
			{
				wnd.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, 0.0f, 0.5f, FUNC_CALLBACK, 0.5f);
			}
		}
	}

	private void FUNC_CALLBACK(WndBase wndTarget, float fParam)
	{
		// Adds 1 per finished cycle and starts another pulse while the count is below m_fAnimTime,
		// passing the new count to the next tween. From 1.0 with the default 3.0, it restarts at
		// 2.0 and stops at 3.0, hiding the sprite.
		float nSpan = fParam + 1.0f;

		if (nSpan < m_fAnimTime)
		{
			wndTarget.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, 1.0f, 1.0f, FUNC_CALLBACK, nSpan);
		}
		else
		{
			wndTarget.ClearTweenAlpha();
			wndTarget.SetAlpha(0.0f);
		}
	}
}
