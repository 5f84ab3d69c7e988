/*
 * Builds and animates the banner that announces a skill during battle: one face, officer name,
 * coloured skill-name bar and effect text per window. Static factories resolve who used the skill,
 * either from the player's cards or rental captains for allies, or from fixed NPC and officer data
 * for enemies. Each factory destroys any window already holding its ID (40 for allies, 41 for
 * enemies, or a caller-given ID for raids) and creates a new one just outside its screen edge.
 * OnCreate then picks the full or compact layout from the parameter mode. TweenVisible slides the
 * window in, and Update slides it back out after MAX_TIME seconds.
 */
using UnityEngine;

/// <summary>
/// スキル表示ウィンドウ
/// </summary>
public class GVWndBtlSkill : WndBase
{
	private const int W_MARGIN = 155;
	/// <summary>
	/// True between a slide-in and the matching slide-out; TweenVisible checks it so repeated show
	/// or hide calls start no second tween.
	/// </summary>
	private bool m_bShow;
	/// <summary>
	/// Seconds since the last slide-in; reset only when the window changes from hidden to shown.
	/// </summary>
	private float m_fPastTime;
	/// <summary>
	/// Public so callers can lengthen or shorten the display; the default hides the banner once
	/// more than 2.3 seconds have passed since it appeared.
	/// </summary>
	public float MAX_TIME = 2.3f;
	
	private void Start()
	{
		base.Start();
	}
	
	private void Update()
	{
		// Time builds up only while shown. The hide call sets m_bShow to false, so the slide-out
		// starts once, not every frame after the limit.
		base.Update();
		if (this.m_bShow) {
			this.m_fPastTime += MgrSystem.DeltaTime();
			if (this.m_fPastTime > this.MAX_TIME) {
				this.TweenVisible(false);
			}
		}
	}
	
	public override void OnCreate()
	{
		// SMALL and SMALL_ONLY get the compact layout. COMMON, COMMON_NO_TEXT and any other mode
		// get the full layout.
		GVWPBtlSkill gVWPBtlSkill = base.GetParam<GVWPBtlSkill>();
		if (gVWPBtlSkill.MODE == GVWPBtlSkill.E_MODE.SMALL || gVWPBtlSkill.MODE == GVWPBtlSkill.E_MODE.SMALL_ONLY) {
			this.MakePartsSmall();
		} else {
			this.MakeParts();
		}
		base.OnCreate();
	}
	
