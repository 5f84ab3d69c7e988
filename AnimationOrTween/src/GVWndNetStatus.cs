/*
 * Shows a connecting indicator: a 100x100 sprite spun -360 degrees around Z on a 4-second looping
 * sine tween. Once the message table has been built, a decorated caption is also drawn one Z step
 * above the sprite.
 */
using UnityEngine;

public class GVWndNetStatus : WndBase {

	//ウィンドウ
	private int ID_SPR_STATUS = MgrWnd.GetNewWindowID();
	private int ID_LBL_STATUS = MgrWnd.GetNewWindowID();

	//処理

	//コンストラクタ
	public GVWndNetStatus()
	{
	}
	
	//Use this for initialization
	void Start () {
	}
	
	//Update is called once per frame
	void Update () {
		//親のアップデート
		base.Update();
	}

	//作成（継承して共通で作る事もできます）
	public override void OnCreate()
	{
		//通信中
		IWIconSprC cIconStatus = new IWIconSprC(ID_SPR_STATUS, 70, 0, 0, 100, 100, this);
		WndBase cSprStatus = MgrWnd.CreateSpr(cIconStatus);
		cSprStatus.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector3(0, 0, -360), 4.0f);

		//接続中の文字
		if(MgrGVFix.Inst.IsBuild(MgrGVFix.E_KIND.MESSAGE)){
			// When message data is not built yet, this caption is skipped and only the spinner
			// appears.
			string strCap = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NOW_CONNECTING);
			GVWndDecoLbl.CreateFunc(new InfoWndLblC(ID_LBL_STATUS, strCap, DefsCol.SYS, 0, 4, MgrSystem.FS_W18, this)
				{
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
				Z = cSprStatus.GetZ()+1,
				PARAM = new GVWPDecoLbl(DefsCol.SYS, DefsCol.UI)});
		}

		//親のクリエイトを読んで終了
		base.OnCreate();
	}
	
	//計算幅・高さ
	public static int CalcWidth()
	{
		return 300;
	}
	public static int CalcHeight()
	{
		return 100;
	}
}
