/*
 * Runs the skill reset conversation for one ship, whose UID arrives as this window's parameter. An
 * NPC window states the reset probability. When that talk ends, a yes/no dialog with payment
 * appears, and yes sends SHIP_SKILL_RESET under a window lock. The success callback stores the
 * returned ship and player data, then the NPC reports how many skills the ship now has. The end of
 * that talk posts COM_MANAGE with the UID to the parent; answering no posts it at once.
 */
using UnityEngine;

public class GVWndDockyardSkillResetExec : WndBase {
	const int	m_nNPCID	= 2054;
	const int	COM_MANAGE	= 23;

	S_INFO_UID	m_rSelectedUID = new S_INFO_UID(0);
	GVChildNPCTop	m_rNPCTop;

	int ID_WND_NPC			= MgrWnd.GetNewWindowID();
	int ID_WND_CONFIRM		= MgrWnd.GetNewWindowID();
	int	X_CONFIRM			= 250;
	int	Y_CONFIRM			= -50;

	public override void Start() {
		base.Start();
	}

	public override void Update() {
		base.Update ();
	}

	public override void OnCreate() {
		m_rSelectedUID = GetParam<S_INFO_UID>();
		SetColTransparent(false);
		InitNPC();
		MgrGVProtcol.RegCallBack( E_PROTO.SHIP_SKILL_RESET, new MgrGVProtcol.CallBackProtocol( CB_SHIP_SKILL_RESET_S ), null );
		base.OnCreate();
	}

	public static int	CalcWidth()
	{
		return MgrSystem.PAGE_WIDTH;
	}

	public static int	CalcHeight()
	{
		return MgrSystem.PAGE_HEIGHT;
	}

	/// <summary>
	/// A zero UID is ignored. Otherwise the existing NPC window is reused and the talk restarts
	/// from the probability message.
	/// </summary>
	public void Reflesh ( S_INFO_UID _rUID ) {
		if( _rUID.IsZero() ) return;
		m_rSelectedUID = _rUID;
		InitNPC();
	}

