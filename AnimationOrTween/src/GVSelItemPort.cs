/*
 * Draws one 766 by 70 row of a port list: port name, sea area, port type and, when a nation is
 * set, its flag and name. MakeContents reads the port's fix data through GVSPItemPort, and
 * MakeLayerButton adds the base button layer only for rows with a positive POINT_BASE_ID.
 */
using UnityEngine;

public class GVSelItemPort : SelItemBase
{
    // ================================================================
    // 定数
    private const int COMMON_Y = 25;

    /// <summary>
    /// All labels share COMMON_Y. Columns run name, sea area, type, then the flag at 540 and the
    /// nation name at 582, just past the 34-pixel flag.
    /// </summary>
    private const int NAME_X = 20;
    private const int SEA_X = 240;
    private const int TYPE_X = 440;
    private const int NATION_X = 582;
    private const int FLAG_X = 540;
    private const int FLAG_Y = 16;
    private const int FLAG_W = 34;
    private const int FLAG_H = 34;

    // ================================================================
    // 関数

    /// <summary>
    /// 初期化
    /// </summary>
    public void Start()
    {
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 横幅計算
    /// </summary>
    /// <returns>横幅</returns>
    public static int CalcWidth()
    {
        return 766;
    }

    /// <summary>
    /// 縦幅計算
    /// </summary>
    /// <returns>縦幅</returns>
    public static int CalcHeight()
    {
        return 70;
    }

    /// <summary>
    /// コンテンツ作成
    /// </summary>
    protected override void MakeContents()
    {
        // The background change and SetParam happen before any lookup, so a row whose point base
        // is missing still gets them but shows no labels.
        ChangeBack();
        GVSPItemPort param = GetParam<GVSPItemPort>();
        int nPointBaseID = param.POINT_BASE_ID;
        SetParam(param);

        // 基礎情報取得
        S_FIX_POINT_BASE cPointBase = MgrGVFix.FindDataPointBase(nPointBaseID);
        if (cPointBase == null) return;

        // 港の名前
        InfoWndLbl cNameLabel = new InfoWndLbl(cPointBase.NAME, DefsCol.UI, NAME_X, COMMON_Y, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(cNameLabel);


        // 海域
        S_FIX_SEA cPointSea = MgrGVFix.FindDataSea(cPointBase.SEAMAP_ID);
        InfoWndLbl cSeaLabel = new InfoWndLbl(cPointSea.NAME, DefsCol.UI, SEA_X, COMMON_Y, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(cSeaLabel);

        // 種別
        InfoWndLbl cTypeLabel = new InfoWndLbl(MgrGVFix.GetPointType(cPointBase.TYPE), DefsCol.UI, TYPE_X, COMMON_Y, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(cTypeLabel);

        // 国籍
        S_FIX_NATION cNation = MgrGVFix.FindDataNation(param.ALLIANCE_PORT);
        if (cNation != null)
        {
            var nationIcon = new IWIconSpr(S_FIX_NATION.GetIconID(cNation.ID), FLAG_X, FLAG_Y, FLAG_W, FLAG_H, this);
            WndSprite.CreateFunc(nationIcon);

            InfoWndLbl cNationLabel = new InfoWndLbl(cNation.NAME, DefsCol.UI, NATION_X, COMMON_Y, MgrSystem.FS_W16, this);
            WndLbl.CreateFunc(cNationLabel);
        }
    }

    /// <summary>
    /// ボタンレイヤー作成
    /// </summary>
    protected override void MakeLayerButton()
    {
        GVSPItemPort param = GetParam<GVSPItemPort>();
        if (param.POINT_BASE_ID > 0)
        {
            // 港以外はボタンなし
            base.MakeLayerButton();
        }
    }
}