	/// <summary>
	/// Slides the window horizontally by its width plus two margins. Full size: 381 + 2*155 = 691
	/// px. Only MODE SMALL uses 317 + 2*125 = 567 px; SMALL_ONLY keeps the full-size numbers. Calls
	/// that would not change m_bShow do nothing.
	/// </summary>
	public void TweenVisible(bool bShow)
	{
		GVWPBtlSkill gVWPBtlSkill = base.GetParam<GVWPBtlSkill>();
		int nWidth = GVWndBtlSkill.CalcWidth();
		int nMargin = 155;
		if (gVWPBtlSkill.MODE == GVWPBtlSkill.E_MODE.SMALL) {
			nWidth = GVWndBtlSkill.CalcWidthSmall();
			nMargin = 125;
		}
		// Window 41 starts past the right edge, so showing moves it left (negative x) and hiding
		// moves it right. Every other ID, including 40 and raid IDs, starts past the left edge, so
		// the directions are reversed.
		switch (this.ID) {
		case 41:
			if (!this.m_bShow && bShow) {
				this.m_fPastTime = 0f;
				Vector2 to = new Vector2(-(float)nWidth - nMargin * 2, 0f);
				base.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, to, 0.5f);
				this.m_bShow = true;
			} else if (this.m_bShow && !bShow) {
				Vector2 to = new Vector2(nWidth + nMargin * 2, 0f);
				base.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, to, 0.5f);
				this.m_bShow = false;
			}
			break;
		default:
			if (!this.m_bShow && bShow) {
				this.m_fPastTime = 0f;
				Vector2 to = new Vector2(nWidth + nMargin * 2, 0f);
				base.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, to, 0.5f);
				this.m_bShow = true;
			} else if (this.m_bShow && !bShow) {
				Vector2 to = new Vector2(-(float)nWidth - nMargin * 2, 0f);
				base.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, to, 0.5f);
				this.m_bShow = false;
			}
			break;
		}
	}
	
	/// <summary>
	/// Fixed pixel sizes of the full banner; the factories use them both to size the window and to
	/// work out the off-screen start x.
	/// </summary>
	public static int CalcWidth()
	{
		return 381;
	}
	
	public static int CalcHeight()
	{
		return 110;
	}
	
	/// <summary>
	/// Fixed pixel sizes of the compact banner, used by the Small factories and by TweenVisible
	/// when MODE is SMALL.
	/// </summary>
	public static int CalcWidthSmall()
	{
		return 317;
	}
	
	public static int CalcHeightSmall()
	{
		return 138;
	}
	
	/// <summary>
	/// Returns null if the ship is not an ally, if eKind is not one of the three handled kinds, or
	/// if no card is found. The card is the rental captain for the skill kind when the ship is a
	/// rental, otherwise the player's card looked up by the matching officer UID.
	/// </summary>
	public static GVWndBtlSkill CreateAlly(S_BTL_SHIP rShip, S_INFO_SKILL rSkill, E_SKILL_KIND eKind)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ALLY) {
			return null;
		}
		S_INFO_CARD card = null;
		if (rShip.IsRENTAL) {
			switch (eKind) {
			case E_SKILL_KIND.EXPLORE:
				card = MgrGVPlayer.RENTAL.GetAdvCap();
				break;
			case E_SKILL_KIND.BATTLE:
				card = MgrGVPlayer.RENTAL.GetBtlCap();
				break;
			case E_SKILL_KIND.TRADE:
				card = MgrGVPlayer.RENTAL.GetTradeCap();
				break;
			}
		} else {
			switch (eKind) {
			case E_SKILL_KIND.EXPLORE:
				card = MgrGVPlayer.CARD_LIST.Find(rShip.ADV_OFFICER.UID);
				break;
			case E_SKILL_KIND.BATTLE:
				card = MgrGVPlayer.CARD_LIST.Find(rShip.OFFICER_UID);
				break;
			case E_SKILL_KIND.TRADE:
				card = MgrGVPlayer.CARD_LIST.Find(rShip.TRD_OFFICER.UID);
				break;
			}
		}
		if (card == null) {
			return null;
		}
		// Puts the window's right edge 155 px left of x = 0: -381 - 155 = -536.
		int x = -GVWndBtlSkill.CalcWidth() - 155;
		int y = 390;
		int width = GVWndBtlSkill.CalcWidth();
		int height = GVWndBtlSkill.CalcHeight();
		// Removes any earlier ally banner first, so at most one window 40 exists.
		MgrWnd.FindDestroy(40);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(40, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill(card, rSkill), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Stacks several ally banners for raid battles, using a caller-chosen window ID. Only the
	/// battle captain is looked up, and the result is null when the side or the card does not
	/// match.
	/// </summary>
	public static GVWndBtlSkill CreateAllyRaidBtl(int nWindowID, int nIndex, S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ALLY) {
			return null;
		}
		S_INFO_CARD sInfo_CARD = null;
		if (rShip.IsRENTAL) {
			sInfo_CARD = MgrGVPlayer.RENTAL.GetBtlCap();
		} else {
			sInfo_CARD = MgrGVPlayer.CARD_LIST.Find(rShip.OFFICER_UID);
		}
		if (sInfo_CARD == null) {
			return null;
		}
		GVWPBtlSkill.E_MODE mode = GVWPBtlSkill.E_MODE.COMMON_NO_TEXT;
		// Only the first banner in the stack (nIndex 0) gets the header graphic; the others use
		// COMMON_NO_TEXT.
		if (nIndex == 0) {
			mode = GVWPBtlSkill.E_MODE.COMMON;
		}
		int x = -GVWndBtlSkill.CalcWidth() - 155;
		// Each row is 8 px less than the banner height, so banners overlap slightly: index 0 at y
		// 70, 1 at 172, 2 at 274.
		int y = 70 + nIndex * (GVWndBtlSkill.CalcHeight() - 8);
		int width = GVWndBtlSkill.CalcWidth();
		int height = GVWndBtlSkill.CalcHeight();
		MgrWnd.FindDestroy(nWindowID);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(nWindowID, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill(sInfo_CARD, rSkill, mode), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// For an NPC ship, the NPC officer is found by NPC_ID and the NPC by that officer's CARD_ID.
	/// The image comes from the officer and the name from the NPC. For a player ship, the card for
	/// eKind leads to the officer's full name, and the image is the ship's own IMAGE_ID. Any failed
	/// lookup returns null.
	/// </summary>
	public static GVWndBtlSkill CreateEnemy(S_BTL_SHIP rShip, S_INFO_SKILL rSkill, E_SKILL_KIND eKind)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ENEMY) {
			return null;
		}
		long nImageId = 0L;
		string strName = string.Empty;
		if (rShip.IsNPC) {
			S_FIX_NPC_OFFICER s_FIX_NPC_OFFICER = MgrGVFix.FindDataNPCOfficer(rShip.NPC_ID);
			if (s_FIX_NPC_OFFICER == null) {
				return null;
			}
			S_FIX_NPC s_FIX_NPC = MgrGVFix.FindDataNPC(s_FIX_NPC_OFFICER.CARD_ID);
			if (s_FIX_NPC == null) {
				return null;
			}
			nImageId = s_FIX_NPC_OFFICER.IMAGE_ID;
			strName = s_FIX_NPC.NAME;
		} else {
			S_FIX_CARD s_FIX_CARD = null;
			switch (eKind) {
			case E_SKILL_KIND.EXPLORE:
				s_FIX_CARD = MgrGVFix.FindDataCard(rShip.ADV_OFFICER.CARD_ID);
				break;
			case E_SKILL_KIND.BATTLE:
				s_FIX_CARD = MgrGVFix.FindDataCard(rShip.CARD_ID);
				break;
			case E_SKILL_KIND.TRADE:
				s_FIX_CARD = MgrGVFix.FindDataCard(rShip.TRD_OFFICER.CARD_ID);
				break;
			}
			if (s_FIX_CARD == null) {
				return null;
			}
			S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
			if (s_FIX_OFFICER == null) {
				return null;
			}
			nImageId = rShip.IMAGE_ID;
			strName = s_FIX_OFFICER.NAME_FULL;
		}
		// Unlike the ally factories, the enemy x is a fixed value on the right side of the screen.
		int x = 1115;
		int y = 390;
		int width = GVWndBtlSkill.CalcWidth();
		int height = GVWndBtlSkill.CalcHeight();
		MgrWnd.FindDestroy(41);
		// The long image ID is cast to int to fit the parameter constructor.
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(41, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill((int)nImageId, strName, rSkill), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Same card resolution as CreateAlly. The window sits 77 px further left (-381 - 155 - 77 =
	/// -613) and lower (y 476), a different spot from the single-banner placement.
	/// </summary>
	public static GVWndBtlSkill CreateConcurrentAlly(S_BTL_SHIP rShip, S_INFO_SKILL rSkill, E_SKILL_KIND eKind)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ALLY) {
			return null;
		}
		S_INFO_CARD card = null;
		if (rShip.IsRENTAL) {
			switch (eKind) {
			case E_SKILL_KIND.EXPLORE:
				card = MgrGVPlayer.RENTAL.GetAdvCap();
				break;
			case E_SKILL_KIND.BATTLE:
				card = MgrGVPlayer.RENTAL.GetBtlCap();
				break;
			case E_SKILL_KIND.TRADE:
				card = MgrGVPlayer.RENTAL.GetTradeCap();
				break;
			}
		} else {
			switch (eKind) {
			case E_SKILL_KIND.EXPLORE:
				card = MgrGVPlayer.CARD_LIST.Find(rShip.ADV_OFFICER.UID);
				break;
			case E_SKILL_KIND.BATTLE:
				card = MgrGVPlayer.CARD_LIST.Find(rShip.OFFICER_UID);
				break;
			case E_SKILL_KIND.TRADE:
				card = MgrGVPlayer.CARD_LIST.Find(rShip.TRD_OFFICER.UID);
				break;
			}
		}
		if (card == null) {
			return null;
		}
		int x = -GVWndBtlSkill.CalcWidth() - 155 - 77;
		int y = 476;
		int width = GVWndBtlSkill.CalcWidth();
		int height = GVWndBtlSkill.CalcHeight();
		MgrWnd.FindDestroy(40);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(40, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill(card, rSkill), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Same placement as CreateConcurrentAlly, but always uses the exploration captain: the rental
	/// one, or the card found by ADV_OFFICER.UID.
	/// </summary>
	public static GVWndBtlSkill CreateConcurrentAllyAdv(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ALLY) {
			return null;
		}
		S_INFO_CARD sInfo_CARD = null;
		if (rShip.IsRENTAL) {
			sInfo_CARD = MgrGVPlayer.RENTAL.GetAdvCap();
		} else {
			sInfo_CARD = MgrGVPlayer.CARD_LIST.Find(rShip.ADV_OFFICER.UID);
		}
		if (sInfo_CARD == null) {
			return null;
		}
		int x = -GVWndBtlSkill.CalcWidth() - 155 - 77;
		int y = 476;
		int width = GVWndBtlSkill.CalcWidth();
		int height = GVWndBtlSkill.CalcHeight();
		MgrWnd.FindDestroy(40);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(40, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill(sInfo_CARD, rSkill), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Compact version of CreateConcurrentAllyAdv: x = -317 - 155 - 77 = -549, y 336, with a 317 by
	/// 138 size and MODE SMALL.
	/// </summary>
	public static GVWndBtlSkill CreateConcurrentAllyAdvSmall(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ALLY) {
			return null;
		}
		S_INFO_CARD sInfo_CARD = null;
		if (rShip.IsRENTAL) {
			sInfo_CARD = MgrGVPlayer.RENTAL.GetAdvCap();
		} else {
			sInfo_CARD = MgrGVPlayer.CARD_LIST.Find(rShip.ADV_OFFICER.UID);
		}
		if (sInfo_CARD == null) {
			return null;
		}
		int x = -GVWndBtlSkill.CalcWidthSmall() - 155 - 77;
		int width = GVWndBtlSkill.CalcWidthSmall();
		int y = 336;
		int height = GVWndBtlSkill.CalcHeightSmall();
		MgrWnd.FindDestroy(40);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(40, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill(sInfo_CARD, rSkill, GVWPBtlSkill.E_MODE.SMALL), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Enemy lookup as in CreateEnemy, except the player branch always uses the ship's CARD_ID and
	/// takes the image from the card rather than the ship. Produces a compact window 41 at (1192,
	/// 336).
	/// </summary>
	public static GVWndBtlSkill CreateConcurrentEnemySmall(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ENEMY) {
			return null;
		}
		long nImageId = 0L;
		string strName = string.Empty;
		if (rShip.IsNPC) {
			S_FIX_NPC_OFFICER s_FIX_NPC_OFFICER = MgrGVFix.FindDataNPCOfficer(rShip.NPC_ID);
			if (s_FIX_NPC_OFFICER == null) {
				return null;
			}
			S_FIX_NPC s_FIX_NPC = MgrGVFix.FindDataNPC(s_FIX_NPC_OFFICER.CARD_ID);
			if (s_FIX_NPC == null) {
				return null;
			}
			nImageId = s_FIX_NPC_OFFICER.IMAGE_ID;
			strName = s_FIX_NPC.NAME;
		} else {
			S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(rShip.CARD_ID);
			if (s_FIX_CARD == null) {
				return null;
			}
			S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
			if (s_FIX_OFFICER == null) {
				return null;
			}
			nImageId = s_FIX_CARD.IMAGE_ID;
			strName = s_FIX_OFFICER.NAME_FULL;
		}
		int x = 1192;
		int y = 336;
		int width = GVWndBtlSkill.CalcWidthSmall();
		int height = GVWndBtlSkill.CalcHeightSmall();
		MgrWnd.FindDestroy(41);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(41, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill((int)nImageId, strName, rSkill, GVWPBtlSkill.E_MODE.SMALL), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Full-size version of CreateConcurrentEnemySmall, with the same lookups, placed at (1192,
	/// 476).
	/// </summary>
	public static GVWndBtlSkill CreateConcurrentEnemy(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ENEMY) {
			return null;
		}
		long nImageId = 0L;
		string strName = string.Empty;
		if (rShip.IsNPC) {
			S_FIX_NPC_OFFICER s_FIX_NPC_OFFICER = MgrGVFix.FindDataNPCOfficer(rShip.NPC_ID);
			if (s_FIX_NPC_OFFICER == null) {
				return null;
			}
			S_FIX_NPC s_FIX_NPC = MgrGVFix.FindDataNPC(s_FIX_NPC_OFFICER.CARD_ID);
			if (s_FIX_NPC == null) {
				return null;
			}
			nImageId = s_FIX_NPC_OFFICER.IMAGE_ID;
			strName = s_FIX_NPC.NAME;
		} else {
			S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(rShip.CARD_ID);
			if (s_FIX_CARD == null) {
				return null;
			}
			S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
			if (s_FIX_OFFICER == null) {
				return null;
			}
			nImageId = s_FIX_CARD.IMAGE_ID;
			strName = s_FIX_OFFICER.NAME_FULL;
		}
		int x = 1192;
		int y = 476;
		int width = GVWndBtlSkill.CalcWidth();
		int height = GVWndBtlSkill.CalcHeight();
		MgrWnd.FindDestroy(41);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(41, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill((int)nImageId, strName, rSkill), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Like CreateConcurrentEnemy, but a player ship's card comes from ADV_OFFICER.CARD_ID.
	/// </summary>
	public static GVWndBtlSkill CreateConcurrentEnemyAdv(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ENEMY) {
			return null;
		}
		long nImageId = 0L;
		string strName = string.Empty;
		if (rShip.IsNPC) {
			S_FIX_NPC_OFFICER s_FIX_NPC_OFFICER = MgrGVFix.FindDataNPCOfficer(rShip.NPC_ID);
			if (s_FIX_NPC_OFFICER == null) {
				return null;
			}
			S_FIX_NPC s_FIX_NPC = MgrGVFix.FindDataNPC(s_FIX_NPC_OFFICER.CARD_ID);
			if (s_FIX_NPC == null) {
				return null;
			}
			nImageId = s_FIX_NPC_OFFICER.IMAGE_ID;
			strName = s_FIX_NPC.NAME;
		} else {
			S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(rShip.ADV_OFFICER.CARD_ID);
			if (s_FIX_CARD == null) {
				return null;
			}
			S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
			if (s_FIX_OFFICER == null) {
				return null;
			}
			nImageId = s_FIX_CARD.IMAGE_ID;
			strName = s_FIX_OFFICER.NAME_FULL;
		}
		int x = 1192;
		int y = 476;
		int width = GVWndBtlSkill.CalcWidth();
		int height = GVWndBtlSkill.CalcHeight();
		MgrWnd.FindDestroy(41);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(41, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill((int)nImageId, strName, rSkill), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Compact version of CreateConcurrentEnemyAdv with the same lookups, at (1192, 336) in MODE
	/// SMALL.
	/// </summary>
	public static GVWndBtlSkill CreateConcurrentEnemyAdvSmall(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ENEMY) {
			return null;
		}
		long nImageId = 0L;
		string strName = string.Empty;
		if (rShip.IsNPC) {
			S_FIX_NPC_OFFICER s_FIX_NPC_OFFICER = MgrGVFix.FindDataNPCOfficer(rShip.NPC_ID);
			if (s_FIX_NPC_OFFICER == null) {
				return null;
			}
			S_FIX_NPC s_FIX_NPC = MgrGVFix.FindDataNPC(s_FIX_NPC_OFFICER.CARD_ID);
			if (s_FIX_NPC == null) {
				return null;
			}
			nImageId = s_FIX_NPC_OFFICER.IMAGE_ID;
			strName = s_FIX_NPC.NAME;
		} else {
			S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(rShip.ADV_OFFICER.CARD_ID);
			if (s_FIX_CARD == null) {
				return null;
			}
			S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
			if (s_FIX_OFFICER == null) {
				return null;
			}
			nImageId = s_FIX_CARD.IMAGE_ID;
			strName = s_FIX_OFFICER.NAME_FULL;
		}
		int x = 1192;
		int width = GVWndBtlSkill.CalcWidthSmall();
		int y = 336;
		int height = GVWndBtlSkill.CalcHeightSmall();
		MgrWnd.FindDestroy(41);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(41, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill((int)nImageId, strName, rSkill, GVWPBtlSkill.E_MODE.SMALL), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Ally trade-captain banner: the rental trade captain or the card found by TRD_OFFICER.UID,
	/// placed like CreateConcurrentAlly.
	/// </summary>
	public static GVWndBtlSkill CreateConcurrentAllyTrd(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ALLY) {
			return null;
		}
		S_INFO_CARD sInfo_CARD = null;
		if (rShip.IsRENTAL) {
			sInfo_CARD = MgrGVPlayer.RENTAL.GetTradeCap();
		} else {
			sInfo_CARD = MgrGVPlayer.CARD_LIST.Find(rShip.TRD_OFFICER.UID);
		}
		if (sInfo_CARD == null) {
			return null;
		}
		int x = -GVWndBtlSkill.CalcWidth() - 155 - 77;
		int y = 476;
		int width = GVWndBtlSkill.CalcWidth();
		int height = GVWndBtlSkill.CalcHeight();
		MgrWnd.FindDestroy(40);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(40, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill(sInfo_CARD, rSkill), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Enemy trade-captain banner: a player ship's card comes from TRD_OFFICER.CARD_ID, with
	/// placement as in CreateConcurrentEnemy.
	/// </summary>
	public static GVWndBtlSkill CreateConcurrentEnemyTrd(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		if (rShip.SIDE != E_BATTLE_SIDE.ENEMY) {
			return null;
		}
		long nImageId = 0L;
		string strName = string.Empty;
		if (rShip.IsNPC) {
			S_FIX_NPC_OFFICER s_FIX_NPC_OFFICER = MgrGVFix.FindDataNPCOfficer(rShip.NPC_ID);
			if (s_FIX_NPC_OFFICER == null) {
				return null;
			}
			S_FIX_NPC s_FIX_NPC = MgrGVFix.FindDataNPC(s_FIX_NPC_OFFICER.CARD_ID);
			if (s_FIX_NPC == null) {
				return null;
			}
			nImageId = s_FIX_NPC_OFFICER.IMAGE_ID;
			strName = s_FIX_NPC.NAME;
		} else {
			S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(rShip.TRD_OFFICER.CARD_ID);
			if (s_FIX_CARD == null) {
				return null;
			}
			S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
			if (s_FIX_OFFICER == null) {
				return null;
			}
			nImageId = s_FIX_CARD.IMAGE_ID;
			strName = s_FIX_OFFICER.NAME_FULL;
		}
		int x = 1192;
		int y = 476;
		int width = GVWndBtlSkill.CalcWidth();
		int height = GVWndBtlSkill.CalcHeight();
		MgrWnd.FindDestroy(41);
		return MgrWnd.CreateWindow<GVWndBtlSkill>(new InfoWnd(41, x, y, width, height, null) {
			PARAM = new GVWPBtlSkill((int)nImageId, strName, rSkill), 
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
		});
	}
	
	/// <summary>
	/// Builds the full layout. If the skill or its effect record is missing it returns before
	/// creating any child, leaving the window empty.
	/// </summary>
	protected void MakeParts()
	{
		GVWPBtlSkill gVWPBtlSkill = base.GetParam<GVWPBtlSkill>();
		int nSkillId = gVWPBtlSkill.SKILL.SKILL_ID;
		int nSkillLv = gVWPBtlSkill.SKILL.SKILL_LV;
		S_FIX_SKILL s_FIX_SKILL = MgrGVFix.FindDataSkill(nSkillId);
		if (s_FIX_SKILL == null) {
			return;
		}
		S_FIX_SKILL_EFFECT s_FIX_SKILL_EFFECT = MgrGVFix.FindDataSkillEffect(s_FIX_SKILL.DETAIL_ID);
		if (s_FIX_SKILL_EFFECT == null) {
			return;
		}
		int z = base.GetZ();
		// The header graphic and its two pulsing backgrounds sit above the window (negative y) and
		// are left out in COMMON_NO_TEXT, so stacked raid banners share the first banner's header.
		if (gVWPBtlSkill.MODE != GVWPBtlSkill.E_MODE.COMMON_NO_TEXT) {
			int nTextW = MgrGVAtlas.WidthTextCG(79);
			int nTextH = MgrGVAtlas.HeightTextCG(79);
			// Scales the header to 250 px wide while keeping its aspect ratio. For example, a 500
			// by 80 graphic gives a scale of 0.5, a height of 40, and a top at y -50.
			float fScale = 250f / nTextW;
			nTextH = (int)(nTextH * fScale);
			IWTextCGSpr sp = new IWTextCGSpr(79, 50, -nTextH - 10, 250, nTextH, this) {
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, 
				Z = z + 3
			};
			MgrWnd.CreateSpr(sp);
			IWProductCG rBack01 = new IWProductCG(E_SYS_PRODCUTCG.SKILL_BACK01, 25, -nTextH - 20, 300, nTextH + 20, this);
			rBack01.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			// Z order z+1, z+2, z+3 keeps both backgrounds under the header text.
			rBack01.Z = z + 1;
			WndBase pBack01 = MgrWnd.CreateSpr(rBack01);
			pBack01.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.4f, 0.5f);
			IWProductCG rBack02 = new IWProductCG(E_SYS_PRODCUTCG.SKILL_BACK02, 25, -nTextH - 20, 300, nTextH + 20, this);
			rBack02.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			rBack02.Z = z + 2;
			WndBase pBack02 = MgrWnd.CreateSpr(rBack02);
			// Back02 starts at alpha 0.4 and tweens toward 1 while back01 tweens toward 0.4, both
			// with SIN_RETURN_LOOP over 0.5.
			pBack02.SetAlpha(0.4f);
			pBack02.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 1f, 0.5f);
		}
		int nFontSize12 = MgrSystem.FS_W12;
		int nFontSize14 = MgrSystem.FS_W14;
		if (gVWPBtlSkill.ALLY != null) {
			// Ally face shows the card's image, rarity and level. The enemy branch below passes
			// only an image ID, with zeros for the rest.
			GVWPFFace param = new GVWPFFace(gVWPBtlSkill.ALLY.GetImageID(), gVWPBtlSkill.ALLY.GetRarity(), gVWPBtlSkill.ALLY.LV, 0, false, false, E_BATTLE_SIDE.ALLY);
			InfoWnd infoWnd = new InfoWnd(15, 20, 64, 64, this) {
				PARAM = param
			};
			GVWndFFace.CreateFunc(infoWnd);
			// The face already exists, so if this lookup fails the window is left with just the
			// face and header, with no name, skill bar or effect text.
			S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(gVWPBtlSkill.ALLY.ID);
			if (s_FIX_CARD == null) {
				return;
			}
			S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
			if (s_FIX_OFFICER == null) {
				return;
			}
			InfoWndLbl infoWndLbl = new InfoWndLbl(s_FIX_OFFICER.NAME_FULL, DefsCol.UI, 85, 18, nFontSize14, this);
			MgrWnd.CreateLbl(infoWndLbl);
		} else {
			GVWPFFace param = new GVWPFFace(gVWPBtlSkill.IMAGE_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.ENEMY);
			InfoWnd infoWnd = new InfoWnd(15, 20, 64, 64, this) {
				PARAM = param
			};
			GVWndFFace.CreateFunc(infoWnd);
			InfoWndLbl infoWndLbl = new InfoWndLbl(gVWPBtlSkill.NAME, DefsCol.UI, 85, 18, nFontSize14, this);
			MgrWnd.CreateLbl(infoWndLbl);
		}
		// The skill-name bar gets a fresh window ID each time, and the skill's UI colour tints it.
		InfoWnd infoSkillWnd = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_SKILL_F_SP, 90, 41, 244, 25, this, null, null);
		WndBase pSkillWnd = MgrWnd.CreateWindow<WndBase>(infoSkillWnd);
		pSkillWnd.SetColor(s_FIX_SKILL.GetUIColor(), true);
		int nSkillNameY = 3;
		string strSkillName = string.Empty;
		// Ex skills show their bare name; other skills go through the level message format with
		// nSkillLv.
		if (s_FIX_SKILL.IsExSkill()) {
			strSkillName = s_FIX_SKILL.NAME;
		} else {
			strSkillName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL_FORM, s_FIX_SKILL.NAME, nSkillLv);
		}
		InfoWndLblC infoWndLblC = new InfoWndLblC(strSkillName, DefsCol.SYS, 0, nSkillNameY, nFontSize12, pSkillWnd);
		MgrWnd.CreateLbl(infoWndLblC);
		// EFFECT_EXP is a format string filled from the effect table at index nSkillLv - 1, so
		// level 3 reads entry 2.
		string strEffect = string.Format(s_FIX_SKILL.EFFECT_EXP, s_FIX_SKILL_EFFECT.GetEffectParam(nSkillLv - 1));
		InfoWndLbl infoEffectLbl = new InfoWndLbl(strEffect, DefsCol.UI, 85, 68, nFontSize14, this);
		MgrWnd.CreateLbl(infoEffectLbl);
	}
	
	/// <summary>
	/// Compact layout with no face image. It checks the skill records the same way as MakeParts.
	/// </summary>
	protected void MakePartsSmall()
	{
		GVWPBtlSkill gVWPBtlSkill = base.GetParam<GVWPBtlSkill>();
		int nSkillId = gVWPBtlSkill.SKILL.SKILL_ID;
		int nSkillLv = gVWPBtlSkill.SKILL.SKILL_LV;
		S_FIX_SKILL s_FIX_SKILL = MgrGVFix.FindDataSkill(nSkillId);
		if (s_FIX_SKILL == null) {
			return;
		}
		S_FIX_SKILL_EFFECT s_FIX_SKILL_EFFECT = MgrGVFix.FindDataSkillEffect(s_FIX_SKILL.DETAIL_ID);
		if (s_FIX_SKILL_EFFECT == null) {
			return;
		}
		int z = base.GetZ();
		// SMALL_ONLY leaves out the header and backgrounds. In SMALL the header is a fixed 400 by
		// 80; the text height computed above is not used for it.
		if (gVWPBtlSkill.MODE != GVWPBtlSkill.E_MODE.SMALL_ONLY) {
			int nTextW = MgrGVAtlas.WidthTextCG(79);
			int nTextH = MgrGVAtlas.HeightTextCG(79);
			float fScale = 250f / nTextW;
			nTextH = (int)(nTextH * fScale);
			int x = -15;
			// Enemy banners shift the header 40 px further left (-55) and the backgrounds 25 px
			// further left (-125).
			if (gVWPBtlSkill.ALLY == null) {
				x = -55;
			}
			IWTextCGSpr sp = new IWTextCGSpr(79, x, -85, 400, 80, this) {
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, 
				Z = z + 3
			};
			MgrWnd.CreateSpr(sp);
			x = -100;
			if (gVWPBtlSkill.ALLY == null) {
				x = -125;
			}
			IWProductCG rBack01 = new IWProductCG(E_SYS_PRODCUTCG.SKILL_BACK01, x, -135, 547, 190, this);
			IWProductCG rBack02 = new IWProductCG(E_SYS_PRODCUTCG.SKILL_BACK02, x, -135, 547, 190, this);
			// Both backgrounds here use an absolute Z of 0 rather than an offset from the window's
			// Z.
			int nBack01Z = 0;
			int nBack02Z = 0;
			rBack01.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			rBack01.Z = nBack01Z;
			WndBase pBack01 = MgrWnd.CreateSpr(rBack01);
			pBack01.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.4f, 0.5f);
			rBack02.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			rBack02.Z = nBack02Z;
			WndBase pBack02 = MgrWnd.CreateSpr(rBack02);
			pBack02.SetAlpha(0.4f);
			pBack02.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 1f, 0.5f);
		}
		int nFontSize12 = MgrSystem.FS_W12;
		int nFontSize14 = MgrSystem.FS_W14;
		// Name and effect labels share one x so they line up over the 267 px skill bar placed at
		// (19, 42).
		int nLblX = 37;
		int nNameY = 13;
		int nEffectY = 77;
		if (gVWPBtlSkill.ALLY != null) {
			S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(gVWPBtlSkill.ALLY.ID);
			if (s_FIX_CARD == null) {
				return;
			}
			S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
			if (s_FIX_OFFICER == null) {
				return;
			}
			InfoWndLbl infoWndLbl = new InfoWndLbl(s_FIX_OFFICER.NAME_FULL, DefsCol.UI, nLblX, nNameY, nFontSize14, this);
			MgrWnd.CreateLbl(infoWndLbl);
		} else {
			InfoWndLbl infoWndLbl = new InfoWndLbl(gVWPBtlSkill.NAME, DefsCol.UI, nLblX, nNameY, nFontSize14, this);
			MgrWnd.CreateLbl(infoWndLbl);
		}
		InfoWnd infoSkillWnd = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_SKILL_F_SP, 19, 42, 267, 25, this, null, null);
		WndBase pSkillWnd = MgrWnd.CreateWindow<WndBase>(infoSkillWnd);
		pSkillWnd.SetColor(s_FIX_SKILL.GetUIColor(), true);
		int nSkillNameY = 3;
		string strSkillName = string.Empty;
		if (s_FIX_SKILL.IsExSkill()) {
			strSkillName = s_FIX_SKILL.NAME;
		} else {
			strSkillName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL_FORM, s_FIX_SKILL.NAME, nSkillLv);
		}
		InfoWndLblC infoWndLblC = new InfoWndLblC(strSkillName, DefsCol.SYS, 0, nSkillNameY, nFontSize12, pSkillWnd);
		MgrWnd.CreateLbl(infoWndLblC);
		string strEffect = string.Empty;
		// In SMALL_ONLY, EFFECT_EXP is shown as is, without string.Format and without reading the
		// effect table.
		if (gVWPBtlSkill.MODE != GVWPBtlSkill.E_MODE.SMALL_ONLY) {
			strEffect = string.Format(s_FIX_SKILL.EFFECT_EXP, s_FIX_SKILL_EFFECT.GetEffectParam(nSkillLv - 1));
		} else {
			strEffect = s_FIX_SKILL.EFFECT_EXP;
		}
		InfoWndLbl infoEffectLbl = new InfoWndLbl(strEffect, DefsCol.UI, nLblX, nEffectY, nFontSize14, this);
		MgrWnd.CreateLbl(infoEffectLbl);
	}
}
