/*
 * Shows an idle-reward panel: a title sprite and a window listing reward icons, names and counts,
 * which slides in from the right, holds for 2 seconds and slides out. Emit stores the idle ID and
 * reward type in a GVPPIdleReward, which CoFunc reads back. With type 0 or idle ID 0, CoFunc ends
 * at once. Type 1 lists every non-zero fixed maximum reward, and type 2 or higher shows the one
 * random reward at index type-2. A first pass counts the rows to size the window, and a second
 * pass builds them with m_Sizer. Every exit path sets m_eState to PRODUCT_END.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 放置報酬.
/// </summary>
public class GVProductIdleReward : GVProductBase {
	//! 初期化.
	public GVProductIdleReward() {
	}

	//! MonoBehaviour.Start は何回でも呼ばれる.
	public void Start() {
		base.Start();
	}

	//! MonoBehaviour.Update は何回でも呼ばれる.
	public void Update() {
		base.Update();
	}
	
	//! 生成時の処理.
	public override void OnCreate() {
		m_eProduct		= E_PRODUCT.IDLE_REWARD;

		// メイン.		
		StartCoroutine("CoFunc");
		
		base.OnCreate();
	}
	

	//! 横幅を算出.
	public static int CalcWidth() {
		return 960;
	}
	
	//! 縦幅を算出.
	public static int CalcHeight() {
		return 600;
	}

	/// <summary>
	/// このクラスを作成.
	/// </summary>
	/// <param name="nID">ウィンドウID.</param>
	/// <param name="wndParent">親ウィンドウ.</param>
	/// <param name="nIdleID">挙動ID.</param>
	/// <param name="nRewardType">報酬タイプ.0:挙動考察にて報酬表示を制限した場合, 1:固定報酬, 2-n:ランダム報酬.</param>
	/// <returns>新規の場合はインスタンスが返る.</returns>
	public static GVProductIdleReward Emit(int nID, WndBase wndParent, int nIdleID, byte nRewardType) {
		int SIZE_W = CalcWidth();
		int SIZE_H = CalcHeight();
		
		InfoWnd info				= new InfoWnd(nID, 0,0,SIZE_W,SIZE_H, wndParent); {
			// nRewardType is stored unchanged; CoFunc treats 0 as hidden, 1 as fixed and 2 or more
			// as random.
			info.PARAM				= new GVPPIdleReward(nIdleID, nRewardType);
			info.PARAM_SUBUI		= new WndParamSubUIC(0,0,SIZE_W,SIZE_H);			
			// Created as a SLAVE child, unlike the manual children used for the inner sprites.
			info.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.SLAVE;
		}
		return MgrWnd.CreateSubUI<GVProductIdleReward>(info,75);
	}
	//! コルーチンの停止.
	protected override void StopProductCoroutine() {
		StopCoroutine("CoFunc");
	}
	
	/// <summary>
	/// コルーチン.
	/// </summary>
	IEnumerator CoFunc() {
		m_eState					= E_STATE.PRODUCT;
		
		// パラメータ取得.
		GVPPIdleReward rParam		= GetParam<GVPPIdleReward>();
		
		// 報酬非表示.
		if(rParam.IDLE_ID == 0 || rParam.TYPE == 0) {
			m_eState				= E_STATE.PRODUCT_END;
			yield break;
		}
		
		// 固定報酬の取得.
		S_FIX_IDLE_REWARD rFixIdleReward	= MgrGVFix.FindDataIdleReward(rParam.IDLE_ID);
		
		// An idle ID with no fixed data also ends the product without showing anything.
		if(rFixIdleReward == null) {
			m_eState				= E_STATE.PRODUCT_END;
			yield break;
		}
		
		// 最大報酬がなければ終了.
		int nCount						= 0;
		
		// This first pass only counts rows; the panel height depends on it, so it must run before
		// any window is created.
		if(rParam.TYPE == 1) {
			// 固定報酬.
			for(int ii=0; ii<S_FIX_IDLE_REWARD.MAX_IDLE_REWARD; ii++) {
				int nType				= rFixIdleReward.GetMaxRewardKind(ii);
				if(nType != 0) {
					++nCount;
				}
			}
		}
		else {
			// ランダム報酬のsum-1までが対象.
			int nIndex					= rParam.TYPE-2;
			int nType					= rFixIdleReward.GetRandRewardKind(nIndex);
			
			// もし種別が0なら報酬表示なし.
			if(nType != 0) {
				++nCount;
			}
		}
		
		// 報酬がなければ終了.
		if(nCount == 0) {
			m_eState				= E_STATE.PRODUCT_END;
			yield break;
		}
		
		// 横幅の算出.
		int nStrH			= MgrGVAtlas.HeightTextCG(22);
		int W				= 440;
		// 88 pixels per row plus WndBase.MY and 26 extra; for example, 3 fixed rows give H = 264 +
		// MY + 26.
		int H				= 88*nCount + WndBase.MY + 26; // 下にちょっと空間をあける.
		// The title is placed half of H+nStrH above the centre; for example, with H+nStrH = 301, Y
		// = -150.
		int Y				= -(H+nStrH)/2;
		
		// BASE
		IWTextCGSprC infoGain		= new IWTextCGSprC(22, 0, Y, this);
		MgrWnd.CreateSpr(infoGain);
		
		// 確認窓
		Y							+= (H+nStrH)/2;
		int OFFSET_MOVE				= 960;
		InfoWnd infoConfirm			= new InfoWndC(
			MgrWnd.GetNewWindowID(),0, Y, W, H, this
		);
		// All reward icons and labels below are created with wndConfirm as their parent.
		WndBase wndConfirm			= MgrWnd.CreateWindow<WndBase>(infoConfirm);

		// 報酬を表示.
		nCount							= 0;
		m_Sizer							= new WndSizer();
		
		// Each fixed row is laid out as a 10-pixel gap, the icon, a 10-pixel gap, then a column
		// holding the name and (for more than one) the count, followed by a 20-pixel gap.
		m_Sizer.BeginVertical();
		if(rParam.TYPE == 1) {
			// 固定報酬.
			for(int ii=0; ii<S_FIX_IDLE_REWARD.MAX_IDLE_REWARD; ii++) {
				int nType				= rFixIdleReward.GetMaxRewardKind(ii);
				if(nType == 0) {
					continue;
				}
				int nID					= rFixIdleReward.GetMaxRewardID(ii);
				int nNum				= rFixIdleReward.GetMaxRewardNum(ii);
				
				InfoWndSprite infoSpr		= DefsReward.GetRewardIcon(nType, nID, wndConfirm);
				infoSpr.PARAM				= new GVWPFStill(GVWPFStill.E_FRAME.TRADE, true, 0);
				InfoWndLbl    infoStr		= new InfoWndLbl(DefsReward.GetRewardName(nType, nID, false), DefsCol.UI, MgrSystem.FS_W16, wndConfirm);
				InfoWndLbl    infoNum		= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, nNum.ToString()) , DefsCol.UI, MgrSystem.FS_W16, wndConfirm);
				
				if(infoSpr != null && infoStr != null) {
					m_Sizer.BeginHorizontal();
					m_Sizer.InsertHBlank(10);
					m_Sizer.Insert(GVWndFStill.CreateFunc,infoSpr);
					m_Sizer.InsertHBlank(10);
					m_Sizer.BeginVertical();
					m_Sizer.InsertVBlank(5);
					m_Sizer.Insert(WndLbl.CreateFunc,infoStr);
					// The count label appears only when more than one is given; a single item
					// shows the name alone.
					if(nNum > 1) {
						m_Sizer.InsertVBlank(2);
						m_Sizer.Insert(WndLbl.CreateFunc,infoNum);
					}
					m_Sizer.EndVertical();
					m_Sizer.EndHorizontal();
					m_Sizer.InsertVBlank(20);
				}
			}
		}
		else {
			// ランダム報酬(ranをSum-1まで使うのでその時の値.
			int nIndex					= rParam.TYPE-2;
			int nType					= rFixIdleReward.GetRandRewardKind(nIndex);
			int nID						= rFixIdleReward.GetRandRewardID(nIndex);
			int nNum					= rFixIdleReward.GetRandRewardNum(nIndex);
			
			InfoWndSprite infoSpr		= DefsReward.GetRewardIcon(nType, nID, wndConfirm);
			infoSpr.PARAM				= new GVWPFStill(GVWPFStill.E_FRAME.TRADE, true, 0);
			InfoWndLbl infoStr			= new InfoWndLbl(DefsReward.GetRewardName(nType, nID, false), DefsCol.UI, MgrSystem.FS_W16, wndConfirm);
			InfoWndLbl infoNum			= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, nNum.ToString()) , DefsCol.UI, MgrSystem.FS_W16, wndConfirm);
			
			if(infoSpr != null && infoStr != null) {
				// The single random row starts with a 10-pixel gap, has no trailing gap and uses 5
				// pixels, not 2, before the count.
				m_Sizer.InsertVBlank(10);
				m_Sizer.BeginHorizontal();
				m_Sizer.InsertHBlank(10);
				m_Sizer.Insert(GVWndFStill.CreateFunc,infoSpr);
				m_Sizer.InsertHBlank(10);
				m_Sizer.BeginVertical();
				m_Sizer.InsertVBlank(5);
				m_Sizer.Insert(WndLbl.CreateFunc,infoStr);
				if(nNum > 1) {
					m_Sizer.InsertVBlank(5);
					m_Sizer.Insert(WndLbl.CreateFunc,infoNum);
				}
				
				m_Sizer.EndVertical();
				m_Sizer.EndHorizontal();
			}	
		}
		// Closes the vertical group opened before the type branch; Create is called only after
		// every Begin has a matching End.
		m_Sizer.EndVertical();
		m_Sizer.Create(39,16);
		
		// The whole product is moved 960 to the right, one screen width, and hidden, so the -960
		// tween slides it in while it fades in over 0.6 s.
		SetPos(new Vector2(OFFSET_MOVE, 0.0f));
		SetAlpha(0);

		SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1,   0.6f, null, 0.0f);
		SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-OFFSET_MOVE, 0.0f), 0.5f, null, 0.0f);

		yield return new WaitForSeconds(2.0f);
		
		// The second -960 tween carries the panel on past the left side while it fades out.
		SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0,   0.6f, null, 0.0f);
		SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-OFFSET_MOVE, 0.0f), 0.5f, null, 0.0f);
		
		// The wait matches the 0.5 s slide, so the 0.6 s fade may still be running when
		// PRODUCT_END is set.
		yield return new WaitForSeconds(0.5f);
	
		m_eState		= E_STATE.PRODUCT_END;
		
		yield return null;
	}
};
