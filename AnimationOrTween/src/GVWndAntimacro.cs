/*
 * Builds a picture-choice check. A target sex of 1 or 2 is rolled, and four randomly scaled and
 * rotated face stills are shown, each with a faint overlay and a select button. Three faces come
 * from the other sex's card list and one from the target's; the button under that one posts
 * CORRECT and the others post WRONG. A text pane shows one of three questions for the target sex
 * plus a warning. Its change button destroys every window ID recorded in m_nListID and draws a
 * fresh set of choices. OnCreate must set m_nSexFind before DrawChoice and DrawText, since both
 * read it.
 */
using UnityEngine;

public class GVWndAntimacro : WndBase
{
	public GVWndAntimacro ()
	{
	}
	
	// 定数
	private const int nSTILL_W		= 128;		// スチルサイズ横
	private const int nSTILL_H		= 128;		// スチルサイズ縦
	
	//性別取得
	int m_nSexFind;
	
	/// <summary>
	/// Holds the IDs of every window MakeChoiceUI creates (faces, overlays and buttons), so
	/// FUNC_BTN_RETURN can destroy them all before redrawing.
	/// </summary>
	System.Collections.Generic.List<int> m_nListID = new System.Collections.Generic.List<int>();
	
	//反物マクロ計算
	public static int CalcWidth ()
	{
		return	891;
	}
	public static int CalcHeight ()
	{
		return	434;
	}
	
	void MakeChoiceUI(int nBTNID,int nStillUIID,int nStillOfficerID,int nStillX,bool bCorrect)
	{
		// The IDs are recorded before creation, so they are destroyed on redraw even when the face
		// sprite fails.
		m_nListID.Add(nStillUIID);
		m_nListID.Add(nBTNID);
		
		//UI表示
		WndBase wnd = MgrWnd.CreateSpr (new IWOfficerFaceSpr (
			nStillUIID,
			nStillOfficerID, 
			nStillX, 
			47, 
			nSTILL_W, 
			nSTILL_H, 
			this));
		
		//拡大
		if(wnd == null){
			// Early return: this slot gets no overlay, no button and no handler.
			return;
		}
		
		// その導船士NPCの顔スチルを拡縮処理を行う
		float scalex = Random.Range(60, 100);
		// The int overload is used, giving 60..99 on each axis independently, so the scale runs
		// from 0.60 to 0.99.
		float scaley = Random.Range(60, 100);
		
		wnd.SetScale(scalex / 100.0f, scaley / 100.0f);
		
		// しかけ絵
		int id = MgrWnd.GetNewWindowID ();
		m_nListID.Add(id);
		
		// The int overload excludes the upper bound, so the ID runs from 1 to NUM-1.
		int disID = Random.Range(1, MgrGVFix.GetArrayDiscovery().NUM );// 三種用意してあるのでランダムに表示させる
		
		S_FIX_DISCOVERY getData = MgrGVFix.GetArrayDiscovery().FindByID(disID );
		
		// A missing discovery entry only skips the overlay; rotation and the button still follow.
		if (getData != null) {
			// NPCの絵が回転した時に左上原点からの位置が変わるので
			// 絵材の中心点が変わらないように調整をかける
			int tempPosX =  (int)(Mathf.Sqrt(Mathf.Pow(Mathf.Max(nSTILL_W * scalex / 100.0f, nSTILL_H * scaley / 100.0f), 2) * 2));
			
			// 普通に作成した場合に拡大率が適用されずファイルから出力されるので
			// 拡大率を求めてからかける
			WndBase gvDiscoverSip = MgrWnd.CreateSpr(new IWDiscoverySpr(
				id, getData.IMAGE_ID, nStillX, 47,
				nSTILL_W, nSTILL_H, this));
			
			if (gvDiscoverSip != null) {
				// tempPosX is the diagonal of the larger scaled side. For scalex 80 and scaley 70:
				// max(102.4, 89.6) = 102.4, times √2 ≈ 144.8, truncated to 144. The overlay scale
				// is then 144/128 = 1.125, wide enough to cover the face at any rotation.
				gvDiscoverSip.SetScale((float)tempPosX / Mathf.Max(nSTILL_W, nSTILL_H));
				
				// NPCより薄い状態で回転してボカシ表示
				gvDiscoverSip.SetAlpha(0.2f);
				
				// 画像の表示順を考慮する
				gvDiscoverSip.SetZ(wnd.GetZ() + 10);
				
			}
		}
		
		
		float anglez = Random.Range(-30, 30);
		// The rotation is applied after the overlay is made and only to the face, with an angle
		// between -30 and 29 degrees from the int overload.
		wnd.transform.localEulerAngles = new Vector3(0.0f, 0.0f, anglez);
		
		
		
		// 情報表示ボタン
		int nAdjustX = nStillX + (nSTILL_W - MgrGVAtlas.WidthBtn (
			System.Convert.ToInt32 (E_SYS_BTN.GENERIC_SQU))) / 2;
		// nAdjustX centres the button under the 128-wide still; the button sits at y 199.
		GVWndComBtn.CreateFunc (new InfoWnd (nBTNID, nAdjustX, 199, 0, 0, this)
		{
			PARAM = new GVWPComBtn (E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_SELECTION))
		});
		
