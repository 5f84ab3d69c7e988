using UnityEngine;

/// <summary>
/// Class : Ladder PVP campaign explanation.
/// </summary>
public class GVChildLadderPVPExplain : ChildBase
{
	public GVChildLadderPVPExplain() : base() {}

	public void Start () {
		base.Start ();
	}
	
	public void Update () {
		base.Update ();
	}

	/// <summary>
	/// With no active ladder campaign, the method returns before base.OnCreate, so no label is made
	/// and the base create step is skipped too.
	/// </summary>
	public override void OnCreate ()
	{
		//ラダーバトルキャンペーン探し
		S_INFO_CAMPAIGN pLadderInfo = MgrGVPlayer.CAMPAIGN_LIST.GetActiveLadderPVPCampaignInfo();
		if( pLadderInfo == null )	return;

		int nAreaX = 64;
		int nYRead = 16;
		// The label sits at (64, 16) inside the panel and shows the campaign's explanation text.
		InfoWndLbl wndLbl = new InfoWndLbl( MgrWnd.GetNewWindowID(), pLadderInfo.EXPLAIN,
		                                  DefsCol.UI, nAreaX, nYRead, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( wndLbl );

		// base.OnCreate runs after the label is added, so it sees the child that was just created.
		base.OnCreate();
	}

	/// <summary>
	/// Gets the height of the scroll.
	/// </summary>
	/// <returns>創られた要素の全体的高さ.</returns>
	public int GetScrollHeight(){ return m_infoInit.HEIGHT; }

	/// <summary>
	/// Calc Width
	/// </summary>
	public static int CalcWidth () { return 832; }	// Const Width

	/// <summary>
	/// Calc Height
	/// </summary>
	public static int CalcHeight () { return 640; }	// Const Height


	/// <summary>
	/// フッターメッセージの更新.
	/// </summary>
	protected void UpdateGuideMsg(){
		// The cast gives null if the footer is missing or of another type, and the next call then
		// throws.
		GVWndFooter wndFooter = MgrWnd.Find ( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;

		string strMsg = MgrGVFix.GetMes ( E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_FOOTER_EXPLAIN );
		wndFooter.ChangeGuideMsg ( strMsg );	// 更新
	}

}
