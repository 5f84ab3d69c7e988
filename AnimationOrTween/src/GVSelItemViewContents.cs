/*
 * A content row for view windows whose size and contents depend on GVWndViewBase.E_VIEW_TYPE. Only
 * ALBUM is handled: it gets a 766 by 70 size and a horizontal title-and-explanation layout built
 * with WndSizer. Any other type logs an error, falls back to 600 by 100 and draws nothing.
 * MakeLayerChild is overridden empty, so no child layer is built.
 */
using UnityEngine;

//! ビュー用のウィンドウ
public class GVSelItemViewContents : SelItemBase
{
    /// <summary>開始</summary>
    private void Start()
    {
        base.Start();
    }

    /// <summary>更新</summary>
    private void Update()
    {
        base.Update();
    }

    /// <summary>生成用</summary>
    public override void OnCreate()
    {
        base.OnCreate();

    }

    // ユーティリティ関数 -------------------------
    public static int CalcWidth()
    {
        // The parameterless sizes return 0; real sizes come from the overloads that take a view
        // type.
        return 0;
    }
    public static int CalcHeight()
    {
        return 0;
    }

    /// <summary>
    /// Album rows are 766 wide; any other type logs an error and gets a fallback width.
    /// </summary>
    public static int CalcWidth(GVWndViewBase.E_VIEW_TYPE _eViewType)
    {
        switch (_eViewType)
        {
            case GVWndViewBase.E_VIEW_TYPE.ALBUM:
                {
                    return 766;
                }
            default:
                {
                    Debug.LogError("Add case :" + _eViewType);
                    break;
                }
        }

        // Fallback width for unhandled view types, reached only after the error is logged.
        return 600;
    }
    public static int CalcHeight(GVWndViewBase.E_VIEW_TYPE _eViewType)
    {
        switch (_eViewType)
        {
            case GVWndViewBase.E_VIEW_TYPE.ALBUM:
            {
                return 70;
            }
            default:
                {
                    Debug.LogError("Add case :" + _eViewType);
                    break;
                }
        }

        // Fallback height for unhandled view types, reached only after the error is logged.
        return 100;
    }

    /// <summary>コンテンツ生成</summary>
    protected override void MakeContents()
    {
        GVSPItemViewContents rParam = GetParam<GVSPItemViewContents>();
        // The parameter is stored again, then its VIEW_TYPE picks the builder. A null parameter
        // would fail at the switch.
        SetParam(rParam);

        switch (rParam.VIEW_TYPE)
        {
            case GVWndViewBase.E_VIEW_TYPE.ALBUM:
                {
                    MakeContentsAlbum();
                    break;
                }
            default:
                {
                    Debug.LogError("Add case :" + rParam.VIEW_TYPE);
                    break;
                }
        }
    }

    /// <summary>パーツ生成アルバム次へ</summary>
    protected void MakeContentsAlbum()
    {
        GVSPItemViewContents rParam = GetParam<GVSPItemViewContents>();



        InfoWndLbl rLabelTile = new InfoWndLbl(rParam.TITLE, DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl rLabelDesc = new InfoWndLbl(rParam.EXPLAIN, DefsCol.UI, MgrSystem.FS_W16, this);
        int nStartX = 20;
        int nStartY = 25;
        int nOffset = 180;
        // A new sizer replaces any earlier one in m_Sizer, so each build lays out only the labels
        // added here.
        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();
        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(WndLbl.CreateFunc, rLabelTile);
        // A flexible horizontal blank of 180 separates the title from the explanation on the same
        // line.
        m_Sizer.InsertFlexHBlank(nOffset);
        m_Sizer.Insert(WndLbl.CreateFunc, rLabelDesc);
        m_Sizer.EndHorizontal();
        m_Sizer.EndVertical();

        // The sizer creates its windows starting at (20, 25) within the row.
        m_Sizer.Create(nStartX, nStartY);
    }


    protected void MakeParts()
    {


    }

	/// <summary>ボタンのレイヤー生成</summary>
	protected override void MakeLayerButton()
	{
		// No button-layer changes here; it only defers to the base implementation.
		base.MakeLayerButton();
	}

    /// <summary>子階層のレイヤー生成</summary>
    protected override void MakeLayerChild()
	{

	}
}
