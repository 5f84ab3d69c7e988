/*
 * Runs the army-selection screen, which has a completion button, a countdown drawn as digit
 * sprites and coloured arrows from each ally ship to its targeted enemy. Update drains a float
 * timer every frame. It redraws the digits only when the rounded-up second changes and is within
 * ARMY_SELECT_TIME. Rebuild redraws every arrow from the MgrGVBattle2 ship lists, and
 * UpdateArmySelect only sets the inherited invalidate flag. Pressing the button with command type
 * 0 calls MgrGVBattle2.DecideArmySelect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GVWndBtlArmySelect : WndBase
{
	private const int W_SPR_ITEM = 32;
	private const int H_SPR_ITEM = 32;

	public static float ARMY_SELECT_TIME = 60f;

	/// <summary>
	/// This holds the digit sprite IDs in order: index 0 is the ones digit, 1 the tens and 2 the
	/// hundreds. MakeTime depends on this order.
	/// </summary>
	private List<int> ID_WIN_SELECT_TIME;
	private List<int> ID_SPR_ARROW;
	private int ID_BTN_SELECT_END = MgrWnd.GetNewWindowID();
	private int m_nLeftTime;
	private float m_fLeftTime;
	private bool m_bInvalidateTime;

	/// <summary>
	/// The five ally slots sit on the left at x 20 and the enemy slots on the right at x 608,
	/// spaced 76 px apart vertically. The slot index selects both the position and the line colour.
	/// </summary>
	private ArrayList ALLY_POS = new ArrayList
	{
		new Vector2
		{
			x = 20f,
			y = 16f
		},
		new Vector2
		{
			x = 20f,
			y = 92f
		},
		new Vector2
		{
			x = 20f,
			y = 168f
		},
		new Vector2
		{
			x = 20f,
			y = 244f
		},
		new Vector2
		{
			x = 20f,
			y = 320f
		}
	};
	private ArrayList ENEMY_POS = new ArrayList
	{
		new Vector2
		{
			x = 608f,
			y = 16f
		},
		new Vector2
		{
			x = 608f,
			y = 92f
		},
		new Vector2
		{
			x = 608f,
			y = 168f
		},
		new Vector2
		{
			x = 608f,
			y = 244f
		},
		new Vector2
		{
			x = 608f,
			y = 320f
		}
	};
	private ArrayList LINE_COLOR = new ArrayList
	{
		new Color(0.95686275f, 0f, 0f),
		new Color(0f, 0.92156863f, 0.3019608f),
		new Color(0.92156863f, 1.2666667f, 0f),
		new Color(0f, 0.9411765f, 1f),
		new Color(0.83137256f, 0f, 0.95686275f)
	};

	public GVWndBtlArmySelect()
	{
	}

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
		this.m_fLeftTime -= MgrSystem.DeltaTime();
		// Rounding up means 59.3 s shows as 60. Negative time is shown as 0.
		int nLeftTime = (int)Mathf.Ceil(this.m_fLeftTime);
		if (nLeftTime < 0)
		{
			nLeftTime = 0;
		}
		// The timer starts at 300, but nothing is drawn until the rounded value first reaches
		// ARMY_SELECT_TIME or below.
		if (this.m_nLeftTime != nLeftTime && nLeftTime <= GVWndBtlArmySelect.ARMY_SELECT_TIME)
		{
			this.m_nLeftTime = nLeftTime;
			this.m_bInvalidateTime = true;
		}
		if (this.m_bInvalidateTime)
		{
			// The ones digit's x depends on how many digits there are (56, 40 or 24). So when the
			// count drops, at 99 and at 9, every digit sprite is destroyed and recreated at the
			// new positions.
			if (this.m_nLeftTime == 99 || this.m_nLeftTime == 9)
			{
				foreach (int id in this.ID_WIN_SELECT_TIME)
				{
					MgrWnd.FindDestroy(id);
				}
				this.ID_WIN_SELECT_TIME = new List<int>();
			}
			this.MakeTime(0);
			if (this.m_nLeftTime >= 10)
			{
				this.MakeTime(1);
			}
			if (this.m_nLeftTime >= 100)
			{
				this.MakeTime(2);
			}
			this.m_bInvalidateTime = false;
		}
	}

	public override void OnCreate()
	{
		this.ID_WIN_SELECT_TIME = new List<int>();
		this.ID_SPR_ARROW = new List<int>();
		this.m_fLeftTime = 300f;
		this.m_nLeftTime = (int)this.m_fLeftTime;
		this.m_bInvalidateTime = false;
		this.ShowArmySelect();
		base.RegCommand(this.ID_BTN_SELECT_END, new WndBase.CmdTable(this.FUNC_BTN_SELECT_END));
		base.OnCreate();
	}

	public override void Rebuild()
	{
		this.MakeSelectArrow();
		base.Rebuild();
	}

	public static int CalcWidth()
	{
		return 600;
	}

	public static int CalcHeight()
	{
		return 480;
	}

	public void UpdateArmySelect()
	{
		this.m_bInvalidate = true;
	}

	protected void ShowArmySelect()
	{
		int x = 256;
		int y = 420;
		int w_size = 136;
		int h_size = 53;
		InfoWnd iparam = new InfoWnd(this.ID_BTN_SELECT_END, x, y, 0, 0, this);
		GVWPComBtn gVWPComBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_COMPLETE_BUTTON), MgrSystem.FS_W16);
		gVWPComBtn.SetSize(w_size, h_size);
		iparam.PARAM = gVWPComBtn;
		GVWndComBtn.CreateFunc(iparam);
	}

	/// <summary>
	/// Digit d maps to sprite 17 + d, and zero maps to 27. For 47, index 0 gives 24 and index 1
	/// gives 21. An existing sprite at the index is re-skinned; otherwise a new ID is appended,
	/// which lands at nIndex only because calls come in order 0, 1, 2.
	/// </summary>
	protected void MakeTime(int nIndex)
	{
		int sprite_id = 17;
		switch (nIndex)
		{
		case 0:
			if (this.m_nLeftTime % 10 == 0)
			{
				sprite_id = 27;
			}
			else
			{
				sprite_id += this.m_nLeftTime % 10;
			}
			break;
		case 1:
			if (this.m_nLeftTime % 100 / 10 == 0)
			{
				sprite_id = 27;
			}
			else
			{
				sprite_id += this.m_nLeftTime % 100 / 10;
			}
			break;
		case 2:
			if (this.m_nLeftTime / 100 == 0)
			{
				sprite_id = 27;
			}
			else
			{
				sprite_id += this.m_nLeftTime / 100;
			}
			break;
		}
		WndSprite wndSprite = null;
		if (nIndex < this.ID_WIN_SELECT_TIME.Count)
		{
			wndSprite = (MgrWnd.Find(this.ID_WIN_SELECT_TIME[nIndex]) as WndSprite);
		}
		if (wndSprite == null)
		{
			int nOnesX = 56;
			if (this.m_nLeftTime < 10)
			{
				nOnesX = 24;
			}
			else if (this.m_nLeftTime < 100)
			{
				nOnesX = 40;
			}
			this.ID_WIN_SELECT_TIME.Add(MgrWnd.GetNewWindowID());
			// Each higher digit sits 32 px left of the one before it. For 47 the ones digit goes
			// at x 40 and the tens digit at x 8.
			IWIconSprC iparam = new IWIconSprC(this.ID_WIN_SELECT_TIME[nIndex], sprite_id, nOnesX - 32 * nIndex, 160, this);
			MgrWnd.CreateSpr(iparam);
		}
		else
		{
			wndSprite.ChangeSprite(MgrGVAtlas.AtlasIcon(sprite_id), MgrGVAtlas.PathIcon(sprite_id));
		}
	}

	protected void MakeSelectArrow()
	{
		int nAllySlot = 0;
		int nSpr = 327;
		// Arrows from the last draw are destroyed first, so each rebuild starts from an empty
		// list.
		if (this.ID_SPR_ARROW != null)
		{
			foreach (int id in this.ID_SPR_ARROW)
			{
				MgrWnd.FindDestroy(id);
			}
			this.ID_SPR_ARROW.Clear();
		}
		foreach (S_BTL_SHIP s_BTL_SHIP in MgrGVBattle2.LIST_ALLY)
		{
			// Empty or untargeted ally slots still advance the slot index, so each ship keeps the
			// position and colour of its list index.
			if (s_BTL_SHIP == null || s_BTL_SHIP.TARGET_MANAGE_ID == 0)
			{
				nAllySlot++;
			}
			else
			{
				int nEnemySlot = 0;
				Color color = (Color)this.LINE_COLOR[nAllySlot];
				Vector2 vAllyPos = (Vector2)this.ALLY_POS[nAllySlot++];
				using (List<S_BTL_SHIP>.Enumerator enumerator = MgrGVBattle2.LIST_ENEMY.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						if (enumerator.Current.MANAGE_ID == s_BTL_SHIP.TARGET_MANAGE_ID)
						{
							break;
						}
						// If the target's MANAGE_ID is not found, nEnemySlot ends at the enemy count and
						// is used as the slot index.
						nEnemySlot++;
					}
				}
				Vector2 vEnemyPos = (Vector2)this.ENEMY_POS[nEnemySlot];
				int nArrowID = MgrWnd.GetNewWindowID();
				// The arrow is centred on the segment's midpoint, sized to its length and rotated
				// by asin(dy/length) in degrees. For ally (20,92) and enemy (608,16), the length
				// is sqrt(588² + 76²) ≈ 592.9, truncated to 592. The midpoint is (314,54) and the
				// angle is about 7.4°.
				int nLength = (int)Mathf.Sqrt((vAllyPos.x - vEnemyPos.x) * (vAllyPos.x - vEnemyPos.x) + (vAllyPos.y - vEnemyPos.y) * (vAllyPos.y - vEnemyPos.y));
				int y = 5;
				this.ID_SPR_ARROW.Add(nArrowID);
				IWIconSpr iparam = new IWIconSpr(nArrowID, nSpr, (int)(vEnemyPos.x + vAllyPos.x) / 2, (int)(vEnemyPos.y + vAllyPos.y) / 2, this);
				WndSprite wndSprite = MgrWnd.CreateSpr(iparam);
				wndSprite.SetColor(color, true);
				wndSprite.SetRotLocal(0f, 0f, Mathf.Asin((vAllyPos.y - vEnemyPos.y) / nLength) * 180f / 3.1415927f);
				wndSprite.Resize(new Vector2(nLength, y), E_RESIZE_MODE.CENTER);
			}
		}
	}

	protected bool FUNC_BTN_SELECT_END(int _type, object _param)
	{
		// Only command type 0 confirms the selection. Any other type returns false without calling
		// DecideArmySelect.
		if (_type != 0)
		{
			return false;
		}
		MgrGVBattle2.DecideArmySelect();
		return true;
	}
}
