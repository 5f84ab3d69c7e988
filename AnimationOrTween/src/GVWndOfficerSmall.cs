/*
 * Builds a small officer panel whose children depend on the parameter's TYPE. OnCreate and Rebuild
 * pass control to one Make method per type. Each Make method reads card data from the player's
 * card lists or from fixed master data, then creates face, label and icon child windows, either
 * directly or through a nested WndSizer layout. Some layouts register a face button whose handler
 * runs a select-then-target exchange through MgrWnd.SELECTED and posts command 23 to the windows
 * involved. SetBlink adds a pulsing orange frame, and Update keeps that frame pulsing while BLINK
 * stays set.
 */
using UnityEngine;

using System;

/// <summary>
/// DefsCol name collision Color
/// </summary>
using Color = UnityEngine.Color;

public class GVWndOfficerSmall : WndBase
{
	public const int ORGANIZE_FACE_WIDTH = 88;//出撃編成の提督アイコンの表示幅
	public const int ORGANIZE_FACE_FRAME_WIDTH = 104;//出撃編成の提督アイコン枠の表示幅

	/// <summary>
	/// These are field initializers, so each instance takes its IDs from MgrWnd once, at
	/// construction. Rebuilds reuse the same IDs, which lets the Make methods FindDestroy the
	/// previous child before they recreate it.
	/// </summary>
	private int ID_BTN_OFFICER = MgrWnd.GetNewWindowID();//selected用ボタンの固定ID
	private int ID_BTN_ARMY_SELECT = MgrWnd.GetNewWindowID();//出撃提督ボタンの固定ID
	private int ID_BTN_UR_OFFICER = MgrWnd.GetNewWindowID();//URスカウトボタンの固定ID
	private int ID_WND_BLINK = MgrWnd.GetNewWindowID();//blink用windowの固定ID

	/// <summary>
	/// Current blink state. SetBlink compares requests against it to skip repeated work, and
	/// UpdateBlink checks it every frame.
	/// </summary>
	private bool BLINK { get; set; }

	public GVWndOfficerSmall()
	{
	}

	private void Start()
	{
	}

	/// <summary>
	/// The base update runs first, then the blink frame is restarted if its animation has stopped.
	/// </summary>
	private void Update()
	{
		base.Update();

		UpdateBlink();
	}

	/// <summary>
	/// The dispatch reads TYPE from the parameter. An unhandled type only logs an error, and
	/// base.OnCreate still runs, so the window is created with no content.
	/// </summary>
	public override void OnCreate()
	{
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		switch(rParam.TYPE)
		{
		case GVWPOfficer.E_TYPE.COMMISSION:	MakeCommission();		break;
		case GVWPOfficer.E_TYPE.ORGANIZE:	MakeOrganize();			break;
		case GVWPOfficer.E_TYPE.ALBUM:		MakeAlbum();			break;
		case GVWPOfficer.E_TYPE.ANECDOTE:	MakeAnecdote();			break;
		case GVWPOfficer.E_TYPE.STOCK:		MakeStock();			break;
		case GVWPOfficer.E_TYPE.ARMY_SELECT:	MakeArmySelect();		break;
		case GVWPOfficer.E_TYPE.ENEMY_INFO:	MakeEnemyInfo();		break;
		case GVWPOfficer.E_TYPE.HOME:		MakeHomebase();			break;
		case GVWPOfficer.E_TYPE.UR_SCOUT:	MakeURScout();			break;
		default:
			Debug.LogError("Add case : "+rParam.TYPE);
			break;
		}

		base.OnCreate();
	}

	/// <summary>
	/// Repeats the OnCreate dispatch. The button layouts FindDestroy their fixed-ID button before
	/// recreating it, so a rebuild does not leave a duplicate button behind.
	/// </summary>
	public override void Rebuild()
	{
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		switch(rParam.TYPE)
		{
		case GVWPOfficer.E_TYPE.COMMISSION:	MakeCommission();		break;
		case GVWPOfficer.E_TYPE.ORGANIZE:	MakeOrganize();			break;
		case GVWPOfficer.E_TYPE.ALBUM:		MakeAlbum();			break;
		case GVWPOfficer.E_TYPE.ANECDOTE:	MakeAnecdote();			break;
		case GVWPOfficer.E_TYPE.STOCK:		MakeStock();			break;
		case GVWPOfficer.E_TYPE.ARMY_SELECT:	MakeArmySelect();		break;
		case GVWPOfficer.E_TYPE.ENEMY_INFO:	MakeEnemyInfo();		break;
		case GVWPOfficer.E_TYPE.HOME:		MakeHomebase();			break;
		case GVWPOfficer.E_TYPE.UR_SCOUT:	MakeURScout();			break;
		default:
			Debug.LogError("Add case : "+rParam.TYPE);
			break;
		}

		base.Rebuild();
	}

	/// <summary>
	/// The branch is chosen by the TYPE already held, not by the incoming parameter's TYPE. Only
	/// ORGANIZE is updated in place. COMMISSION and ALBUM log an error, and every other type does
	/// nothing.
	/// </summary>
	public void Replace(GVWPOfficer rParam)
	{
		GVWPOfficer rCurrentParam = GetParam<GVWPOfficer>();
		switch(rCurrentParam.TYPE)
		{
		case GVWPOfficer.E_TYPE.ORGANIZE:	ReplaceOrganize(rParam);		break;

		case GVWPOfficer.E_TYPE.COMMISSION:
		case GVWPOfficer.E_TYPE.ALBUM:	//図鑑では ソートの為に Rebuild(Destory/Create) させているから

			Debug.LogError("再配置対象を追加");
			break;
		}
	}

	/// <summary>
	/// Returns the UID in the current parameter. FUNC_BTN_OFFICER case 23 overwrites it after an
	/// exchange, so callers see the swapped-in officer.
	/// </summary>
	public S_INFO_UID GetUID()
	{
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		return rParam.UID;
	}

	/// <summary>
	/// 新行動チェックの為, 行動幅の定義の再定義
	/// </summary>
	public static int CalcWidth(int nFlag)
	{
		//艦隊の場合
		if((nFlag & 4) > 0)
		{
			//編成画面
			if((nFlag & 32) > 0)
			{
				// Both bit 4 and bit 32 of nFlag are set, so the width is ORGANIZE_FACE_WIDTH. For
				// example, nFlag 36 (4 + 32) gives 88.
				return ORGANIZE_FACE_WIDTH;
			}
			else
			{
				// Bit 4 is set without bit 32, for example nFlag 4, which gives 80.
				return 80;			
			}
		}
		// Without bit 4, bit 32 is ignored. For example, nFlag 32 and nFlag 0 both give 195.
		return 195;
	}

