/*
 * Builds a debug window for editing the officers the player owns and sending those edits to the
 * server. OnCreate lays out edit fields and labels with a WndSizer, then builds the officer list,
 * its page buttons and an update button, and registers a command handler for each. Per-officer
 * values are cached in seven dictionaries keyed by card UID, so edits survive switching between
 * officers. Clicking an officer in the list stores the current field values for the old selection
 * and loads the new one into the fields. The update button packs the fields into an EDIT_OFFICER
 * request, and on success the card list and the officer list are rebuilt from the reply.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVMDChildEditOfficer : GVMDChildEditBase
{
    #region ローカル定数.

    // ページ操作ボタン位置.
    private const int PAGE_X = 209;
	/// <summary>
	/// Screen position handed to GVChildPageButtons.MakePageButton for the list's page controls.
	/// </summary>
	private const int PAGE_Y = 415;

    #endregion

    #region クラス変数.

    /// <summary>
    /// Per-officer caches keyed by card UID. All seven always hold the same key set, because they
    /// are cleared, filled, removed from and added to together. FUNC_CHILD_LIST reads every one of
    /// them with the indexer, so a UID missing from any of them would throw KeyNotFoundException.
    /// </summary>
    private Dictionary<ulong, byte> m_htOfficerLv;
    private Dictionary<ulong, byte> m_htBreakCount;
    private Dictionary<ulong, byte> m_htDeed;
    private Dictionary<ulong, ushort> m_htSkillID;
    private Dictionary<ulong, byte> m_htSkillLv;
    private Dictionary<ulong, byte> m_htBonus;
    private Dictionary<ulong, byte> m_htShipSkill;

    /// <summary>
    /// Currently selected card UID, or 0 until an officer is picked. The other m_nSelected fields
    /// mirror its cached values as ints for display in the edit fields.
    /// </summary>
    private ulong m_nSelectedUID;
    private int m_nSelectedLV;
    private int m_nSelectedBreakCount;
    private int m_nSelectedDeed;
    private int m_nSelectedSkillID;
    private int m_nSelectedSkillLV;
    private int m_nSelectedBonus;
    private int m_nSelectedShipSkill;

    /// <summary>
    /// Window IDs are taken from MgrWnd when each instance is constructed, so every window and
    /// command registered below is addressed by these fields rather than by fixed numbers.
    /// </summary>
    private int ID_EDIT_GET_OFFICER = MgrWnd.GetNewWindowID();
    private int ID_EDIT_OFFICER_LV = MgrWnd.GetNewWindowID();
    private int ID_EDIT_BREAK_COUNT = MgrWnd.GetNewWindowID();
    private int ID_EDIT_DEED = MgrWnd.GetNewWindowID();
    private int ID_EDIT_SKILL_ID = MgrWnd.GetNewWindowID();
    private int ID_EDIT_SKILL_LV = MgrWnd.GetNewWindowID();
    private int ID_EDIT_BONUS = MgrWnd.GetNewWindowID();
    private int ID_EDIT_SHIP_SKILL = MgrWnd.GetNewWindowID();

    private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
    private int ID_LBL_OFFICER_DATA = MgrWnd.GetNewWindowID();
    private int ID_LBL_SKILL_NAME=MgrWnd.GetNewWindowID();
    private int ID_CHILD_PAGE_BTNS = MgrWnd.GetNewWindowID();
    private int ID_WND_UPDATE = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Starting position of the caption label. The skill name label is created with the same
    /// values, and the sizer then places both labels in one row.
    /// </summary>
    private int X_LBL_OFFICER_DATA = 360;
    private int Y_LBL_OFFICER_DATA = 60;

    /// <summary>
    /// Text of the last officer header shown in the caption label, built in FUNC_CHILD_LIST.
    /// </summary>
    private string m_strLblMes = string.Empty;

    #endregion

    #region 実装 -MonoBehaviour-.

    /// <summary>
    /// Unity calls these message methods by name. Each one only forwards to the base class, so the
    /// base setup and per-frame work still run.
    /// </summary>
    void Start()
	{
		base.Start();
	}

	void Update()
	{
		base.Update();
	}

	#endregion

	/// <summary>
	/// ウィンドウ生成処理.
	/// </summary>
	public override void OnCreate()
	{
        // The dictionaries are created here rather than at declaration, so MakeOfficerList, which
        // runs later in this method, must not be called before OnCreate.
        m_htOfficerLv = new Dictionary<ulong, byte>();
        m_htDeed = new Dictionary<ulong, byte>();
        m_htSkillID = new Dictionary<ulong, ushort>();
        m_htSkillLv = new Dictionary<ulong, byte>();
        m_htBonus = new Dictionary<ulong, byte>();
        m_htShipSkill = new Dictionary<ulong, byte>();
        m_htBreakCount = new Dictionary<ulong, byte>();

        // ============================================================
        // タイトルラベル.
        InfoWndLbl title = new InfoWndLbl("航海士新規取得（ID入力）", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W12, this);

        // 入力ラベル.

        InfoWndLbl officertxt = new InfoWndLbl("選択航海士のLV:", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W12, this);
        InfoWndLbl breaktxt = new InfoWndLbl("突破回数:", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W12, this);
        InfoWndLbl deedtxt = new InfoWndLbl("勲功:", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W12, this);
        InfoWndLbl skillidtxt = new InfoWndLbl("スキルID:", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W12, this);
        InfoWndLbl skilllvtxt = new InfoWndLbl("スキルLV:", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W12, this);
        InfoWndLbl bonustxt = new InfoWndLbl("能力値ボーナス:", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W12, this);
        InfoWndLbl aptitudetxt = new InfoWndLbl("適応力:", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W12, this);

        // 取得する航海士ID.
        InfoWnd getofficer = new InfoWnd(ID_EDIT_GET_OFFICER, 120, 27, this);
        // The field for the new officer ID to grant starts at "0". FUNC_SYNC_EDIT_DATA reads it as
        // a ushort, and CB_EDIT_DATA_S resets it to "0" after a successful send.
        getofficer.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0", 6, -2);    // テキストセット.

        // 入力フォーム.
        InfoWnd officer_lv = new InfoWnd(ID_EDIT_OFFICER_LV, 70, 27, this);
        officer_lv.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0",6,-2);  

        InfoWnd deed = new InfoWnd(ID_EDIT_DEED, 70, 27, this);
        deed.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0", 6, -2);

        InfoWnd ski = new InfoWnd(ID_EDIT_SKILL_ID, 70, 27, this);
        ski.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0", 6, -2);

        InfoWnd skillv = new InfoWnd(ID_EDIT_SKILL_LV, 70, 27, this);
        skillv.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0", 6, -2);

        InfoWnd bc = new InfoWnd(ID_EDIT_BREAK_COUNT, 70, 27, this);
        bc.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0", 6, -2);

        InfoWnd bo = new InfoWnd(ID_EDIT_BONUS, 70, 27, this);
        bo.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0", 6, -2);

        InfoWnd ship_skill = new InfoWnd(ID_EDIT_SHIP_SKILL, 70, 27, this);
        ship_skill.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0", 6, -2);

        InfoWndLbl caption = new InfoWndLbl(this.ID_LBL_OFFICER_DATA, "↓リストの航海士をクリック", DefsCol.UI, this.X_LBL_OFFICER_DATA, this.Y_LBL_OFFICER_DATA, MgrSystem.FS_W12, this); // キャプション.
        InfoWndLbl skill_name = new InfoWndLbl(this.ID_LBL_SKILL_NAME, string.Empty, DefsCol.UI, this.X_LBL_OFFICER_DATA, this.Y_LBL_OFFICER_DATA, MgrSystem.FS_W12, this);

        // ウィンドウサイザー生成.
        m_Sizer = new WndSizer();

        // Layout is one vertical stack of rows: the title with the new-officer field, a 6-pixel
        // gap, two rows of label and field pairs separated by 20-pixel gaps, a 12-pixel gap, then
        // the caption and skill name row.
        m_Sizer.BeginVertical();

        m_Sizer.BeginHorizontal();
        {
           // タイトル.
           m_Sizer.Insert(WndLbl.CreateFunc, title);

            // 取得航海士.
           m_Sizer.Insert(ChildEdit.CreateFunc, getofficer);
        }
        m_Sizer.EndHorizontal();

        // 上下 VBlank入れます
        m_Sizer.InsertVBlank(6);

        m_Sizer.BeginHorizontal();
        {
            // 航海士LV.
            m_Sizer.Insert(WndLbl.CreateFunc, officertxt);

            // 入力フォーム.
            m_Sizer.Insert(ChildEdit.CreateFunc, officer_lv);
            // 左右 HBlank入れます
            m_Sizer.InsertHBlank(20);

            // 勲功.
            m_Sizer.Insert(WndLbl.CreateFunc, deedtxt);

            m_Sizer.Insert(ChildEdit.CreateFunc, deed);
            // 左右 HBlank入れます
            m_Sizer.InsertHBlank(20);

            // スキルID.
            m_Sizer.Insert(WndLbl.CreateFunc, skillidtxt);

            m_Sizer.Insert(ChildEdit.CreateFunc, ski);
            // 左右 HBlank入れます
            m_Sizer.InsertHBlank(20);

            // スキルLv.
            m_Sizer.Insert(WndLbl.CreateFunc, skilllvtxt);

            m_Sizer.Insert(ChildEdit.CreateFunc, skillv);
            // 左右 HBlank入れます
            m_Sizer.InsertHBlank(20);

            // 突破回数.
            m_Sizer.Insert(WndLbl.CreateFunc, breaktxt);

            m_Sizer.Insert(ChildEdit.CreateFunc, bc);

        }
        m_Sizer.EndHorizontal();


        m_Sizer.BeginHorizontal();
        {
            // 能力値ボーナス
            m_Sizer.Insert(WndLbl.CreateFunc, bonustxt);

            m_Sizer.Insert(ChildEdit.CreateFunc, bo);
            // 左右 HBlank入れます
            m_Sizer.InsertHBlank(20);

            //適応力
            m_Sizer.Insert(WndLbl.CreateFunc, aptitudetxt);

            m_Sizer.Insert(ChildEdit.CreateFunc, ship_skill);
        }
        m_Sizer.EndHorizontal();


        // 上下 VBlank入れます
        m_Sizer.InsertVBlank(12);

        m_Sizer.BeginHorizontal();
        {
            // キャプション.
            m_Sizer.Insert(WndLbl.CreateFunc, caption);

            // 左右 HBlank入れます
            m_Sizer.InsertHBlank(200);

            m_Sizer.Insert(WndLbl.CreateFunc, skill_name);
        }
        m_Sizer.EndHorizontal();

        // EndVertical must close the outer group before Create builds the child windows from the
        // layout.
        m_Sizer.EndVertical();

        // ウィンドウ生成実行.
        m_Sizer.Create(10, 20);

        // The list is built after the sizer windows exist. The page buttons come after the list,
        // because they are tied to ID_CHILD_LIST.
        this.MakeOfficerList();
        this.MakePageButton();

        // ============================================================
        // 更新ボタン生成.
        InfoWndLblBtnR btnUPdate = new InfoWndLblBtnR(ID_WND_UPDATE, "更新する", DefsCol.UI,10,50,100,50, this);
        // The update button is created directly at its own coordinates, outside the sizer layout.
        WndLblBtn.CreateFunc(btnUPdate);

        // ============================================================
        // データ更新命令.
        RegCommand(ID_WND_UPDATE, this.FUNC_SYNC_EDIT_DATA);

        // アイコンを選択したら航海士データ表示.
        RegCommand(this.ID_CHILD_LIST, this.FUNC_CHILD_LIST);

        // ページ操作命令登録.
        RegCommand(this.ID_CHILD_PAGE_BTNS, this.FUNC_CHILD_PAGEBTNS);

        // ============================================================
        // 親クラスの関数.
        // 忘れるna.
        base.OnCreate();
	}

	#region 実装.

	/// <summary>
	/// 幅計算.
	/// </summary>
	public static new int CalcWidth()
	{
		// Fixed window size of 920 by 400. The static methods are declared with new, so they hide
		// the base class versions instead of overriding them.
		return 800+120;
	}

	/// <summary>
	/// 高さ計算.
	/// </summary>
	public static new int CalcHeight()
	{
		return 400;	
	}
	#endregion

	/// <summary>
	/// アイコン配置.
	/// </summary>
	protected void MakeOfficerList()
    {
        // Clearing every cache first lets this method be called again after a server update. Any
        // edits not yet sent are lost when that happens.
        m_htOfficerLv.Clear();
        m_htBreakCount.Clear();
        m_htDeed.Clear();
        m_htSkillID.Clear();
        m_htSkillLv.Clear();
        m_htBonus.Clear();
        m_htShipSkill.Clear();

        // 派遣.

        foreach (S_INFO_CARD tmpCard in MgrGVPlayer.CARD_LIST.COMMISION_ARRAY)
        {
            if (tmpCard == null)
            {
                continue;
            }

            // 無効UID.
            if (tmpCard.UID.ID <= 0)
            {
                continue;
            }
            
            m_htOfficerLv.Add(tmpCard.UID.ID, (byte)tmpCard.LV);
            m_htBreakCount.Add(tmpCard.UID.ID, (byte)tmpCard.BREAK_COUNT);
            m_htDeed.Add(tmpCard.UID.ID, tmpCard.DEEDS);
            m_htSkillID.Add(tmpCard.UID.ID, tmpCard.SKILL);
            m_htSkillLv.Add(tmpCard.UID.ID, tmpCard.SKILL_LV);
            m_htBonus.Add(tmpCard.UID.ID, tmpCard.BONUS);
            m_htShipSkill.Add(tmpCard.UID.ID, (byte)tmpCard.SKILL_POINT);
        }

        foreach (S_INFO_CARD tmpCard in MgrGVPlayer.CARD_LIST.HOMEBASE_ARRAY)
        {
            if (tmpCard == null)
            {
                continue;
            }

            // 無効UID.
            if (tmpCard.UID.ID <= 0)
            {
                continue;
            }

            m_htOfficerLv.Add(tmpCard.UID.ID, (byte)tmpCard.LV);
            m_htBreakCount.Add(tmpCard.UID.ID, (byte)tmpCard.BREAK_COUNT);
            m_htDeed.Add(tmpCard.UID.ID, tmpCard.DEEDS);
            m_htSkillID.Add(tmpCard.UID.ID, tmpCard.SKILL);
            m_htSkillLv.Add(tmpCard.UID.ID, tmpCard.SKILL_LV);
            m_htBonus.Add(tmpCard.UID.ID, tmpCard.BONUS);
            m_htShipSkill.Add(tmpCard.UID.ID, (byte)tmpCard.SKILL_POINT);
        }

        // 同じ航海士リスト登録.
        MgrWnd.FindDestroy(this.ID_CHILD_LIST);

        // The list's size values are GVChildCharaList's own computed width and height, each
        // reduced by 100. The list is placed at vertical offset 160 and opened in COMMISSION mode
        // starting at 0.
        int x = (GVChildCharaList.CalcWidth() -100);
        int y = (GVChildCharaList.CalcHeight()-100);
        int childY = 160;

        MgrWnd.CreateWindow<GVChildCharaList>(new InfoWnd(ID_CHILD_LIST, 0, childY, x, y, this) { PARAM = new GVCPCharaList(GVCPCharaList.E_MODE.COMMISSION, 0) });
    }

    /// <summary>
    /// Writes the current edit field values into the caches for the selected officer. With no
    /// selection (UID 0) it does nothing. Remove followed by Add acts as an overwrite, since Remove
    /// simply returns false when the key is absent.
    /// </summary>
    protected void RefreshDict()
    {
        if (m_nSelectedUID <= 0)
        {
            return;
        }

        m_htOfficerLv.Remove(m_nSelectedUID);
        m_htBreakCount.Remove(m_nSelectedUID);
        m_htDeed.Remove(m_nSelectedUID);
        m_htSkillID.Remove(m_nSelectedUID);
        m_htSkillLv.Remove(m_nSelectedUID);
        m_htBonus.Remove(m_nSelectedUID);
        m_htShipSkill.Remove(m_nSelectedUID);

        m_htOfficerLv.Add(m_nSelectedUID, GetEditValueByte(ID_EDIT_OFFICER_LV));
        m_htBreakCount.Add(m_nSelectedUID, GetEditValueByte(ID_EDIT_BREAK_COUNT));
        m_htDeed.Add(m_nSelectedUID, GetEditValueByte(ID_EDIT_DEED));
        m_htSkillID.Add(m_nSelectedUID, GetEditValueUshort(ID_EDIT_SKILL_ID));
        m_htSkillLv.Add(m_nSelectedUID, GetEditValueByte(ID_EDIT_SKILL_LV));
        m_htBonus.Add(m_nSelectedUID, GetEditValueByte(ID_EDIT_BONUS));
        m_htShipSkill.Add(m_nSelectedUID, GetEditValueByte(ID_EDIT_SHIP_SKILL));
    }

    /// <summary>
    /// 航海士アイコンを押したらデータを表示する.
    /// </summary>
    protected bool FUNC_CHILD_LIST(int _type, object _param)
    {
        // アイコンを押したら.
        if (_type == (int)E_COMMAND_TYPE.GRID_SELECT)
        {
            // This must run before m_nSelectedUID is replaced below, so the fields still showing
            // the previous officer are saved under that officer's UID. If a lookup then fails, the
            // selection stays on the previous officer.
            RefreshDict();

            // ここからはじめる.
            S_INFO_CARD card = MgrGVPlayer.CARD_LIST.FindAll((ulong)_param);
            // The click is rejected unless the card, its fixed card data and its fixed officer
            // data all resolve. Only after that does the selection change.
            if (card == null)
            {
                return false;
            }

            S_FIX_CARD fixCard = MgrGVFix.FindDataCard(card.ID);
            if (fixCard == null)
            {
                return false;
            }

            S_FIX_OFFICER fixData = MgrGVFix.FindDataOfficer(fixCard.OFFICER_ID);
            if (fixData == null)
            {
                return false;
            }

            m_nSelectedUID = (ulong)_param;
            // The fields are loaded from the caches, not from the card itself. An officer edited
            // earlier but not yet sent therefore shows the edited values.
            m_nSelectedLV = (int)m_htOfficerLv[m_nSelectedUID];
            m_nSelectedBreakCount = (int)m_htBreakCount[m_nSelectedUID];
            m_nSelectedDeed = (int)m_htDeed[m_nSelectedUID];
            m_nSelectedSkillID = (int)m_htSkillID[m_nSelectedUID];
            m_nSelectedSkillLV = (int)m_htSkillLv[m_nSelectedUID];
            m_nSelectedBonus = (int)m_htBonus[m_nSelectedUID];
            m_nSelectedShipSkill = (int)m_htShipSkill[m_nSelectedUID];

            m_strLblMes = string.Format("{0} ID:{1}, UID:{2}", fixData.NAME, card.ID, card.UID.ID);

            WndLbl lbl = MgrWnd.Find(this.ID_LBL_OFFICER_DATA) as WndLbl;
            if (lbl == null)
            {
                return false;
            }

            WndLbl lblSkill = MgrWnd.Find(this.ID_LBL_SKILL_NAME) as WndLbl;
            if (lblSkill == null)
            {
                return false;
            }

            string skill=string.Empty;

            // An unknown skill ID leaves the skill label empty instead of failing the selection.
            S_FIX_SKILL fixSkill = MgrGVFix.FindDataSkill(m_nSelectedSkillID);
            if (fixSkill != null)
            {
                skill = fixSkill.NAME;
            }

           // SKILL
            lbl.SetText(m_strLblMes);
            lblSkill.SetText(skill);

            SetTextToEdit(this.ID_EDIT_OFFICER_LV, m_nSelectedLV.ToString());
            SetTextToEdit(this.ID_EDIT_BREAK_COUNT, m_nSelectedBreakCount.ToString());
            SetTextToEdit(this.ID_EDIT_DEED, m_nSelectedDeed.ToString());
            SetTextToEdit(this.ID_EDIT_SKILL_ID, m_nSelectedSkillID.ToString());
            SetTextToEdit(this.ID_EDIT_SKILL_LV, m_nSelectedSkillLV.ToString());
            SetTextToEdit(this.ID_EDIT_BONUS, m_nSelectedBonus.ToString());

  
            SetTextToEdit(this.ID_EDIT_SHIP_SKILL, m_nSelectedShipSkill.ToString());



            return true;
        }

        return false;
    }

	#region 航海士登録関連.

	/// <summary>
	/// データ同期.
	/// </summary>
	protected bool FUNC_SYNC_EDIT_DATA(int _type, object _param)
	{
		// The request is sent only for COMMAND events, but the method reports every event as
		// handled.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // データ更新.
            RefreshDict();


            S_SEND_EDIT_OFFICER_DATA sData = new S_SEND_EDIT_OFFICER_DATA();
			sData.GET_OFFICER_ID = this.GetEditValueUshort(this.ID_EDIT_GET_OFFICER);

			// 都合で配列にする☆.
			sData.CARD_UID = new ulong[1];
			sData.CARD_LV = new byte[1];
            sData.CARD_BREAK_COUNT = new byte[1];
            sData.CARD_DEEDS = new byte[1];
            sData.CARD_SKILL = new ushort[1];
            sData.CARD_SKILL_LV = new byte[1];
            sData.CARD_BONUS = new byte[1];
            sData.CARD_SKILL_POINT = new byte[1];
            sData.CARD_BREAK_COUNT = new byte[1];

            sData.CARD_UID[0] = this.m_nSelectedUID;
			sData.CARD_LV[0] = this.GetEditValueByte(this.ID_EDIT_OFFICER_LV);
            sData.CARD_BREAK_COUNT[0] = this.GetEditValueByte(this.ID_EDIT_BREAK_COUNT);
            sData.CARD_DEEDS[0] = this.GetEditValueByte(this.ID_EDIT_DEED);
            sData.CARD_SKILL[0] = this.GetEditValueUshort(this.ID_EDIT_SKILL_ID);
            sData.CARD_SKILL_LV[0] = this.GetEditValueByte(this.ID_EDIT_SKILL_LV);
            sData.CARD_BONUS[0] = this.GetEditValueByte(this.ID_EDIT_BONUS);
            sData.CARD_SKILL_POINT[0] = this.GetEditValueByte(this.ID_EDIT_SHIP_SKILL);

			// The success and error callbacks are registered before Send, so a reply cannot arrive
			// before anything is listening for it.
			MgrGVProtcol.RegCallBack(E_PROTO.EDIT_OFFICER, this.CB_EDIT_DATA_S, this.CB_EDIT_DATA_E);
			MgrGVProtcol.Send(E_PROTO.EDIT_OFFICER, sData);
        }

		return true;
	}

    /// <summary>
    /// Passed as the callback of the confirmation dialog. Closing the dialog triggers no further
    /// action.
    /// </summary>
    protected void FUNC_CONFIRM(object _param)
    {
    }

	/// <summary>
	/// 航海士データ更新完了.
	/// </summary>
	protected bool CB_EDIT_DATA_S(E_PROTO _proto, object _param)
    {
        Debug.Log("データを更新しました.");

        S_RECV_EDIT_OFFICER_DATA _getdata = _param as S_RECV_EDIT_OFFICER_DATA;
		// Replaces the player's card list with the cards in the server reply. Then MakeOfficerList
		// rebuilds the caches and the list window from it, and the page buttons are recreated for
		// the new list.
		MgrGVPlayer.CARD_LIST.Init(_getdata.GET_CARD());

        this.MakeOfficerList();
        this.MakePageButton();

        // クリア.
        SetTextToEdit(this.ID_EDIT_GET_OFFICER, "0");

        // 一応確認ウィンドウ出す.
        string mes = string.Format("データを更新しました.");
		GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI), this.FUNC_CONFIRM, null, false, true);

		return true;
	}

	/// <summary>
	/// Registered as the error callback for EDIT_OFFICER. It reports the event as handled without
	/// changing any state.
	/// </summary>
	protected bool CB_EDIT_DATA_E(E_PROTO _proto, object _param)
	{

		return true;
    }
    #endregion

    #region 航海士ページボタン操作関連.

    protected void MakePageButton()
    {
        // Creates the page buttons under ID_CHILD_PAGE_BTNS and links them to the list window
        // ID_CHILD_LIST. Their events arrive in FUNC_CHILD_PAGEBTNS.
        GVChildPageButtons.MakePageButton(this.ID_CHILD_PAGE_BTNS, this.ID_CHILD_LIST, PAGE_X, PAGE_Y, this);
    }

    /// <summary>
    /// ページボタン操作.
    /// </summary>
    protected bool FUNC_CHILD_PAGEBTNS(int _type, object _param)
    {
        // On REFRESH, _param carries the new page number, which is applied to the list window
        // before it redraws. If the list window is missing, the event is reported as handled.
        // Otherwise the method returns false.
        if (_type == (int)GVChildPageButtons.E_COM.REFRESH)
        {
            GVChildCharaList child = MgrWnd.Find(this.ID_CHILD_LIST) as GVChildCharaList;
            if (child == null)
            {
                return true;
            }

            child.CUR_PAGE_NUM = (int)_param;

            child.Refresh();
        }

        return false;
    }

    #endregion
}
