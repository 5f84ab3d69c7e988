/*
 * Reports the result of a finished tow when the view comes back from its ready state, with the
 * shared tow record MgrGVPlayer.PORTINFO.COMPLETED_TOW driving every step. On success with a
 * skill, Update shows a skill effect and locks windows. The effect's command, FUNC_PRODUCT_SKILL,
 * unlocks, removes the effect and opens the success popup; without a skill the popup opens at
 * once. A failed tow gets its own popup. Confirming the success popup opens the unlock window for
 * the finished treasure map, and each confirm callback clears the tow record.
 */
using UnityEngine;

public abstract class GVWndPortViewTowGoal : GVWndPortViewBase
{
	/// <summary>
	/// Reserved once per instance, so Update and FUNC_PRODUCT_SKILL destroy, create and bind the
	/// same effect window.
	/// </summary>
	int ID_WND_SKILL_EFF = MgrWnd.GetNewWindowID();

	protected GVWndPortViewTowGoal()
	{
	}

	protected void FUNC_CONFIRM_UNLOCK(object _param)
	{
		//サルページ解放リストから、該当のものを探す。
		foreach( S_INFO_TREASURE_MAP _map in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP )
		{
			// Only the first match opens a window. When no map matches, nothing opens but the tow
			// record is still cleared below.
			if( _map.TREASURE_MAP_ID == MgrGVPlayer.PORTINFO.COMPLETED_TOW.m_nTowFinishedMap)
			{
				//サルページ解放ウィンドウを表示。
				GVWndTreasureUnlock instance = MgrWnd.CreateWindow<GVWndTreasureUnlock>(
					new InfoWnd( MgrWnd.GetNewWindowID(), 0, 0, this ){
						PARAM = new GVWPTreasureMapMinimalData(
							_map.TREASURE_MAP_ID,
							_map.TREASURE_MAP_TREASURE_KIND
						)
					} );
				break;
			}
		}
		//解放ウィンドウ終了時に、表示するみたいにするため、nullに。
		MgrGVPlayer.PORTINFO.COMPLETED_TOW = null;
	}

	protected void FUNC_CONFIRM_TOW_FINISH(object _param)
	{
		MgrGVPlayer.PORTINFO.COMPLETED_TOW = null;
	}

	/// <summary>
	/// Runs as the command handler of the skill effect and undoes the LockAdd made in Update before
	/// the effect is removed.
	/// </summary>
	protected bool FUNC_PRODUCT_SKILL(int _type, object _param)
	{
		//ロック解除にかける。
		MgrWnd.LockDel();
		// 成功か失敗かどっちもここを通る・・・気持ち悪いので即時に変更
		MgrWnd.FindDestroy(ID_WND_SKILL_EFF);

		// The tow record is still set here, because only the confirm callbacks clear it.
		OpenTowResultSuccess(MgrGVPlayer.PORTINFO.COMPLETED_TOW.m_nSalvagePtOnEntry);
		return false;
	}

	private void OpenTowResultSuccess(int nSalvagePt)
	{
		// The popup text is the success message, then a newline, then the salvage point line.
		string strMesDrival = "\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_POINT_GET, nSalvagePt);
		string strMes = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TOWING_SUCCESS) + strMesDrival;

		GVWndYesNo wndYn = GVWndYesNo.Create(
			new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI){
				PLAY_SE_YES = false
		}, FUNC_CONFIRM_UNLOCK, null, true, true);
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	public void Update()
	{
		// レディの戻りかどうか
		bool bBack = m_bReady;

		// bBack keeps m_bReady as it was before base.Update, so the result check uses the earlier
		// state.
		base.Update();

		if( bBack)
		{
			// The record stays non-null until a confirm callback clears it.
			if( MgrGVPlayer.PORTINFO.COMPLETED_TOW != null)
			{
				//サルベージポイントを表示。
				string strMesDrival = "\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_POINT_GET, MgrGVPlayer.PORTINFO.COMPLETED_TOW.m_nSalvagePtOnEntry);
				if(MgrGVPlayer.PORTINFO.COMPLETED_TOW.m_bTowFinishedSuccessfully)
				{
					// サルベージポイントに色を付ける処理はポップアップ上では出来ないので、スキル演出を間に挟む
					if(0 < MgrGVPlayer.PORTINFO.COMPLETED_TOW.m_nSkillID)
					{
						// 曳航成功のスキル演出を出す
						MgrWnd.LockAdd();
						// Any earlier effect under the same ID is removed first, so only one
						// exists.
						MgrWnd.FindDestroy(ID_WND_SKILL_EFF);
						int nWidthSkill = GVProductSkillEmit.CalcWidth();
						int nHeightSkill = GVProductSkillEmit.CalcHeight();
						MgrWnd.CreateSubUI<GVProductSkillEmit>(
							new InfoWnd(ID_WND_SKILL_EFF,0,0,nWidthSkill,nHeightSkill, this){
							PARAM = new GVPPSkillEmit(new S_INFO_UID(MgrGVPlayer.PORTINFO.COMPLETED_TOW.m_nSkillOfficerUID),
								MgrGVPlayer.PORTINFO.COMPLETED_TOW.m_nSkillID),
							PARAM_SUBUI = new WndParamSubUIC(0, 0, nWidthSkill, nHeightSkill)}, 2);
						// Binds FUNC_PRODUCT_SKILL to the effect, and that handler shows the
						// success popup.
						RegCommand( ID_WND_SKILL_EFF, FUNC_PRODUCT_SKILL );
					}	// スキル演出なし
					else
					{
						OpenTowResultSuccess(MgrGVPlayer.PORTINFO.COMPLETED_TOW.m_nSalvagePtOnEntry);
					}
				}
				else
				{
					string strMes = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TOWING_FAIL) + strMesDrival;
					GVWndYesNo wndYn = GVWndYesNo.Create(
						new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI){
							PLAY_SE_YES = false
					}, FUNC_CONFIRM_TOW_FINISH, null, true, true);
				}
			}
		}
	}
}