	/// <summary>
	/// 新行動チェックの為, 行動高の定義の再定義
	/// </summary>
	public static int CalcHeight(int nFlag)
	{
		//艦隊の場合
		if((nFlag & 4) > 0)
		{
			//編成画面
			if((nFlag & 32) > 0)
			{
				// Uses the same bit tests as CalcWidth, so flagged cells are square: nFlag 36
				// gives 88 x 88 and nFlag 4 gives 80 x 80.
				return ORGANIZE_FACE_WIDTH;
			}
			else
			{
				return 80;			
			}
		}
		// An unflagged cell is 195 wide by 122 high.
		return 122;
	}

	// 動的登録用
	public static GVWndOfficerSmall CreateFunc(InfoWnd rInfo)
	{
		// Has the same shape as the other CreateFunc factories that this code hands to
		// WndSizer.Insert, so this window can be inserted into a sizer the same way.
		return MgrWnd.CreateWindow<GVWndOfficerSmall>(rInfo);
	}

	public void SetBlink(bool isBlink)
	{
		// A blink request is forced off while this window's officer button is the current
		// selection, so a selected face does not also get the blink frame.
		if(MgrWnd.SELECTED != null && (MgrWnd.SELECTED.ID == ID_BTN_OFFICER))
		{
			isBlink = false;
		}

		// An unchanged state returns early, so repeated calls neither destroy nor rebuild the
		// frame.
		if(isBlink == BLINK)
			return;
		BLINK = isBlink;

		MgrWnd.FindDestroy(ID_WND_BLINK);//削除してから考える
		// When switching off, the FindDestroy above has already removed the frame, so nothing more
		// is needed.
		if(BLINK == false)
			return;

		//点滅用の枠を作って子にする
		int uv, up;
		string pFrame = MgrWnd.PATH_FRAME_CURSOR;
		// The frame sits at -8,-8 with size 104, which is 88 + 2 x 8. It therefore surrounds an
		// 88-pixel organize face with an 8-pixel border on every side.
		InfoWnd pInitFrame = new InfoWnd(ID_WND_BLINK, 
			MgrWnd.Inst.ATLAS, pFrame, 
			-8, -8, ORGANIZE_FACE_FRAME_WIDTH, ORGANIZE_FACE_FRAME_WIDTH,
			this);
		pInitFrame.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;//親殺せば消える

		WndBase pFrameWnd =MgrWnd.CreateWindow<WndBase>(pInitFrame);
		// Sine blink at 0.5 / 0.5 with red 1, green about 0.59 and blue 0. UpdateBlink passes the
		// same arguments when it restarts the blink.
		pFrameWnd.BlinkWindow(E_BLINK_TYPE.SIN, 0.5f, 0.5f, new Color(1.0f, 150.0f/255.0f, 0.0f));
		pFrameWnd.SetColTransparent(false);

	}