	protected void InitNPC () {
		// The NPC window is reused when it exists, so repeated calls only replace its message and
		// its callback.
		m_rNPCTop = MgrWnd.Find<GVChildNPCTop>( ID_WND_NPC );
		if (m_rNPCTop==null) {
			InfoWnd rInfo	= new InfoWnd( ID_WND_NPC, 0, -144, GVChildNPCTop.CalcWidth(), GVChildNPCTop.CalcHeight(), this );
			rInfo.PARAM		= new GVCPNPCTop( m_nNPCID );
			m_rNPCTop		= MgrWnd.CreateWindow<GVChildNPCTop>( rInfo );
		}
		string strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_01, GetShipSkillProbability() );
		System.Collections.Generic.List<string>	list	= new System.Collections.Generic.List<string>();
		list.Add( strMsg );
		m_rNPCTop.SetMessage( list );
		m_rNPCTop.SetCallBack( CB_INITIAL_TALK );
	}

	protected int GetShipSkillProbability () {
		int nSkillProb = 0;
		if (m_rSelectedUID.IsZero()) {
			return nSkillProb;
		}
		S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rSelectedUID );
		if (rShip==null) {
			return nSkillProb;
		}
		S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase( rShip.KIND_ID );
		if( rShipBase == null ) {
			return nSkillProb;
		}
		S_INFO_POINT_BASE	rPointBase	= MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(MgrGVPlayer.FLEET.POINT_ID);
		// Below city level 15 the probability is 0.
		if( rPointBase.CITY_LV < 15 ) {
			return nSkillProb;
		}
		S_FIX_POINT_BASE rPointData	= MgrGVFix.FindDataPointBase( MgrGVPlayer.FLEET.POINT_ID );
		if( rPointData == null ) {
			return nSkillProb;
		}
		byte nCultureType = MgrGVFix.GetArrayShipSkillCityBonus().GetBonusType( (E_CULTURE_CITY_KIND)rPointData.TYPE, rShipBase.GetKind() );
		int nCityBonus = 0;
		if( nCultureType == rPointData.TYPE ) {
			nCityBonus = 15;
		}
		int nProbOffset = rShipBase.GetMaxShipSkillProbOffset();
		// Example: city level 20, a matching culture bonus of 15 and an offset of 5 give 40. A
		// table entry of 50 for this point raises it to 50. The result is then clamped to 0 to
		// 100.
		nSkillProb = rPointBase.CITY_LV + nCityBonus + nProbOffset;

		S_FIX_SHIP_SKILL_PROBABILITY_EX rProbability = MgrGVFix.GetArrayShipSkillProbabilityEx().GetData( rPointBase.POINT_ID );
		if( rProbability != null ) {
			nSkillProb = Mathf.Max( nSkillProb, rProbability.PROBABILITY );			
		}
		nSkillProb= Mathf.Clamp( nSkillProb, 0, 100 );

		return nSkillProb;
	}

	/// ============================================================================================================
	///  リセット
	/// ============================================================================================================
	protected void MakeResultMsg( S_RECV_SHIP_SKILL_RESET_DATA rRecv ) {
		int nCount = 0;
		S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rSelectedUID );
		// Counts non-zero skill IDs in the first three slots. The ship list was already refreshed
		// by CB_SHIP_SKILL_RESET_S.
		for(int idxSkill=0; idxSkill<3; ++idxSkill) {
			if (rShip.SHIP_SKILL_ID[idxSkill] == 0) continue;
			nCount++;
		}

		string strMsg = GetResultMsg( nCount );
		System.Collections.Generic.List<string>	list	= new System.Collections.Generic.List<string>();
		list.Add( strMsg );
		m_rNPCTop.SetMessage( list );
		m_rNPCTop.SetCallBack( CB_END_TALK );
	}

	protected string GetResultMsg ( int nCount ) {
		string strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_03 );
		// Zero skills uses message 03; one or more uses message 02 filled with the count, such as
		// 2.
		if (nCount>0) {
			strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_02, nCount );
		}
		return strMsg;
	}

	protected void PostOpenManage () {
		// The NPC callback is cleared so that a later end of talk does not fire it again.
		m_rNPCTop.SetCallBack(null);
		MgrWnd.FindDestroy( ID_WND_CONFIRM );
		PostCommand( ID, COM_MANAGE, m_rSelectedUID );
	}

	protected void CB_INITIAL_TALK ()
	{
		string strMes = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_07 );
		WndParamYesNo rParam 	= new WndParamYesNo( WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMes, DefsCol.UI );
		GVWndYesNo.CreateWin(	ID_WND_CONFIRM, X_CONFIRM, Y_CONFIRM, this, rParam, CB_CONFIRM_Y, CB_CONFIRM_N );
	}

	protected void CB_END_TALK ()
	{
		PostOpenManage();
	}

	protected void CB_CONFIRM_Y (object _param)
	{
		// The lock is released by CB_SHIP_SKILL_RESET_S.
		MgrWnd.LockAdd();
		MgrWnd.FindDestroy( ID_WND_CONFIRM );
		S_SEND_SHIP_SKILL_RESET_DATA rSend = new S_SEND_SHIP_SKILL_RESET_DATA();
		rSend.UID = m_rSelectedUID.ID;
		MgrGVProtcol.Send( E_PROTO.SHIP_SKILL_RESET, rSend );
	}

	protected void CB_CONFIRM_N (object _param)
	{
		PostOpenManage();
	}

	protected bool CB_SHIP_SKILL_RESET_S(E_PROTO _proto,object _param)
	{
		// The ship list is stored before MakeResultMsg, which counts skills from it. The present
		// check below reads PRESENT_NUM before STATUS.Init replaces it.
		S_RECV_SHIP_SKILL_RESET_DATA rRecv	= _param as S_RECV_SHIP_SKILL_RESET_DATA;
		// 艦船パラメータ
		MgrGVPlayer.SHIP_LIST.Init( rRecv.GET_SHIP() );
		// 受け取ったプレゼント数が、所持数上限を超えている場合1回だけ通知
		if( MgrGVPlayer.STATUS.PRESENT_NUM < rRecv.PLAYER_NOTICE_PRESENT_NUM) {
			GVWndPresentAdd.Create(false);
		}
		// プレイヤーパラメータ
		MgrGVPlayer.STATUS.Init( rRecv.GET_PLAYER() );
		GVWndPlayerStatus.NotifyUpdate();
		// メッセージ
		MakeResultMsg( rRecv );
		// ロック解除
		MgrWnd.LockDel();
		return true;
	}

	protected void CB_CHARGE_YES( object _param ) {
		MgrGVProtcol.Send( E_PROTO.SHOP_READY, new JSONPack() );
	}
	protected  void CB_CHARGE_NO( object _param ) {
	}
}
