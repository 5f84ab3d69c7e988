/*
 * Builds one row of a guild search result list: labels for the guild's name, level, leader and
 * member count, plus a detail button. MakeContents draws the labels and registers FUNC_BTN_DETAIL
 * under ID_BTN_DETAIL. MakeLayerChild then creates the button with that same ID on the button
 * layer, so a press reaches FUNC_BTN_DETAIL, which posts the row's GVSPItemGuildSearch onward.
 * Both methods draw nothing when the guild name is empty.
 */
using UnityEngine;

/// <summary>
/// 検索出力表示アイテム.
/// </summary>
public class GVSelItemGuildSearch : SelItemBase {
	#region 描画
	/// <summary>
	/// Each column's X is read against its label pivot: the name is centred on 100, level and
	/// member count are right-aligned on 260 and 715, and the leader starts at 403. The 715 edge
	/// sits 5 inside the 720 item width.
	/// </summary>
	private const int X_NAME = 100;
	private const int X_LV = 260;
	private const int X_BTN = 282;
	private const int X_LEADER = 403;
	private const int X_MEMBER = 715;
	private const int Y_NAME = 27;
	private const int Y_BTN = 0 + 9;
	private const int W_BTN = 98;
	private const int H_BTN = 53;
	#endregion
	
	#region ボタン
	/// <summary>
	/// ボタンID
	/// </summary>
	private int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();
	#endregion
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelItemGuildSearch()
		: base() {
	}
	/// <summary>
	/// 初期化
	/// </summary>
	public void Start() {
	}
	/// <summary>
	/// 更新
	/// </summary>
	public void Update() {
		base.Update();
	}
	
	/// <summary>
	/// アイテムの横幅を取得する
	/// </summary>
	/// <returns>横幅</returns>
	public static int CalcWidth() {
		return 720;
	}
	/// <summary>
	/// アイテムの高さを取得する
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight() {
		return 70;
	}
	
	/// <summary>
	/// 子要素の作成
	/// </summary>
	protected override void MakeContents() {
		// パラメータ取得
		GVSPItemGuildSearch param = GetParam<GVSPItemGuildSearch>();
		// An empty guild name ends the build before SetParam and RegCommand, so such a row has no
		// labels and no detail command.
		if (param.GUILD_NAME == string.Empty) {
			return;
		}
		
		// パラメータ設定
		this.SetParam(param.ID);
		
		// ギルド名
		InfoWndLbl nameLbl = new InfoWndLbl(
			param.GUILD_NAME,
			DefsCol.UI,
			X_NAME,
			Y_NAME,
			MgrSystem.FS_W16,
			this,
			MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(nameLbl);
		
		// ギルドのLV
		int _level = param.GUILD_LEVEL;
		InfoWndLbl levelLbl = new InfoWndLbl(
			_level.ToString(),
			DefsCol.UI,
			X_LV,
			Y_NAME,
			MgrSystem.FS_W16,
			this,
			MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(levelLbl);
		
		// リーダーの名前
		InfoWndLbl leaderName = new InfoWndLbl(
			param.LEADER_NAME,
			DefsCol.UI,
			X_LEADER,
			Y_NAME,
			MgrSystem.FS_W16,
			this,
			MgrWnd.E_INNER_PIVOT.LEFT);
		MgrWnd.CreateLbl(leaderName);
		
		// 人数（現在数/定数）
		string _num = param.MEMBER_NUM.ToString() + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SLASH);
		// The maximum comes from the guild's level, not from the search result; e.g. 12 members
		// and a max of 30 for that level give 12, the slash message, then 30.
		_num += MgrGVPlayer.GUILD.GetMaxMemberNum(param.GUILD_LEVEL).ToString();
		InfoWndLbl memberNum = new InfoWndLbl(
			_num,
			DefsCol.UI,
			X_MEMBER,
			Y_NAME,
			MgrSystem.FS_W16,
			this,
			MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(memberNum);
		
		#region ボタン

		// 詳細ボタン
		RegCommand(ID_BTN_DETAIL, new CmdTable(FUNC_BTN_DETAIL));
		
		#endregion
	}
	
	/// <summary>
	/// ボタンの作成
	/// </summary>
	protected override void MakeLayerChild() {
		GVSPItemGuildSearch param = GetParam<GVSPItemGuildSearch>();
		if (param.GUILD_NAME == string.Empty) {
			return;
		}
		
		// Without the button layer window no detail button is made, even though MakeContents has
		// already registered the command.
		WndBase btnLayer = MgrWnd.Find(ID_LAYER_BUTTON);
		if (btnLayer == null) {
			return;
		}
		
		// 詳細ボタン
		IWBtnBtn btnDetail = new IWBtnBtn(
			ID_BTN_DETAIL,
			1,
			X_BTN,
			Y_BTN,
			W_BTN,
			H_BTN,
			btnLayer);
		btnDetail.TITLE = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DETAIL);
		GVWndIconLblBtn.CreateFunc(btnDetail);
	}
	
	/// <summary>
	/// 詳細ボタン
	/// </summary>
	/// <param name="_type">種類</param>
	/// <param name="_param">パラメータ</param>
	/// <returns>true:処理済み false:それ以外</returns>
	protected bool FUNC_BTN_DETAIL(int _type, object _param) {
		switch (_type) {
		case 0: {
			GVSPItemGuildSearch param = GetParam<GVSPItemGuildSearch>();
			// Type 0 forwards the press with this item's ID and the whole search parameter; other
			// types return false as unhandled.
			PostCommand(ID, _type, param);
			return true;
		}
		default: {
			break;
		}
		}
		return false;
	}
	
	/// <summary>
	/// Freeレイヤーのボタンが押された
	/// </summary>
	/// <param name="_type">キー種類</param>
	/// <param name="_param">パラメータ</param>
	/// <returns>処理済みか</returns>
	protected override bool FUNC_BT_LAYER_BUTTON(int _type, object _param) {
		switch (_type) {
		// Type 0 on the free layer is consumed without any action; every other type falls through
		// to the base handler.
		case 0: {
			// このアイテムは何も行わない
			return true;
		}
		default: {
			break;
		}
		}
		return base.FUNC_BT_LAYER_BUTTON(_type, _param);
	}
}
