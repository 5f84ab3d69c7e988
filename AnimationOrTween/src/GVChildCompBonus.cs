/// <summary>
/// Shows a reward panel after a dig. OnCreate reads the S_RECV_DIG_END_DATA parameter, looks up the
/// ruin by DIG_BONUS, and draws the title sprite and completion message. It then lays out one
/// reward row with WndSizer: discovery details for DISCOVERY rewards, or an icon, name and count
/// from the unpacked reward value for any other type. A left trigger posts CLOSE to the owner.
/// </summary>
public class GVChildCompBonus : ChildBase
{
	/// <summary>
	/// Command codes posted to the owner.
	/// </summary>
	public enum E_COM
	{
		INVALID			= 22,			// 無効.
		CLOSE			= 23,			// 終了.
	} ;

	/// <summary>
	/// Side length of the square discovery icon.
	/// </summary>
	int ICON_SIZE_S	= 48;

	void Start()
	{
		base.Start();
	}

	void Update()
	{
		// 閉じる.
		if (MgrInput.Inst.IsTrigLeft()) {
			// Posted on every frame with a left trigger; this panel does not close itself.
			PostCommand(ID, (int)E_COM.CLOSE) ;
		}
		base.Update();
	}

	// 生成.
	public override void OnCreate ()
	{
		S_RECV_DIG_END_DATA	data = this.GetParam<S_RECV_DIG_END_DATA>() ;
		S_FIX_RUIN	cRuin = MgrGVFix.FindDataRuin(data.DIG_BONUS) ;
		int	nType = cRuin.FIVER_BONUS ;
		int	nID   = cRuin.FIVER_BONUS_VAL ;

		// 【完全探索】を表示.
		WndSprite.CreateFunc(new IWTextCGSpr(22, CalcWidth()/2 - 57, 0, this)) ;

		// 枠類作成.
		WndBase wndLine = MgrWnd.CreateWindow<WndBase>(new InfoWnd(0, 52, CalcWidth(), CalcHeight()-52,this)) ;

		// メッセージ　【任務　宮殿語り】を完全探索した！.
		string	strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_COMPLETE_SEARCH, cRuin.NAME) ;
		WndLbl.CreateFunc(new InfoWndLbl(strMes, DefsCol.UI, 30, 20, MgrSystem.FS_W16, wndLine)) ;

		// 報酬の内容でメッセージ作成.
		switch (nType) {
		case (int)E_REWARD_TYPE.DISCOVERY :	// 発見物.
			MakeDiscoverContents(nType, nID, wndLine) ;
			break ;
		default :					// アイテム・所持金・疎通値.
			// 一塊になった値をバラす.
			ushort	type = 0 ;
			ushort	value = 0 ;
			// Unpacks the combined type and value into a reward ID and count. MakeOtherContents
			// receives the original nType along with that pair.
			DefsReward.ConvLumpToReward(nType, nID, ref type, ref value);

			MakeOtherContents(nType, type, value, wndLine) ;
			break ;
		}