	/// <summary>
	/// Needs both the owned card, found by UID through FindAll, and the officer master data, found
	/// through CARD_ID. If either is missing the method returns before building anything, and the
	/// window stays empty.
	/// </summary>
	protected void MakeCommission()
	{
		int up, uv;		// ジェネリック args_for_out 用
		S_INFO_CARD rCardInfo = GetCardInfo();
		S_FIX_OFFICER rFix = GetOfficerFix();
		if(rCardInfo == null
		|| rFix == null)
		{
			return;
		}

		// 作成
		InfoWndLbl rTitle = new InfoWndLbl(
			rFix.NAME,			// text
			DefsCol.UI,			// color
			MgrSystem.FS_W14,	// sizeX
			this);				// myParent

		InfoWnd rInfoFace = new InfoWnd(0, 0, 80, 80, this);
		// The card's captain order in the player's fleet goes into the face's fourth argument; the
		// other layouts pass 0 there.
		int nOrder = MgrGVPlayer.FLEET.GetCaptainOrder(rCardInfo.UID);
		GVWPFFace rParamFace = new GVWPFFace(rCardInfo.GetImageID(), rCardInfo.GetRarity(), rCardInfo.LV, nOrder, true, false, E_BATTLE_SIDE.INVALID);
		rParamFace.SetLock(rCardInfo.IS_LOCK);
		rParamFace.SetShipSkillPoint(rCardInfo.SKILL_POINT);
		// A card STATE of 2 sets the face's homebase flag.
		rParamFace.SetHomebaseFlag(rCardInfo.STATE == 2);
		rParamFace.PRESET_FLAG = rCardInfo.PRESET_FLAG;
		rParamFace.SetBreakCount(rCardInfo.BREAK_COUNT);
		rInfoFace.PARAM = rParamFace;

		// 作成
		IWIconSpr rIconAp = new IWIconSpr((int)E_SYS_ICON.GEN_ADV, this);
		IWIconSpr rIconBp = new IWIconSpr((int)E_SYS_ICON.GEN_BTL, this);
		IWIconSpr rIconCp = new IWIconSpr((int)E_SYS_ICON.GEN_TRD, this);
		rIconAp.SetRect(0, 0, 22, 22);
		rIconBp.SetRect(0, 0, 22, 22);
		rIconCp.SetRect(0, 0, 22, 22);

		// AP, BP and CP powers are read from the owned card and turned into label text by
		// Util.PowVal.
		int nAp = rCardInfo.GetPower(E_OFFICER_POW_KIND.AP);
		int nBp = rCardInfo.GetPower(E_OFFICER_POW_KIND.BP);
		int nCp = rCardInfo.GetPower(E_OFFICER_POW_KIND.CP);
		InfoWndLbl rPowAp = new InfoWndLbl(Util.PowVal(nAp), DefsCol.UI, MgrSystem.FS_W12, this);
		InfoWndLbl rPowBp = new InfoWndLbl(Util.PowVal(nBp), DefsCol.UI, MgrSystem.FS_W12, this);
		InfoWndLbl rPowCp = new InfoWndLbl(Util.PowVal(nCp), DefsCol.UI, MgrSystem.FS_W12, this);

		// Sizer
		int nHblank = 85;		// 横幕
		int nVblank = 25;		// 縦幕
		int nVblank2 = 50;		// 縦幕
		int nVblank3 = 75;		// 縦幕
		int nWSIcon = 170;		// インサートウインドウ幅
		int nItv = 5;			// 感覚
		int nPaddingV = 10;		// パディング
		int nPaddingH = 10;		// パディング

		//Main
		m_Sizer = new WndSizer();
		// Nesting, from the outside in: a vertical group holds the title and a row. The row holds
		// the face, an 85 blank and a column. The column holds a 25 blank, the AP row, a 50 blank,
		// the BP row, a 75 blank and the CP row. Every Begin needs its End before Create is
		// called.
		m_Sizer.BeginVertical();
		{
			// Add
			m_Sizer.Insert(WndLbl.CreateFunc, rTitle);

			// Add Group
			m_Sizer.BeginHorizontal();
			{
				// add
				m_Sizer.Insert(GVWndFFace.CreateFunc, rInfoFace);

				// blank
				m_Sizer.InsertFlexHBlank(nHblank);

				m_Sizer.BeginVertical();
				{
					// blank
					m_Sizer.InsertFlexVBlank(nVblank);

					// add group
					m_Sizer.BeginHorizontal();
					{
						// add
						m_Sizer.Insert(WndSprite.CreateFunc, rIconAp);
						// Each 22 x 22 icon is followed by its power label, inserted with width
						// 170 and interval 5.
						m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rPowAp, nWSIcon, nItv);
					}
					m_Sizer.EndHorizontal();

					// blank
					m_Sizer.InsertFlexVBlank(nVblank2);

					// add group
					m_Sizer.BeginHorizontal();
					{
						// add
						m_Sizer.Insert(WndSprite.CreateFunc, rIconBp);
						m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rPowBp, nWSIcon, nItv);
					}
					m_Sizer.EndHorizontal();

					// blank
					m_Sizer.InsertFlexVBlank(nVblank3);

					// add group
					m_Sizer.BeginHorizontal();
					{
						// add
						m_Sizer.Insert(WndSprite.CreateFunc, rIconCp);
						m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rPowCp, nWSIcon, nItv);
					}
					m_Sizer.EndHorizontal();
				}
				m_Sizer.EndVertical();
			}
			m_Sizer.EndHorizontal();
		}
		// After this closes the outermost group, Create builds all queued children with padding 10
		// on both axes.
		m_Sizer.EndVertical();

		//パディング足して作成
		m_Sizer.Create(nPaddingH, nPaddingV);
	}

	/// <summary>
	/// The face fills the window's initial size under the fixed ID_BTN_OFFICER, and any earlier
	/// face is destroyed first. If no owned card exists for the UID, a blank placeholder tinted by
	/// OFFICER_TYPE is shown instead. Both branches register FUNC_BTN_OFFICER.
	/// </summary>
	protected void MakeOrganize()
	{
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		S_INFO_CARD rCardInfo = GetCardInfo();
		int nWidth = (int)INIT_SIZE.x;
		int nHeight = (int)INIT_SIZE.y;

		MgrWnd.FindDestroy(ID_BTN_OFFICER);
		if(rCardInfo != null)
		{
			InfoWnd rInfo = new InfoWnd(ID_BTN_OFFICER, 0, 0, nWidth, nHeight, this);
			rInfo.ATTR |= 16;
			int nLv = rCardInfo.LV;
			int nShipSkillPoint = rCardInfo.SKILL_POINT;
			// Skill cards and NP cards both hide level and ship skill point, using level 0 and
			// skill point -1. ReplaceOrganize uses the same values.
			if(rCardInfo.IsSkillCard())
			{
				nShipSkillPoint = -1;
				nLv = 0;
			}
			if(rCardInfo.IsNPCard())
			{
				nShipSkillPoint = -1;
				nLv = 0;
			}
			GVWPFFace rParamFace = new GVWPFFace(rCardInfo.GetImageID(), rCardInfo.GetRarity(), nLv, 0, true, true, E_BATTLE_SIDE.INVALID);
			rParamFace.SetLock(rCardInfo.IS_LOCK);
			rParamFace.SetShipSkillPoint( nShipSkillPoint );
			rParamFace.PRESET_FLAG = rCardInfo.PRESET_FLAG;
			rParamFace.SetBreakCount(rCardInfo.BREAK_COUNT);
			rInfo.PARAM = rParamFace;

			WndBase pOfficer = GVWndFFace.CreateFunc(rInfo);
			// The face is tagged with the owned card's UID. The empty branch below tags it with
			// the parameter's UID instead.
			pOfficer.SetParam(rCardInfo.UID);
		}
		else
		{
			InfoWnd rInfo = new InfoWnd(
				ID_BTN_OFFICER,
				MgrWnd.Inst.ATLAS,
				MgrWnd.PATH_BLANK,
				0, 0, nWidth, nHeight,
				this);
			rInfo.ATTR |= 16;
			// Placeholder face with zero image, rarity, level and order.
			rInfo.PARAM = new GVWPFFace(0, 0, 0, 0, true, true, E_BATTLE_SIDE.INVALID);

			WndBase pOfficer = GVWndFFace.CreateFunc(rInfo);
			pOfficer.SetParam(rParam.UID);
			// The empty-slot tint follows OFFICER_TYPE: AP, BP and CP use their DefsCol colors,
			// NONE uses gray, and any other value leaves the color unchanged.
			switch(rParam.OFFICER_TYPE)
			{
			case GVWPOfficer.E_OFFICER_TYPE.AP:
				pOfficer.SetColor(DefsCol.AP, false);
				break;
			case GVWPOfficer.E_OFFICER_TYPE.BP:
				pOfficer.SetColor(DefsCol.BP, false);
				break;
			case GVWPOfficer.E_OFFICER_TYPE.CP:
				pOfficer.SetColor(DefsCol.CP, false);
				break;
			case GVWPOfficer.E_OFFICER_TYPE.NONE:
				pOfficer.SetColor(Color.gray, false);
				break;
			}
		}

		// ボタンを登録
		RegCommand(ID_BTN_OFFICER, FUNC_BTN_OFFICER);
	}

	protected void ReplaceOrganize(GVWPOfficer rParam)
	{
		// The new parameter is stored first so that GetCardInfo below reads the new UID. If the
		// face window is not found, the parameter is still replaced but nothing is redrawn.
		m_infoInit.PARAM = rParam;

		S_INFO_CARD rCardInfo = GetCardInfo();
		GVWndFFace rOfficer = MgrWnd.Find(ID_BTN_OFFICER) as GVWndFFace;
		if(rOfficer != null)
		{
			// Updates the existing face in place with the same values MakeOrganize would compute.
			// With no card, the face gets a zero placeholder and S_INFO_UID.ZERO.
			if(rCardInfo != null)
			{
				int nLv = rCardInfo.LV;
				int nShipSkillPoint = rCardInfo.SKILL_POINT;
				if(rCardInfo.IsSkillCard())
				{
					nShipSkillPoint = -1;
					nLv = 0;
				}
				if(rCardInfo.IsNPCard())
				{
					nShipSkillPoint = -1;
					nLv = 0;
				}
				GVWPFFace rParamFace = new GVWPFFace(rCardInfo.GetImageID(), rCardInfo.GetRarity(), nLv, 0, true, true, E_BATTLE_SIDE.INVALID);
				rParamFace.SetLock(rCardInfo.IS_LOCK);
				rParamFace.SetShipSkillPoint(nShipSkillPoint);
				rParamFace.PRESET_FLAG = rCardInfo.PRESET_FLAG;
				rParamFace.SetBreakCount(rCardInfo.BREAK_COUNT);
				rOfficer.Replace(rParamFace);
				rOfficer.SetParam(rCardInfo.UID);
			}
			else
			{
				rOfficer.Replace(new GVWPFFace(0, 0, 0, 0, true, true, E_BATTLE_SIDE.INVALID));
				rOfficer.SetParam(S_INFO_UID.ZERO);
			}
		}
	}

	protected void MakeAlbum()
	{
		// Resolves master data as a chain: GROUP_ID, then the card ID for AWAKE, then the card,
		// then the officer. A missing link at any step returns before anything is built. The face
		// shows no player data, with level and order both 0.
		GVWPOfficer rParam = GetParam<GVWPOfficer>();

		int up, uv;		// ジェネリック args_for_out 用

		S_FIX_CARD_GROUP rCardGroup = MgrGVFix.FindDataCardGroup(rParam.GROUP_ID);
		if(rCardGroup == null)
			return ;
		int nCardID = rCardGroup.GetCardID(rParam.AWAKE);

		S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(nCardID);
		if(rFixCard == null)
			return ;
		S_FIX_OFFICER rOfficer = MgrGVFix.FindDataOfficer(rFixCard.OFFICER_ID);
		if(rOfficer == null)
			return ;

		// 作成
		InfoWndLbl rTitle = new InfoWndLbl(
			rOfficer.NAME,					// text
			DefsCol.UI,						// color
			MgrSystem.FS_W14,				// sizeX
			this);							// myParent

		InfoWnd rInfoFace = new InfoWnd(0, 0, 80, 80, this);
		rInfoFace.PARAM = new GVWPFFace(rFixCard.IMAGE_ID, rFixCard.GetRareRank(), 0, 0, false, false, E_BATTLE_SIDE.INVALID);

		//Main
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		{
			// Add
			m_Sizer.Insert(WndLbl.CreateFunc, rTitle);
			m_Sizer.Insert(GVWndFFace.CreateFunc, rInfoFace);

		}
		m_Sizer.EndVertical();

		//パディング足して作成
		m_Sizer.Create(8, 8);

		// At most one 75 x 48 icon is placed at 105,66. For a keymap subject with a nonzero
		// PURPOSE_ID, the attention icon shows while the guide's END_ID quest is not cleared, and
		// a missing guide shows nothing. For a subject whose PURPOSE_ID is 0, the icon shows while
		// the subject's QUEST_ID is not cleared.
		bool bReminder = false;

		// キーマップ対象武将
		S_FIX_KEYMAP_SUBJECT rSubject = MgrGVFix.GetArrayKeyMapSubject().FindByOfficerGID(rParam.GROUP_ID);
		if(rSubject != null)
		{
			if(rSubject.PURPOSE_ID != 0)
			{
				S_FIX_QUEST_GUIDE rGuide = MgrGVFix.GetArrayQuestGuide().FindByMiddleID(rSubject.PURPOSE_ID);
				if(rGuide != null)
				{
					bReminder = !MgrGVPlayer.CLEARED_QUEST_LIST.IsQuestClear(rGuide.END_ID);
				}
			}
			else
			{
				bReminder = !MgrGVPlayer.CLEARED_QUEST_LIST.IsQuestClear(rSubject.QUEST_ID);
			}
			
			if(bReminder)
			{
				int nPos_X = 105;
				int nPos_Y = 66;
				int nWidth = 75;
				int nHeight = 48;
				IWIconSpr rReminder = new IWIconSpr((int)E_SYS_ICON.GEN_ATTENSION, nPos_X, nPos_Y, nWidth, nHeight, this);
				MgrWnd.CreateSpr(rReminder);
			}
		}

		//クエスト未消化
		if(!bReminder)
		{
			if(rParam.QUEST_ID != 0)
			{
				int nPos_X = 105;
				int nPos_Y = 66;
				int nWidth = 75;
				int nHeight = 48;
				IWIconSpr rReminder = new IWIconSpr((int)E_SYS_ICON.QUEST_REPORT, nPos_X, nPos_Y, nWidth, nHeight, this);
				MgrWnd.CreateSpr(rReminder);
			}	
		}
	}

	protected void MakeAnecdote()
	{
		GVWPOfficer rParam = GetParam<GVWPOfficer>();

		int up, uv;		// ジェネリック args_for_out 用

		S_FIX_CARD_GROUP rCardGroup = MgrGVFix.FindDataCardGroup(rParam.GROUP_ID);
		if(rCardGroup == null)
			return ;
		int nCardID = rCardGroup.GetCardID(rParam.AWAKE);

		S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(nCardID);
		if(rFixCard == null)
			return ;
		S_FIX_OFFICER rOfficer = MgrGVFix.FindDataOfficer(rFixCard.OFFICER_ID);
		if(rOfficer == null)
			return ;

		// 作成
		InfoWnd rInfoFace = new InfoWnd(8, 2, 80, 80, this);
		if(rParam.NO_FACE == true)
		{
			rInfoFace.PARAM = new GVWPFFace(0, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID);
		}
		else
		{
			rInfoFace.PARAM = new GVWPFFace(rFixCard.IMAGE_ID, rFixCard.GetRareRank(), 0, 0, false, false, E_BATTLE_SIDE.INVALID);
		}
		GVWndFFace rFaceWindow = GVWndFFace.CreateFunc(rInfoFace) as GVWndFFace;
		
		// The title is parented to the face window at pivot 0,48, so its position is relative to
		// the face rather than to this window.
		InfoWndLblC rTitle = new InfoWndLblC(
			rOfficer.NAME,					// text
			DefsCol.UI,						// color
			0, 48,							// pivotxy
			MgrSystem.FS_W14,				// fontsize
			rFaceWindow);							// parent

		WndLbl.CreateFunc(rTitle);
	}

	/// <summary>
	/// 武将編成に格納中の武将ボタンを表示する
	/// </summary>
	protected void MakeStock()
	{
		int up, uv;		// ジェネリック args_for_out 用

		// The card is looked up in the stock list first and then in the UR key man list. The
		// layout matches MakeCommission, except the order argument is 0 and a STATE of 3 sets the
		// UR key man flag instead of the homebase flag.
		S_INFO_CARD rCardInfo = GetCardInfoFromStock();
		S_FIX_OFFICER rFix = GetOfficerFix();
		if(rCardInfo == null
		|| rFix == null)
		{
			return;
		}

		// 作成
		InfoWndLbl rTitle = new InfoWndLbl(
			rFix.NAME,			// text
			DefsCol.UI,			// color
			MgrSystem.FS_W14,	// sizeX
			this);				// myParent

		InfoWnd rInfoFace = new InfoWnd(0, 0, 80, 80, this);
		GVWPFFace rParamFace = new GVWPFFace(rCardInfo.GetImageID(), rCardInfo.GetRarity(), rCardInfo.LV, 0, true, false, E_BATTLE_SIDE.INVALID);
		rParamFace.SetLock(rCardInfo.IS_LOCK);
		rParamFace.SetShipSkillPoint(rCardInfo.SKILL_POINT);
		rParamFace.PRESET_FLAG = rCardInfo.PRESET_FLAG;
		rParamFace.SetURKeyManFlag(rCardInfo.STATE == 3);//状態「3」に依存します
		rParamFace.SetBreakCount(rCardInfo.BREAK_COUNT);
		rInfoFace.PARAM = rParamFace;
		
		// 作成
		IWIconSpr rIconAp = new IWIconSpr((int)E_SYS_ICON.GEN_ADV, this);
		IWIconSpr rIconBp = new IWIconSpr((int)E_SYS_ICON.GEN_BTL, this);
		IWIconSpr rIconCp = new IWIconSpr((int)E_SYS_ICON.GEN_TRD, this);
		rIconAp.SetRect(0, 0, 22, 22);
		rIconBp.SetRect(0, 0, 22, 22);
		rIconCp.SetRect(0, 0, 22, 22);

		int nAp = rCardInfo.GetPower(E_OFFICER_POW_KIND.AP);
		int nBp = rCardInfo.GetPower(E_OFFICER_POW_KIND.BP);
		int nCp = rCardInfo.GetPower(E_OFFICER_POW_KIND.CP);
		InfoWndLbl rPowAp = new InfoWndLbl(Util.PowVal(nAp), DefsCol.UI, MgrSystem.FS_W12, this);
		InfoWndLbl rPowBp = new InfoWndLbl(Util.PowVal(nBp), DefsCol.UI, MgrSystem.FS_W12, this);
		InfoWndLbl rPowCp = new InfoWndLbl(Util.PowVal(nCp), DefsCol.UI, MgrSystem.FS_W12, this);

		// Sizer
		int nHblank = 85;		// 横幕
		int nVblank = 25;		// 縦幕
		int nVblank2 = 50;		// 縦幕
		int nVblank3 = 75;		// 縦幕
		int nWSIcon = 170;		// インサートウインドウ幅
		int nItv = 5;			// 感覚
		int nPaddingV = 10;		// パディング
		int nPaddingH = 10;		// パディング
		
		//Main
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		{
			// Add
			m_Sizer.Insert(WndLbl.CreateFunc, rTitle);

			// Add Group
			m_Sizer.BeginHorizontal();
			{
				// add
				m_Sizer.Insert(GVWndFFace.CreateFunc, rInfoFace);
				
				// blank
				m_Sizer.InsertFlexHBlank(nHblank);
				
				m_Sizer.BeginVertical();
				{
					// blank
					m_Sizer.InsertFlexVBlank(nVblank);

					// add group
					m_Sizer.BeginHorizontal();
					{
						// add
						m_Sizer.Insert(WndSprite.CreateFunc, rIconAp);
						m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rPowAp, nWSIcon, nItv);
					}
					m_Sizer.EndHorizontal();

					// blank
					m_Sizer.InsertFlexVBlank(nVblank2);

					// add group
					m_Sizer.BeginHorizontal();
					{
						// add
						m_Sizer.Insert(WndSprite.CreateFunc, rIconBp);
						m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rPowBp, nWSIcon, nItv);
					}
					m_Sizer.EndHorizontal();

					// blank
					m_Sizer.InsertFlexVBlank(nVblank3);

					// add group
					m_Sizer.BeginHorizontal();
					{
						// add
						m_Sizer.Insert(WndSprite.CreateFunc, rIconCp);
						m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rPowCp, nWSIcon, nItv);
					}
					m_Sizer.EndHorizontal();
				}
				m_Sizer.EndVertical();
			}
			m_Sizer.EndHorizontal();
		}
		m_Sizer.EndVertical();

		//パディング足して作成
		m_Sizer.Create(nPaddingH, nPaddingV);
	}

	/// <summary>
	/// 部隊編成で自艦隊に出撃する提督を表示
	/// </summary>
	protected void MakeArmySelect()
	{
		// When the player owns no card with this UID and the slot is an ally rental slot, the
		// rental card is used instead. The face carries only the image, the battle side and the
		// break count; rarity and level are 0.
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		S_INFO_CARD rCardInfo = GetCardInfo();
		if(rCardInfo == null)
		{
			if(rParam.BATTLE_SIDE == E_BATTLE_SIDE.ALLY && rParam.IS_RENTAL)
			{
				rCardInfo = GetRentalInfo();
			}
		}
		int nWidth = (int)INIT_SIZE.x;
		int nHeight = (int)INIT_SIZE.y;

		MgrWnd.FindDestroy(ID_BTN_ARMY_SELECT);
		if(rCardInfo != null)
		{
			InfoWnd rInfo = new InfoWnd(ID_BTN_ARMY_SELECT, 0, 0, nWidth, nHeight, this);
			rInfo.ATTR |= 16;
			rInfo.PARAM = new GVWPFFace(rCardInfo.GetImageID(), 0, 0, 0, true, true, rParam.BATTLE_SIDE);
			(rInfo.PARAM as GVWPFFace).SetBreakCount(rCardInfo.BREAK_COUNT);

			WndBase pOfficer = GVWndFFace.CreateFunc(rInfo);
			pOfficer.SetParam(rCardInfo.UID);
		}
		else
		{
			// The empty branch passes the parameter's CARD_ID in the image position and takes
			// BREAK_COUNT from the parameter.
			InfoWnd rInfo = new InfoWnd(
				ID_BTN_ARMY_SELECT,
				MgrWnd.Inst.ATLAS,
				MgrWnd.PATH_BLANK,
				0, 0, nWidth, nHeight,
				this);
			rInfo.ATTR |= 16;
			rInfo.PARAM = new GVWPFFace(rParam.CARD_ID, 0, 0, 0, true, true, rParam.BATTLE_SIDE);
			(rInfo.PARAM as GVWPFFace).SetBreakCount(rParam.BREAK_COUNT);

			WndBase pOfficer = GVWndFFace.CreateFunc(rInfo);
			pOfficer.SetParam(rParam.UID);
		}

		// ボタンを登録
		RegCommand(ID_BTN_ARMY_SELECT, FUNC_BTN_ARMY_SELECT);
	}

	/// <summary>
	/// 敵情報表示で、敵艦隊に出撃する提督を表示
	/// </summary>
	protected void MakeEnemyInfo()
	{
		// Built only from parameter values (IMAGE_ID, RARITY, LV and BREAK_COUNT), with no player
		// card lookup. No command is registered for this face.
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		int nWidth = (int)INIT_SIZE.x;
		int nHeight = (int)INIT_SIZE.y;

		MgrWnd.FindDestroy(ID_BTN_OFFICER);
		InfoWnd rInfo = new InfoWnd(ID_BTN_OFFICER, 0, 0, nWidth, nHeight, this);
		rInfo.ATTR |= 16;
 		rInfo.PARAM = new GVWPFFace(rParam.IMAGE_ID, rParam.RARITY, rParam.LV, 0, true, true, E_BATTLE_SIDE.INVALID);
 		(rInfo.PARAM as GVWPFFace).SetBreakCount(rParam.BREAK_COUNT);
		GVWndFFace.CreateFunc(rInfo);
	}

	/// <summary>
	/// ホームベースの艦隊に出撃する提督を表示
	/// </summary>
	protected void MakeHomebase()
	{
		// Searches the general, stock and homebase lists in that order. The method returns with
		// nothing built if the card or its master data is missing, and otherwise registers
		// FUNC_BTN_OFFICER as ORGANIZE does.
		S_INFO_CARD rCardInfo = GetCardInfoFromAll();
		S_FIX_OFFICER rFix = GetOfficerFix();
		if(rCardInfo == null
		|| rFix == null)
		{
			return;
		}
		int nWidth = (int)INIT_SIZE.x;
		int nHeight = (int)INIT_SIZE.y;

		MgrWnd.FindDestroy(ID_BTN_OFFICER);
		InfoWnd rInfo = new InfoWnd(ID_BTN_OFFICER, 0, 0, nWidth, nHeight, this);
		rInfo.ATTR |= 16;

		GVWPFFace rParamFace = new GVWPFFace(rCardInfo.GetImageID(), rCardInfo.GetRarity(), rCardInfo.LV, 0, true, true, E_BATTLE_SIDE.INVALID);
		rParamFace.SetLock(rCardInfo.IS_LOCK);
		rParamFace.SetShipSkillPoint(rCardInfo.SKILL_POINT);
		rParamFace.PRESET_FLAG = rCardInfo.PRESET_FLAG;
		rParamFace.SetBreakCount(rCardInfo.BREAK_COUNT);
		rInfo.PARAM = rParamFace;

		WndBase pOfficer = GVWndFFace.CreateFunc(rInfo);
		pOfficer.SetParam(rCardInfo.UID);

		// ボタンを登録
		RegCommand(ID_BTN_OFFICER, FUNC_BTN_OFFICER);
	}
	
	/// <summary>
	/// URスカウト武将を表示する
	/// </summary>
	protected void MakeURScout()
	{
		int up, uv;		// ジェネリック args_for_out 用

		// Uses master data only: the card comes from CARD_ID, level is fixed at 1, rarity comes
		// from RANK, and the powers come from GetMinStats. The face gets the fixed
		// ID_BTN_UR_OFFICER and is built through the sizer, with no command registered.
		S_FIX_OFFICER rOfficer = GetOfficerFix();
		if(rOfficer == null)
		{
			return;
		}
		GVWPOfficer rParamOfficer = GetParam<GVWPOfficer>();
		S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(rParamOfficer.CARD_ID);
		if(rFixCard == null)
		{
			return;
		}

		InfoWndLbl rTitle = new InfoWndLbl(
			rOfficer.NAME,			// text
			DefsCol.UI,			// color
			MgrSystem.FS_W14,	// sizeX
			this);				// myParent

		MgrWnd.FindDestroy(ID_BTN_UR_OFFICER);
		InfoWnd rInfo = new InfoWnd(ID_BTN_UR_OFFICER, 0, 0, 80, 80, this);

		GVWPFFace rParamFace = new GVWPFFace(rFixCard.IMAGE_ID, rFixCard.RANK, 1, 0, true, true, E_BATTLE_SIDE.INVALID);
		rInfo.PARAM = rParamFace;

		// 作成
		IWIconSpr rIconAp = new IWIconSpr((int)E_SYS_ICON.GEN_ADV, this);
		IWIconSpr rIconBp = new IWIconSpr((int)E_SYS_ICON.GEN_BTL, this);
		IWIconSpr rIconCp = new IWIconSpr((int)E_SYS_ICON.GEN_TRD, this);
		rIconAp.SetRect(0, 0, 22, 22);
		rIconBp.SetRect(0, 0, 22, 22);
		rIconCp.SetRect(0, 0, 22, 22);

		int nAp = rFixCard.GetMinStats(E_OFFICER_POW_KIND.AP);
		int nBp = rFixCard.GetMinStats(E_OFFICER_POW_KIND.BP);
		int nCp = rFixCard.GetMinStats(E_OFFICER_POW_KIND.CP);
		InfoWndLbl rPowAp = new InfoWndLbl(Util.PowVal(nAp), DefsCol.UI, MgrSystem.FS_W12, this);
		InfoWndLbl rPowBp = new InfoWndLbl(Util.PowVal(nBp), DefsCol.UI, MgrSystem.FS_W12, this);
		InfoWndLbl rPowCp = new InfoWndLbl(Util.PowVal(nCp), DefsCol.UI, MgrSystem.FS_W12, this);

		// Sizer
		int nHblank = 85;		// 横幕
		int nVblank = 25;		// 縦幕
		int nVblank2 = 50;		// 縦幕
		int nVblank3 = 75;		// 縦幕
		int nWSIcon = 170;		// インサートウインドウ幅
		int nItv = 5;			// 感覚
		int nPaddingV = 10;		// パディング
		int nPaddingH = 10;		// パディング
		
		//Main
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		{
			// Add
			m_Sizer.Insert(WndLbl.CreateFunc, rTitle);

			// Add Group
			m_Sizer.BeginHorizontal();
			{
				// add
				m_Sizer.Insert(GVWndFFace.CreateFunc, rInfo);
				
				// blank
				m_Sizer.InsertFlexHBlank(nHblank);
				
				m_Sizer.BeginVertical();
				{
					// blank
					m_Sizer.InsertFlexVBlank(nVblank);

					// add group
					m_Sizer.BeginHorizontal();
					{
						// add
						m_Sizer.Insert(WndSprite.CreateFunc, rIconAp);
						m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rPowAp, nWSIcon, nItv);
					}
					m_Sizer.EndHorizontal();

					// blank
					m_Sizer.InsertFlexVBlank(nVblank2);

					// add group
					m_Sizer.BeginHorizontal();
					{
						// add
						m_Sizer.Insert(WndSprite.CreateFunc, rIconBp);
						m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rPowBp, nWSIcon, nItv);
					}
					m_Sizer.EndHorizontal();

					// blank
					m_Sizer.InsertFlexVBlank(nVblank3);

					// add group
					m_Sizer.BeginHorizontal();
					{
						// add
						m_Sizer.Insert(WndSprite.CreateFunc, rIconCp);
						m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rPowCp, nWSIcon, nItv);
					}
					m_Sizer.EndHorizontal();
				}
				m_Sizer.EndVertical();
			}
			m_Sizer.EndHorizontal();
		}
		m_Sizer.EndVertical();

		//パディング足して作成
		m_Sizer.Create(nPaddingH, nPaddingV);
	}
	
	/// <summary>
	/// 武将データを取得する
	/// @return 武将データ情報リスト
	/// </summary>
	protected S_FIX_OFFICER GetOfficerFix()
	{
		// Two-step lookup from CARD_ID to the card and then from OFFICER_ID to the officer.
		// Returns null if either step finds nothing.
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		S_FIX_CARD rFix = MgrGVFix.FindDataCard(rParam.CARD_ID);
		if(rFix == null)
		{
			return null;
		}
		S_FIX_OFFICER rOfficerFix = MgrGVFix.FindDataOfficer(rFix.OFFICER_ID);
		if(rOfficerFix == null)
		{
			return null;
		}
		return rOfficerFix;
	}

	/// <summary>
	/// 武将情報を取得する
	/// @return 武将情報
	/// </summary>
	protected S_INFO_CARD GetCardInfo()
	{
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		// Looks up the parameter's UID with FindAll. Returns null when the card is not found.
		S_INFO_CARD pInfo = MgrGVPlayer.CARD_LIST.FindAll(rParam.UID);
		if(pInfo == null)
		{
			return null;
		}
		
		return pInfo;
	}
	
	/// <summary>
	/// レンタル武将情報を取得する
	/// </summary>
	protected S_INFO_CARD GetRentalInfo()
	{
		// Returns null when there is no rental, no BP card, or a BP card whose ID is 0.
		if(MgrGVPlayer.RENTAL == null
		|| MgrGVPlayer.RENTAL.BP == null
		|| MgrGVPlayer.RENTAL.BP.ID == 0)
		{
			return null;
		}
		
		return MgrGVPlayer.RENTAL.BP;
	}
	
	/// <summary>
	/// キーマン武将情報を取得する
	/// @return キーマン武将情報
	/// </summary>
	protected S_INFO_CARD GetCardInfoFromStock()
	{
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		// Tries the stock list first, then falls back to the UR key man list.
		S_INFO_CARD pInfo = MgrGVPlayer.CARD_LIST.FindStock(rParam.UID);
		if(pInfo == null)
		{
			pInfo = MgrGVPlayer.CARD_LIST.FindURKeyMan(rParam.UID);
			if(pInfo == null)
			{
				return null;
			}
		}
		
		return pInfo;
	}

	/// <summary>
	/// 武将情報情報を取得する
	/// @return 武将情報情報
	/// </summary>
	protected S_INFO_CARD GetCardInfoFromHomebase()
	{
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		// Checks only the homebase list. Returns null if the UID is absent there.
		S_INFO_CARD pInfo = MgrGVPlayer.CARD_LIST.FindHomebase(rParam.UID);
		if(pInfo == null)
		{
			return null;
		}
		
		return pInfo;
	}

	/// <summary>
	/// StockとHomeの情報を取得する
	/// @return 武将情報のコピー
	/// </summary>
	protected S_INFO_CARD GetCardInfoFromAll()
	{
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		S_INFO_CARD pInfo = null;
		// Order matters here: a UID present in more than one list resolves to the first list
		// searched that contains it.
		pInfo = MgrGVPlayer.CARD_LIST.Find(rParam.UID);
		if(pInfo != null)
		{
			return pInfo;
		}
		pInfo = MgrGVPlayer.CARD_LIST.FindStock(rParam.UID);
		if(pInfo != null)
		{
			return pInfo;
		}
		pInfo = MgrGVPlayer.CARD_LIST.FindHomebase(rParam.UID);
		if(pInfo != null)
		{
			return pInfo;
		}
		return null;
	}
	
	/// <summary>
	/// 武将オブジェクトの点滅を更新
	/// </summary>
	protected void UpdateBlink()
	{
		// Runs only while BLINK is set. Restarting with the same parameters each time the frame
		// reports it has stopped keeps the pulse continuous. If the frame is missing, nothing
		// happens.
		if(BLINK == false)
			return ;

		//点滅が止まっていたら再開
		WndBase pBlink = MgrWnd.Find(ID_WND_BLINK);
		if(pBlink != null && pBlink.IsBlink() == false)
		{
			pBlink.BlinkWindow(E_BLINK_TYPE.SIN, 0.5f, 0.5f, new Color(1.0f, 150.0f/255.0f, 0.0f));
		}
	}

	protected void Receive(int nReceiveID)
	{
		// Requires SWAPPABLE, a target other than the capture window, both windows found, both
		// carrying S_INFO_UID params, and different UIDs. If the selected window holds A and the
		// receiver holds B, the selected window is posted B and the receiver is posted A, both
		// with command 23. MgrWnd.SELECTED must be non-null; the caller checks this.
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		if(rParam.SWAPPABLE == false)
			return ;

		if(nReceiveID == MgrWnd.CAPTURE_ID)
			return;
		
		WndBase rReceive = MgrWnd.Find(nReceiveID);
		if(rReceive == null)
			return ;
		
		S_INFO_UID rReceiveUID = rReceive.PARAM as S_INFO_UID;
		if(rReceiveUID == null)
			return ;

		WndBase rSend = MgrWnd.Find(MgrWnd.SELECTED.ID);
		if(rSend == null)
			return ;

		S_INFO_UID rSendUID = rSend.PARAM as S_INFO_UID;
		if(rSendUID == null)
			return ;

		if(rReceiveUID == rSendUID)
			return ;
		
		rSend.DirectPost(rSend.ID, 23, rReceiveUID);//ここはselected
		rReceive.DirectPost(rReceive.ID, 23, rSendUID);
	}
	
	protected bool FUNC_BTN_OFFICER(int _type, object _param)
	{
		switch(_type)
		{
		//強制
		case 0:
			// A long press on a nonzero UID posts command 21 upward. If the post is accepted, the
			// tap is finished and no selection logic runs.
			if(MgrInput.Inst.IsLongPress(this))
			{
				S_INFO_UID rUID = _param as S_INFO_UID;
				if(rUID != null && rUID != 0ul)
				{
					if(PostCommand(m_nID, 21, _param))
					{
						return true;
					}
				}
			}

			//自身がselect済みでないなら 自身の頭でselect
			//select済みならreceive
			if(MgrWnd.SELECTED != null)
			{
				Receive(ID_BTN_OFFICER);
				MgrWnd.SelectEnd();
			}
			else
			{
				S_INFO_UID rUID = _param as S_INFO_UID;
				if(rUID != null && rUID != 0ul)
				{
					GVWPOfficer rOfficer = GetParam<GVWPOfficer>();
					MgrWnd.SelectBegin(ID_BTN_OFFICER, rUID, rOfficer.TYPE);
				}
			}

			//キャンセル、挨拶用に常時伝搬
			PostCommand(m_nID, 0, _param);

			return true;
		
		// Commands 3 and 4 start and end capture, then fall through to return false.
		case 3:	BeginCapture();	break;
		case 4:	EndCapture();	break;
		
		//スワップ処理
		case 23:
			{
				// Adopts the UID received from Receive. LV and CARD_ID are refreshed from the
				// general card list, or reset to 0 when the UID is not there. The new UID is then
				// forwarded upward, and m_bInvalidate marks the window for redraw.
				GVWPOfficer rOfficer = GetParam<GVWPOfficer>();
				S_INFO_UID rUID = _param as S_INFO_UID;
				rOfficer.UID = rUID;

				//再描画したらパワーとかも変わるからね？全部描画しなおすかな
				S_INFO_CARD cInfo = MgrGVPlayer.CARD_LIST.Find(rUID);
				if(cInfo != null)
				{
					rOfficer.LV = cInfo.LV;
					rOfficer.CARD_ID = cInfo.ID;
				}
				else
				{
					rOfficer.LV = 0;
					rOfficer.CARD_ID = 0;
				}

				PostCommand(ID, 23, rUID);
				m_bInvalidate = true;

				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 編成提督入れ替え用受信関数
	/// @param nReceiveID 送信先の提督ID
	/// </summary>
	protected void ArmySelectReceive(int nReceiveID)
	{
		// Ally slots return at once. Unlike Receive, this posts the parameter's MANAGE_ID to the
		// selected window rather than exchanging UIDs, and it stops silently when both windows
		// carry the same UID. A receiver without a UID is allowed.
		GVWPOfficer rParam = GetParam<GVWPOfficer>();
		if(rParam.BATTLE_SIDE == E_BATTLE_SIDE.ALLY)
			return ;

		if(nReceiveID == MgrWnd.CAPTURE_ID)
			return;
		
		WndBase rReceive = MgrWnd.Find(nReceiveID);
		if(rReceive == null)
			return ;
			
		WndBase rSend = MgrWnd.Find(MgrWnd.SELECTED.ID);
		if(rSend == null)
			return ;
		
		// 入れ替えの参照天が同じだとしずかにかえる
		S_INFO_UID rSendUID = rSend.PARAM as S_INFO_UID;
		S_INFO_UID rFromUID = rReceive.PARAM as S_INFO_UID;
		if(rFromUID != null && rFromUID == rSendUID)
			return ;
		
		rSend.DirectPost(rSend.ID, 23, rParam.MANAGE_ID);
	}

	/// <summary>
	/// 編成提督行動用ファンクション
	/// </summary>
	protected bool FUNC_BTN_ARMY_SELECT(int _type, object _param)
	{
		// A disabled window returns false. Once enabled, every command type returns true,
		// including types not handled below.
		if(isEnabled == false)
			return false;
		switch (_type)
		{
		case 0:
			GVWPOfficer rParam = GetParam<GVWPOfficer>();
			if(MgrWnd.SELECTED != null)
			{
				// 自身のselctが切れていないなら切る 自身がselectの対象なら切る
				if(MgrWnd.SELECTED.ID == ID_BTN_ARMY_SELECT)
				{
					MgrWnd.SelectEnd();
				}
				else
				{
					// 出撃側からの入れ替え
					if(rParam.BATTLE_SIDE == E_BATTLE_SIDE.ALLY)
					{
						// 入れ替え情報通知
						WndBase rReceive = MgrWnd.Find(MgrWnd.SELECTED.ID);
						if(rReceive != null)
						{
							rReceive.DirectPost(rReceive.ID, 24, rParam);
						}
						MgrWnd.SelectEnd();
						S_INFO_UID rUID = _param as S_INFO_UID;
						if(rUID != null && rUID != 0ul)
						{
							MgrWnd.SelectBegin(ID_BTN_ARMY_SELECT, rUID, rParam.TYPE);
						}
						else
						{
							MgrWnd.SelectBegin(ID_BTN_ARMY_SELECT, rUID, rParam.TYPE);
						}
					}
					// 相手を自身にセットする場合
					else
					{
						// A non-ally slot takes the selected officer through ArmySelectReceive,
						// then ends the selection.
						ArmySelectReceive(ID_BTN_ARMY_SELECT);
						MgrWnd.SelectEnd();
					}
				}
			}
			else
			{
				// With no selection, a slot with a nonzero UID, or any ally slot, starts a
				// selection; an empty non-ally slot starts nothing.
				S_INFO_UID rUID = _param as S_INFO_UID;
				if(rUID != null && rUID != 0ul)
				{
					MgrWnd.SelectBegin(ID_BTN_ARMY_SELECT, rUID, rParam.TYPE);
				}
				else if(rParam.BATTLE_SIDE == E_BATTLE_SIDE.ALLY)
				{
					MgrWnd.SelectBegin(ID_BTN_ARMY_SELECT, rUID, rParam.TYPE);
				}
			}

			//キャンセル、挨拶用に常時伝搬
			PostCommand(m_nID, 0, _param);

			return true;

		//自分を入れ替えたから、相手にスワップ要求を送信
		case 24:
			// Commands 24 and 23 are forwarded upward unchanged under this window's ID.
			PostCommand(ID, _type, _param);
			return true;

		case 23:
			PostCommand(ID, _type, _param);
			return true;

		}	
		return true;
	}
}
