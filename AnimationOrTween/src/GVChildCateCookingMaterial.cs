/*
 * Draws one row of a material list: the trade-goods icon, its name, and an owned/required count.
 * MaterialID and the required count come from the window's GVCPCateCookingMaterial parameter,
 * which both OnCreate and Rebuild read before calling MakeParts.
 */
using UnityEngine;

//商品の素材の情報
public class GVChildCateCookingMaterial : ChildBase {
	//静止画像サイズ
	private const int SIZE_STILL = 48;
	private const int X_STILL = 3;
	private const int Y_STILL = 6;
	private const int X_NAME = 76;
	private const int Y_NAME = 10;
	private const int X_NUM = 76;
	private const int Y_NUM = 35;


	int ID_SPR_STILL = MgrWnd.GetNewWindowID();
	int ID_LBL_NAME = MgrWnd.GetNewWindowID();
	int ID_LBL_CNT = MgrWnd.GetNewWindowID();
	//フォントサイズ
	private int FONT_SIZE = MgrSystem.FS_W16;

	/// <summary>
	/// 起動時の処理
	/// </summary>
	public void Start(){
		base.Start();
	}

	/// <summary>
	/// 更新
	/// </summary>
	public void Update() {
		base.Update();
	}

	/// オーバーライド

	/**
	 * @brief	作成
	 */
	public override void OnCreate(){

		// The material ID and the required count come from the window parameter.
		GVCPCateCookingMaterial objPara = this.GetParam<GVCPCateCookingMaterial>();

		MakeParts(objPara.MAT_ID,objPara.MAT_NUM);

		base.OnCreate();

	}

	/**
	 * @brief	リビルド
	 */
	public override void Rebuild(){
		GVCPCateCookingMaterial objPara = this.GetParam<GVCPCateCookingMaterial>();

		MakeParts(objPara.MAT_ID,objPara.MAT_NUM);

		base.Rebuild();
	}

	/// <summary>
	/// 素材の情報を作る
	/// </summary>
	/// <param name="nID">N I.</param>
	protected void MakeParts(int nID , int nNum) {

		//削除
		MgrWnd.FindDestroy(ID_SPR_STILL);
		// Old parts are destroyed first. An ID of 0 then leaves the row empty.
		MgrWnd.FindDestroy(ID_LBL_NAME);
		MgrWnd.FindDestroy(ID_LBL_CNT);

		//テーブルID
		if( nID != 0 ) {
			IWTradeBtn objStill = new IWTradeBtn(ID_SPR_STILL,nID,X_STILL,Y_STILL,SIZE_STILL,SIZE_STILL,this);
			objStill.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.TRADE);
			GVWndFStill.CreateFunc(objStill);

			S_FIX_TRADE_GOODS objRes = MgrGVFix.FindDataTradeGoods(nID);
			string sName = objRes.NAME;

			MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_NAME,sName,DefsCol.UI,X_NAME,Y_NAME,FONT_SIZE,this));

			int nNumber = MgrGVPlayer.CATE_STORAGE.GetNum(nID);
			string sNum = string.Format("{0:D2}",nNumber);
			// When fewer are owned than needed, the owned number is wrapped in {CR}/{CE} markers
			// and passed through Util.ReplaceMsg.
			if(nNumber < nNum) {
				sNum = "{CR}" + sNum + "{CE}";
				sNum = Util.ReplaceMsg(sNum);
			}

			// Both numbers are padded to two digits. For example, 3 owned of 5 needed gives
			// "03/05", with 03 marked.
			string sCount = string.Format("{0}/{1:D2}", sNum, nNum);

			MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_CNT,sCount,DefsCol.UI,X_NUM,Y_NUM,FONT_SIZE,this));
		}
	}

	
	/// <summary>
	/// 幅を取得
	/// </summary>
	/// <returns>The width.</returns>
	public static int CalcWidth() {
		// Fixed row size, 213 by 68.
		return 213;
	}
	
	/// <summary>
	/// 高さを取得
	/// </summary>
	/// <returns>The height.</returns>
	public static int CalcHeight() {
		return 68;
	}
}