		base.OnCreate () ;
	}

	public static int CalcWidth()
	{
		// Fixed panel size of 360x250. The title is placed at 360/2 - 57 = 123, and the frame
		// starts 52 down with height 250 - 52 = 198.
		return 360 ;
	}

	public static int CalcHeight()
	{
		return 250 ;
	}

	/// <summary>
	/// 所持金のアイテムメッセージ作成.
	/// </summary>
	/// <param name="nType">タイプ.</param>
	/// <param name="nID">ID.</param>
	/// <param name="nNum">数量.</param>
	/// <param name="wndParent">親ウィンドウ.</param>
	protected void MakeOtherContents(int nType, ushort nID, ushort nNum, WndBase wndParent)
	{
		// アイコン類.
		InfoWndSprite	infoSpr = DefsReward.GetRewardIcon(nType, nID, wndParent) ;
		infoSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true) ;

		// 名称作成と獲得数の作成.
		string	strItemName = DefsReward.GetRewardName(nType, nID, false) ;
		InfoWndLbl	infoLabel = new InfoWndLbl(strItemName, DefsCol.UI, MgrSystem.FS_W16, wndParent) ;

		string	strNum = string.Format("{0}", nNum) ;	
		InfoWndLbl	infoNum   = new InfoWndLbl(strNum, DefsCol.UI, MgrSystem.FS_W16, wndParent) ;
		
		// サイザーの作成.
		m_Sizer = new WndSizer() ;
		// Row layout: the icon, a flexible 80-unit gap, then a column of labels.
		m_Sizer.BeginHorizontal() ;
		m_Sizer.Insert(GVWndFStill.CreateFunc, infoSpr) ;
		m_Sizer.InsertFlexHBlank(80) ;
		m_Sizer.BeginVertical() ;
		m_Sizer.Insert(WndLbl.CreateFunc, infoLabel) ;
		if (nNum != 0) {	// 所持金の場合はゼロになるので消す.
			m_Sizer.Insert(WndLbl.CreateFunc, infoNum) ;
		}
		m_Sizer.EndVertical() ;
		m_Sizer.EndHorizontal() ;

		// Places the layout at (30, 85) inside the frame; m_Sizer is replaced on each call.
		m_Sizer.Create(30, 85) ;
	}

	/// <summary>
	/// 発見物のアイテムメッセージ作成.
	/// </summary>
	/// <param name="nType">タイプ.</param>
	/// <param name="_nID">魔宝石データID.</param>
	/// <param name="wndParent">親ウィンドウ.</param>
	protected void MakeDiscoverContents(int nType, int _nID, WndBase wndParent)
	{
		S_FIX_DISCOVERY	cData = MgrGVFix.FindDataDiscovery(_nID) ;
		// Without discovery data, only the title and message remain.
		if (cData == null) {
			return ;
		}

		// データの設定.
		string	strItemName = cData.NAME ;
		string	strKind     = cData.GetKindString((E_DIG_DISCOV_KIND)cData.KIND_ID) ;
		int		nResID      = cData.IMAGE_ID ;

		// アイコン類.
		IWDiscoverySpr	infoSpr = new IWDiscoverySpr(nResID, 0, 0, ICON_SIZE_S, ICON_SIZE_S, wndParent) ;
		infoSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true) ;

		// 以下、テキスト情報.
		// 名称.
		InfoWndLbl	infoLabel = new InfoWndLbl(strItemName, DefsCol.UI, MgrSystem.FS_W16, wndParent) ;

		// 種類.
		string	strKindName = string.Format("【{0}】", strKind) ;
		InfoWndLbl	infoKind = new InfoWndLbl(strKindName, DefsCol.UI, MgrSystem.FS_W16, wndParent) ;

		// 魔宝地評価.
		string	strValName = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DISCOVERY_VALUE) ;		// 評価:
		// The rarity is appended after the localized label, separated by a space.
		string	strVal     = string.Format("{0} {1}", strValName, cData.RARITY) ;				// 評価: S
		InfoWndLbl	infoVal = new InfoWndLbl(strVal, DefsCol.UI, MgrSystem.FS_W16, wndParent) ;

		// サイザーの作成.
		m_Sizer = new WndSizer() ;
		m_Sizer.BeginHorizontal() ;
		m_Sizer.Insert(GVWndFStill.CreateFunc, infoSpr) ;
		m_Sizer.InsertFlexHBlank(80) ;
		m_Sizer.BeginVertical() ;
		m_Sizer.Insert(WndLbl.CreateFunc, infoLabel) ;
		m_Sizer.Insert(WndLbl.CreateFunc, infoKind) ;
		m_Sizer.Insert(WndLbl.CreateFunc, infoVal) ;
		m_Sizer.EndVertical() ;
		m_Sizer.EndHorizontal() ;
		
		// Same placement as the other reward layout.
		m_Sizer.Create(30, 85) ;
	}
}
