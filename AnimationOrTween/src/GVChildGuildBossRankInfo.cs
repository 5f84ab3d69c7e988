/*
 * Shows a row of seven daily rank reward windows, with a close button that closes the current
 * modal.
 */
using UnityEngine;

public class GVChildGuildBossRankInfo : ChildBase
{
	private int Y_TITLE		= 65;

	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();	// 閉じる

	public GVChildGuildBossRankInfo() { }
	public void Start() { }
	public void Update() { }
	public override void OnCreate() {

		//各日報酬表示ウィンドウ
		for(int i=0; i < 7;i++)
		{
			// Day windows sit 102 pixels apart starting at x 27, so day 1 is at 27 and day 7 at
			// 639, all at y 50. PARAM carries the day number 1 to 7.
			MgrWnd.CreateWindow<GVChildGuildBossRankRewardDaily>(
				new InfoWnd(27 + i*102, 50, GVChildGuildBossRankRewardDaily.CalcWidth(), GVChildGuildBossRankRewardDaily.CalcHeight(), this){
					PARAM = (i + 1)});
			
		}
		// 閉じるボタン
		int closeButtonWidth = 57;
		int closeButtonHeight = 60;
		// The 57 by 60 close button is centred on this window's top-left corner; integer halving
		// gives (-28, -30).
		int btnClosePosX = 0 - closeButtonWidth / 2;
		int btnClosePosY = 0 - closeButtonHeight / 2;
		MgrWnd.CreateBtn(new IWBtnBtnR(ID_BTN_CLOSE, 21, btnClosePosX, btnClosePosY, closeButtonWidth, closeButtonHeight, this){
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});
		
		//------------------------------
		
		//Command登録
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		//------------------------------

		base.OnCreate();
	}
	//------------------------------
	public static int CalcWidth() { return 772; }
	//------------------------------
	public static int CalcHeight() { return 200; }


	//-----------------
	/// <summary>
	/// ボタン押下ファンクション
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		switch (_type)
		{
			case 0:
			{
				MgrWnd.CloseModal(true);
				return  true;
			}
		}
		return  false;
	}
}
