/*
 * Draws the player's sea chart on a map panel. A home base label appears at the top when one is
 * set. A light brown, half-transparent background sits at (24, 44), 840x332. Sea IDs up to 74 get
 * a sprite placed by scaling their world rectangle from a 180x72 grid to map pixels. A sea is
 * drawn with the player's chart value when that value is non-zero, drawn grey when its release
 * flag is 1, and otherwise not drawn.
 */
using UnityEngine;

//================================================
// 航海図ウィンドウ
// WndStuff.clsGVWIndowVoyageMap.java を元に作成 
//================================================
public class GVWndWorldMap : WndBase
{
    //------------------------------
    // 定数
    //------------------------------
    public enum E_COM
    {
        INVALID = 22,
        CLOSE,               //クリックイベント
    }
    //ポジション
    private const int MAP_WIDTH = 840;   //ワールドマップサイズ
    private const int MAP_HEIGHT = 332;   //ワールドマップサイズ
    private const int OFFSET_X = 24;    //座標の増減
    private const int OFFSET_Y = 44;    //座標の増減

    //------------------------------
    // 変数
    //------------------------------
    private int[] ID_SPR_CHART;  //描画する海情報


    //============================
    // 基本動作
    //============================
    public GVWndWorldMap()
    {
    }

    //--------------------------------
    // 初期化処理
    //--------------------------------
    private void Start()
    {

    }

    //--------------------------------
    // 更新処理
    //--------------------------------
    private void Update()
    {
        base.Update();
    }

    //============================
    // ウィンドウ生成用処理
    //============================
    public override void OnCreate()
    {
        int i;
        // Reserves 89 sprite IDs, indexed by Util.IDtoIDX of the sea ID, the same index used for
        // the chart bytes.
        ID_SPR_CHART = new int[89];
        for (i = 0; i < 89; i++)
        {
            ID_SPR_CHART[i] = MgrWnd.GetNewWindowID();
        }
        // 海図情報
        byte[] nIdentify = MgrGVPlayer.CHART.SEA_MAP;

        // 本拠地名
        if (MgrGVPlayer.HOMEBASE.SHOW_HOMEBASE_ID != 0)
        {
        	//本拠地が存在するときだけ本拠地座標を表示
	        S_FIX_POINT_BASE rFixPointBase = MgrGVFix.FindDataPointBase(MgrGVPlayer.HOMEBASE.SHOW_HOMEBASE_ID);
        	// 0 means no home base. The label is also skipped when the base has no fix data.
        	if (rFixPointBase != null) {
        		string strLocation = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CURRENT_POSITION, rFixPointBase.NAME);
	            InfoWndLbl infoLblBase = new InfoWndLbl(strLocation, DefsCol.UI, 60, 16, MgrSystem.FS_W18, this);
	            MgrWnd.CreateLbl(infoLblBase);
        	}
        }

        //マップの下地を作る
        InfoWnd infoMapBackBase = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FUDDATION, OFFSET_X, OFFSET_Y, MAP_WIDTH, MAP_HEIGHT, this);
        WndBase wndMapBackBase = MgrWnd.CreateWindow<WndBase>(infoMapBackBase);
        wndMapBackBase.SetColor(DefsCol.Get(E_COL.LIGHT_BROWN), true);
        wndMapBackBase.SetAlpha(0.5f);
        //海図を作る
        S_FIX_ARRAY_SEA tSeaMap = MgrGVFix.GetArraySea();
        foreach (S_FIX_SEA tFixData in tSeaMap)
        {
            // Sea IDs above 74 are never drawn.
            if (tFixData.ID > 74)
            {
                continue;
            }
            int identitty = nIdentify[Util.IDtoIDX(tFixData.ID)];
            DrawSprite(ID_SPR_CHART[Util.IDtoIDX(tFixData.ID)], tFixData, identitty, wndMapBackBase);
        }

        base.OnCreate();
    }

    //============================
    // 公開処理
    //============================
    public static int CalcWidth()
    {
        // The window is the map size plus margins: 840 + 51 = 891 wide and 332 + 93 = 425 tall.
        return (int)(840 + 51);
    }

    public static int CalcHeight()
    {
        return (int)(332 + 93);
    }

    //============================
    // 内部処理
    //============================
    protected WndSprite DrawSprite(int nSprID, S_FIX_SEA rFixSea, int nIdentify, WndBase wndBack)
    {
        int nSeaID = rFixSea.ID;

        //開閉海域を表示用ローカル座標
        int nLocalX = ConvWorld2LocalX(rFixSea.X);
        int nLocalY = ConvWorld2LocalY(rFixSea.Y);
        // Width and height come from the converted start and end points rather than from scaling
        // the size, so neighbouring seas share edges after rounding.
        int nLocalWidth = ConvWorldSize2LocalW(rFixSea.X, rFixSea.WIDTH);
        int nLocalHeight = ConvWorldSize2LocalH(rFixSea.Y, rFixSea.HEIGHT);

        //開閉海域の判定開始
        int nReleaseFlag = 0;
        //海図データから代表の存在する海域の識別IDを取得
        S_FIX_CHART rChartFlag = MgrGVFix.GetArrayChart().FindByID(nSeaID, 1);
        //海域が検出できた場合、解放フラグをチェック
        if (rChartFlag != null)
        {
            S_FIX_SEA_RELEASE rSeaRelease = MgrGVFix.FindDataSeaRelease(rChartFlag.ID);
            if (rSeaRelease != null)
            {
                nReleaseFlag = rSeaRelease.OPEN_FLAG;
            }
        }

        //船団訪問中か
        if (nIdentify != 0)
        {
            IWChartSpr InfoChartLocked = new IWChartSpr(nSprID, nSeaID, nIdentify, nLocalX, nLocalY, nLocalWidth, nLocalHeight, wndBack);
            return MgrWnd.CreateSpr(InfoChartLocked);
        }
        //開放済みならば開閉海域の表示
        else if (nReleaseFlag == 1)
        {
            IWChartSpr InfoChart = new IWChartSpr(nSprID, nSeaID, 1, nLocalX, nLocalY, nLocalWidth, nLocalHeight, wndBack);
            WndSprite wndChart = MgrWnd.CreateSpr(InfoChart);
            // Seas that are released but have no chart value are drawn with value 1 and tinted
            // grey.
            wndChart.SetColor(Color.gray, true);
            return wndChart;
        }
        return null;
    }

    protected int ConvWorld2LocalX(int nX)
    {
        // Maps world X from 0 to 180 onto 0 to 840 pixels, rounded; for example, 45 gives 210. The
        // Y version maps 0 to 72 onto 0 to 332, so 18 gives 83.
        return (int)Mathf.Round(nX / (1.0f * 180) * MAP_WIDTH);
    }

    protected int ConvWorld2LocalY(int nY)
    {
        return (int)Mathf.Round(nY / (1.0f * 72) * MAP_HEIGHT);
    }

    protected int ConvWorldSize2LocalW(int nX, int nW)
    {
        int nWndXPos = ConvWorld2LocalX(nX);
        int nWndXEndPos = ConvWorld2LocalX(nX + nW);

        // The +1 counts both end pixels. For example, X 45 with width 9 converts to 210 and 252,
        // giving 43.
        return nWndXEndPos - nWndXPos + 1;
    }

    protected int ConvWorldSize2LocalH(int nY, int nH)
    {
        int nWndYPos = ConvWorld2LocalY(nY);
        int nWndYEndPos = ConvWorld2LocalY(nY + nH);

        return nWndYEndPos - nWndYPos + 1;
    }
}