		// The handler is fixed per slot, so the answer is decided when the choices are drawn.
		if (bCorrect) {
			RegCommand (nBTNID, FUNC_BTN_CORRECT);
		} else {
			RegCommand (nBTNID, FUNC_BTN_WRONG);
		}
	}
	
	#region ===== ボタン処理 =====
	
	protected bool FUNC_BTN_RETURN (int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			
			// Destroys all recorded choice windows, then clears the list so the next DrawChoice
			// starts empty. The text pane and m_nSexFind are kept, so the question does not
			// change.
			for(int i =0;i<m_nListID.Count;i++)
			{
				MgrWnd.Inst.DestroyAt(m_nListID[i]);
			}
			m_nListID.Clear();
			
			//表示描いた！
			DrawChoice();
			
			return true;
		}
		return false;
	}
	#endregion
	
	protected void DrawChoice()
	{
		//----------------------------------------
		//選択肢作成
		int nSexYou = m_nSexFind;
		// Picks the opposite sex of m_nSexFind: 1 gives 2, anything else gives 1.
		int nSexFind = 0;
		if(nSexYou == 1)
		{
			nSexFind = 2;
		}
		else
		{
			nSexFind = 1;
		}
		
		System.Collections.Generic.List<S_FIX_CARD> olli = MgrGVFix.GetArrayCard ().GetAntimacroList (nSexFind);
		//先にLIST作る
		int nNUmRandomSexFind = Random.Range (0, olli.Count - 1);
		int nFind1 = olli [nNUmRandomSexFind].IMAGE_ID;
		// Removing each pick keeps the three faces from this list distinct.
		olli.RemoveAt (nNUmRandomSexFind);//消す
		
		int nNumRandomSexFind2 = Random.Range (0, olli.Count - 1);
		int nFind2 = olli [nNumRandomSexFind2].IMAGE_ID;
		olli.RemoveAt (nNumRandomSexFind2);//消す
		
		int nNumRandomSexFind3 = Random.Range (0, olli.Count - 1);
		int nFind3 = olli [nNumRandomSexFind3].IMAGE_ID;
		olli.RemoveAt (nNumRandomSexFind3);//消す
		
		//ランダムで相手の性別作る
		System.Collections.Generic.List<S_FIX_CARD> olli1 = MgrGVFix.GetArrayCard ().GetAntimacroList (nSexYou);
		
		int nNUmRandomSexYou = Random.Range (0, olli1.Count - 1);
		// The single face from m_nSexFind's own list is the correct answer.
		int nYou = olli1 [nNUmRandomSexYou].IMAGE_ID;
		olli1.RemoveAt (nNUmRandomSexYou);//消す
		
		
		System.Collections.Generic.List<int> nListFind = new System.Collections.Generic.List<int>();
		
		nListFind.Add(nFind1);
		nListFind.Add(nFind2);
		nListFind.Add(nFind3);
		nListFind.Add(nYou);
		
		// Ordered by image ID, then reversed when the roll is 0, so the correct face's slot
		// follows where its ID falls among the four.
		nListFind.Sort ();
		
		
		int nNumRandomRR1 = Random.Range (0, 1);
		if (nNumRandomRR1 == 0) {
			
			nListFind.Reverse ();
		}
		
		//正解
		int nAnswer = nYou;
		
		//選択肢作成
		MakeChoiceUI(MgrWnd.GetNewWindowID(), MgrWnd.GetNewWindowID(), nListFind[0], 62 , nListFind[0] == nAnswer);
		// The slots sit 213 pixels apart (62, 275, 488, 701). Correctness is decided by image ID
		// equality with nYou.
		MakeChoiceUI(MgrWnd.GetNewWindowID(), MgrWnd.GetNewWindowID(), nListFind[1], 275, nListFind[1] == nAnswer);
		MakeChoiceUI(MgrWnd.GetNewWindowID(), MgrWnd.GetNewWindowID(), nListFind[2], 488, nListFind[2] == nAnswer);
		MakeChoiceUI(MgrWnd.GetNewWindowID(), MgrWnd.GetNewWindowID(), nListFind[3], 701, nListFind[3] == nAnswer);
	}
	
	protected void DrawText()
	{
		//----------------------------------------
		//テキスト作成
		
		//子供
		int ConstX = 100;//文字が開始する固定の左のイチ
		
		// This gives 434 - 47 - 128 = 259 for the top and 891 - 100 - 100 - 145 - 47 = 499 for the
		// width. The button then sits at x 100 + 499 + 47 = 646, level with the pane.
		int ConstY = CalcHeight() - 47 - 128;//文字が開始する固定の上のイチ
		
		int ConstW = CalcWidth() - ConstX - 100 - 145 - 47;
		
		string path = MgrWnd.Inst.PATH_FRAME_CHILD;
		UIAtlas atlas = MgrWnd.Inst.ATLAS;
		
		// --- 画面表示範囲作成 ---
		InfoWnd wnd_info = new InfoWnd (
			MgrWnd.GetNewWindowID (), 
			atlas, 
			path, 
			ConstX, 
			ConstY,
			ConstW, 
			nSTILL_H, 
			this);
		
		WndBase child = MgrWnd.CreateWindow<WndBase> (wnd_info);
		
		child.SetColTransparent(false);
		
		// --- 返答ボタン ---
		
		int btnID = MgrWnd.GetNewWindowID ();
		int btnX = ConstX + ConstW + 47;
		int btnY = ConstY;
		
		//ボタンラベル
		string btnMsg = MgrGVFix.GetMes (E_SYS_MES.Others_MSG_ANTIMACRO_CHANGE_BUTTON);
		
		InfoWnd info_btn = new InfoWnd (
			btnID, 
			btnX, 
			btnY, 
			0, 
			0, 
			this);
		
		GVWPComBtn info_btn_p =  new GVWPComBtn (E_SYS_BTN.GENERIC_SQU, btnMsg);
		info_btn_p.SetSize(145, 48);//サイズ変更
		info_btn.PARAM = info_btn_p;
		
		GVWndComBtn.CreateFunc (info_btn);
		// コマンド登録
		RegCommand (btnID, FUNC_BTN_RETURN);
		
		//説明文
		string sTextX = string.Empty;
		
		// The roll is 1..3, since the upper bound is excluded, and picks one of the three question
		// messages.
		int nNumRandom = Random.Range (1, 4);
		
		
		// m_nSexFind 1 uses the MALE questions and 2 the FEMALE ones, matching the list the
		// correct face was drawn from.
		if (m_nSexFind == 1) {
			switch (nNumRandom) {
			case 1:
				sTextX = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ANTIMACRO_QUESTION_MALE_1);
				break;
				
			case 2:
				sTextX = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ANTIMACRO_QUESTION_MALE_2);
				break;
				
			case 3:
				sTextX = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ANTIMACRO_QUESTION_MALE_3);
				break;
			}
		} else {
			switch (nNumRandom) {
			case 1:
				sTextX = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ANTIMACRO_QUESTION_FEMALE_1);
				break;
				
			case 2:
				sTextX = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ANTIMACRO_QUESTION_FEMALE_2);
				break;
				
			case 3:
				sTextX = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ANTIMACRO_QUESTION_FEMALE_3);
				break;
			}
		}
		
		sTextX += MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ANTIMACRO_WARNING);
		
		// The question text is placed at 16,16 inside the child pane, not in this window.
		WndLbl.CreateFunc(new InfoWndLbl(
			sTextX,
			DefsCol.UI,
			16,
			16,
			MgrSystem.FS_W16,
			child) );
	}
	
	//ここから始まる
	//--------------------------------------------------------
	// override : WndBase
	//--------------------------------------------------------
	public override void OnCreate ()
	{
		// The roll is 1 or 2.
		m_nSexFind = Random.Range (1,3);
		
		//ガゾウカク
		DrawChoice ();
		//テキスト
		DrawText ();
		
		base.OnCreate ();
	}
	
	//--------------------------------------------------------
	// ボタン処理
	//--------------------------------------------------------
	
	protected bool FUNC_BTN_CORRECT (int _type, object _param)
	{
		if (_type != System.Convert.ToInt32 (E_COMMAND_TYPE.COMMAND)) {
			return false;
		}
		
		// 問題の処理を終了させる
		PostCommand (ID, 0, E_FLEET_ANTIMACRO_CLI_ANS.CORRECT);
		
		return true;
	}
	
	protected bool FUNC_BTN_WRONG (int _type, object _param)
	{
		if (_type != System.Convert.ToInt32 (E_COMMAND_TYPE.COMMAND)) {
			return false;
		}
		
		// 問題の処理を終了させる
		PostCommand (ID, 0, E_FLEET_ANTIMACRO_CLI_ANS.WRONG);
		
		return true;
	}
}
