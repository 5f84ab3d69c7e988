/*
 * A panel describing one excursion title. OnCreate finds the title's index in the received
 * EXCURSION_TITLE_TITLE_ID array. It draws one large image when that entry's EXP_TYPE is 1, and
 * otherwise three small images, each with its description text. Each helper repeats the data and
 * index lookup, and returns without drawing if the data or title is missing.
 */
using UnityEngine;

public class GVChildInfoExcursionTitle : ChildBase
{
    //*************************************************************************
    // 公開メソッド
    //*************************************************************************

    // 初期化
    public void Start()
    {
         base.Start();
    }

    // 更新
    public void Update()
    {
        base.Update();
    }

    //*************************************************************************
    // overrideメソッド
    //*************************************************************************
	public override void OnCreate()
	{
		GVCPExcursionTitleInfo objParam = GetParam<GVCPExcursionTitleInfo>();
		
		S_RECV_EXCURSION_TITLE_READY_DATA data = MgrGVRecv.GetExcursionTitleReady();
		// When there is no data or no matching title, OnCreate returns before base.OnCreate, so
		// the base step is skipped.
		if(data == null){
    	    return;
		}
		// The title ID is cast to ushort to match the array's element type. IndexOf returns -1
		// when the ID is absent.
		int _inx = System.Array.IndexOf(data.EXCURSION_TITLE_TITLE_ID, (ushort)objParam.TITLE_ID);
		if(_inx < 0){
    	    return;
		}
		// Only the value 1 selects the one-image layout. Any other value selects the three-image
		// layout.
		if(data.EXCURSION_TITLE_EXP_TYPE[_inx]==1){
			MakeExpTypeOne(objParam.TITLE_ID);
		}else{
			MakeExpTypeThree(objParam.TITLE_ID);
		}
		base.OnCreate();
	}
    // サイズ取得
    public static int CalcWidth(){  return 492; }       // タイプ１
    public static int CalcWidthThree(){  return 634; }  // タイプ３
    public static int CalcHeight(){  return 320; }      // タイプ１
    public static int CalcHeightThree(){  return 332; } // タイプ３
    //-----------------------------------------------------------------------------------
	// タイプ１の表示
    protected void MakeExpTypeOne( int nTitleID ){

		S_RECV_EXCURSION_TITLE_READY_DATA data = MgrGVRecv.GetExcursionTitleReady();
		if(data == null){
    	    return;
		}
		int _inx = System.Array.IndexOf(data.EXCURSION_TITLE_TITLE_ID, (ushort)nTitleID);
		if(_inx < 0){
    	    return;
		}
		//-- 表示（1カラム）
		MgrWnd.CreateSprTxtr(new IWExLarge(_inx+1, 0,0, this){PARAM = MgrGVAtlas.Inst.GetWWWTexture(MgrGVAtlas.E_WWW_TEXTURE.EXP1, nTitleID)});
	}

	// タイプ３の表示
    protected void MakeExpTypeThree( int nTitleID ){

		S_RECV_EXCURSION_TITLE_READY_DATA data = MgrGVRecv.GetExcursionTitleReady();
		if(data == null){
    	    return;
		}
		int _inx = System.Array.IndexOf(data.EXCURSION_TITLE_TITLE_ID, (ushort)nTitleID);
		if(_inx < 0){
    	    return;
		}
		//-- 表示（1カラム＋2カラム×２）
		const int _x = 8;
		const int _y = 8;
		const int _width = 220;
		const int _height = 20;
		// タイトル（右）
		MgrWnd.CreateSprTxtr(new IWExSmall(_inx*3+1, _x, _y, this){PARAM = MgrGVAtlas.Inst.GetWWWTexture(MgrGVAtlas.E_WWW_TEXTURE.EXP1, nTitleID)});
		//（左）
		GVWndTextArea.CreateFunc(new InfoWndLbl(data.EXCURSION_TITLE_EXP1[_inx], DefsCol.UI, _width,  16, MgrSystem.FS_W16, this){PARAM = new GVWPTextArea(_height, -20)});
		// 海域名
		const int _y2 = 8 + 108;
		MgrWnd.CreateSprTxtr(new IWExSmall(_inx*3+2, _x, _y2, this){PARAM = MgrGVAtlas.Inst.GetWWWTexture(MgrGVAtlas.E_WWW_TEXTURE.EXP2, nTitleID)});
		GVWndTextArea.CreateFunc(new InfoWndLbl(data.EXCURSION_TITLE_EXP2[_inx], DefsCol.UI, _width, 124, MgrSystem.FS_W16, this){PARAM = new GVWPTextArea(_height, -20)});
		// マップ名
		const int _y3 = 8 + 108 + 108;
		MgrWnd.CreateSprTxtr(new IWExSmall(_inx*3+3, _x, _y3, this){PARAM = MgrGVAtlas.Inst.GetWWWTexture(MgrGVAtlas.E_WWW_TEXTURE.EXP3, nTitleID)});
		GVWndTextArea.CreateFunc(new InfoWndLbl(data.EXCURSION_TITLE_EXP3[_inx], DefsCol.UI, _width, 232, MgrSystem.FS_W16, this){PARAM = new GVWPTextArea(_height, -20)});
	}

}
