/*
 * Builds the officer collection grid. Each list entry becomes a GVSelItemOfficer window, and
 * entries not yet obtained are disabled and covered by a black shadow image. FLAG bit 32 puts a
 * full-size layer button beneath the items, and its commands are forwarded as the grid's own. Bit
 * 64 with a tutorial history adds an arrow to items with a non-zero ID, and FLAG also sets the
 * item size. Replace reuses the existing item windows for a new list, then stores the new column
 * and row counts, scroll settings and param.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 武将図鑑用選択肢.
/// </summary>
public class GVSelGridAllOfficer : SelGridBase
{
    /// <summary>
    /// Taken once per grid instance at construction, so the layer button keeps the same window ID
    /// across rebuilds.
    /// </summary>
    private int ID_LAYER_BUTTON = MgrWnd.GetNewWindowID();

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public GVSelGridAllOfficer()
    {
    }

    /// <summary>
    /// 開始.
    /// </summary>
    public void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 更新.
    /// </summary>
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 選択肢作成.
    /// </summary>
    protected override void MakeSelectItem()
    {
        // レイヤーボタン作成.
        WndBase parent = MakeLayerButton();

        // パラメータを取得.
        GVSPGridOfficer rPP = GetParam<GVSPGridOfficer>();

        List<GVSPItemOfficer> arParam = rPP.PARAM;


        for ( int i = 0; i < m_nRow; ++i )
        {
            for ( int j = 0; j < m_nCol; ++j )
            {
                // Index is row-major, and cells past the end of PARAM are skipped.
                if ( rPP.PARAM.Count <= ( m_nCol * i ) + j ) { continue; }

                int nX = CalcItemWidth() * j;
                int nY = CalcItemHeight() * i;
                int nW = CalcItemWidth();
                int nH = CalcItemHeight();

                // 各選択肢ウィンドウ(ボタン)を生成.
                InfoWnd atBtnParent = new InfoWnd( GetChildID( j, i ), nX, nY, nW, nH, parent );
                var param = rPP.PARAM[(m_nCol * i) + j];
                param.SetShift(j + i);
                // A delay is applied only when the param's DELAY is set.
                if ( rPP.DELAY )
                {
                    SetDelay( param, i, j );
                }
                atBtnParent.PARAM = param;
                var rObj = MgrWnd.CreateWindow<GVSelItemOfficer>( atBtnParent );
                // The arrow needs three things: FLAG bit 64, a non-zero item ID and a tutorial
                // history.
                if ( ( rPP.FLAG & 64 ) != 0  && param.ID != 0 )
                {
                    if ( TBL_TUTORIAL.IsHistoryTutorial() == true )
                    {
                        TBL_TUTORIAL.SetArrow( rObj, false, 0 );
                    }
                }

                // The shadow window uses the same rectangle and parent as the item, is a SLAVE
                // child, and is tinted black through SetColor.
                if ( !param.IS_GET_FLAG )
                {
                    // 未取得
                    rObj.SetEnable( false, false );

                    // 幽霊っぽい画像を表示する.
                    var rWndIcon = new InfoWnd( MgrWnd.GetNewWindowID(),
                                               MgrWnd.Inst.ATLAS, MgrWnd.PATH_BTLSAHDOW,
                                               nX, nY, nW, nH,
                                               parent );
                    rWndIcon.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
                    var rTarget = MgrWnd.CreateWindow<WndBase>( rWndIcon );
                    rTarget.SetColor( Color.black, true );
                }
            }
        }
    }

    /// <summary>
    /// レイヤーボタン作成.
    /// </summary>
    protected WndBase MakeLayerButton()
    {
        GVSPGridOfficer rPP = GetParam<GVSPGridOfficer>();
        // Without FLAG bit 32, no button is made and items are parented directly to the grid.
        if ( ( rPP.FLAG & 32 ) == 0 ) { return this; }

        // ボタンを探して見つからなかったら新規作成.
        WndBtn btn = MgrWnd.Find( ID_LAYER_BUTTON ) as WndBtn;
        // RegCommand runs only when MgrWnd.Find returns no window for this ID. The button itself
        // is created on every call either way.
        if ( btn == null )
        {
            RegCommand( ID_LAYER_BUTTON, FUNC_BT_LAYER_BUTTON );
        }

        // ボタンを生成.
        btn = MgrWnd.CreateBtn( new InfoWnd( ID_LAYER_BUTTON,					// ボタン識別ID.
                                                MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL,	// 画像.
                                                0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT,// 座標サイズ.
                                                this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );

        // The button spans the whole grid from (0, 0) at the init width and height, and carries
        // the grid's own param object.
        btn.EnableOffset( false );
        btn.SetParam( m_objParam );
        return btn;
    }

    /// <summary>
    /// 再構築.
    /// </summary>
    public override void Rebuild()
    {
        // 子を全削除.
        for ( int i = m_arChild.Count - 1; i >= 0; --i )
        {
            m_arChild[i].Destroy();
        }

        MakeSelectItem();

        // 親を再構築.
        base.Rebuild();
    }

    /// <summary>
    /// スクロールする.
    /// </summary>
    public void Refresh( List<GVSPItemOfficer> arList )
    {
        GVSPGridOfficer rPP = GetParam<GVSPGridOfficer>();

        rPP.PARAM = arList;

        m_bInvalidate = true;
    }

    /// <summary>
    /// Updates the grid in place. Existing item windows are matched to entries of the new list in
    /// visit order, surplus windows are destroyed, missing ones are created, and only then is the
    /// new param stored. Until that last line GetParam still returns the old param, so the cell
    /// bounds, positions and item sizes used here come from the old list, columns and FLAG.
    /// </summary>
    public void Replace( GVSPGridOfficer rInParam )
    {
        GVSPGridOfficer rPP = GetParam<GVSPGridOfficer>();

        List<GVSPItemOfficer> InParam = rInParam.PARAM;
        int nMakeIdx = 0;
        int nParamCount = InParam.Count;
        for ( int i = 0; i < m_nRow; ++i )
        {
            for ( int j = 0; j < m_nCol; ++j )
            {
                // Bounds follow the old PARAM, so only cells that had an entry are visited.
                if ( rPP.PARAM.Count <= ( m_nCol * i ) + j ) { continue; }
                GVSelItemOfficer rObj = MgrWnd.Find( GetChildID( j, i ) ) as GVSelItemOfficer;
                if ( rObj != null )
                {
                    // nMakeIdx counts only windows actually found, so the n-th found window gets
                    // entry n. For example, with five old items and a new list of three, windows
                    // 0–2 are updated and windows 3 and 4 are destroyed.
                    if ( nMakeIdx < nParamCount )
                    {
                        rObj.Replace( InParam[nMakeIdx] );
                    }
                    else
                    {
                        // もともとはあったけどいらなくなった
                        MgrWnd.FindDestroy( GetChildID( j, i ) );
                    }
                    ++nMakeIdx;
                }
            }
        }


        // もともとはアイテムがなかったけどできた
        for ( int j = nMakeIdx; j < InParam.Count; ++j )
        {
            // Guards the division and modulo below against a zero column count.
            if ( m_nCol == 0 ) { continue; }

            // Numbering continues after the reused windows. With 3 columns and five reused, j = 5
            // goes to row 1 column 2 and j = 6 to row 2 column 0.
            int i = j / m_nCol;
            int c = j % m_nCol;
            int nX = CalcItemWidth() * c;
            int nY = CalcItemHeight() * i;
            int nW = CalcItemWidth();
            int nH = CalcItemHeight();

            // 各選択肢ウィンドウ(ボタン)を生成.
            InfoWnd atBtnParent = new InfoWnd( GetChildID( c, i ), nX, nY, nW, nH, this );
            GVSPItemOfficer param = InParam[j];
            param.SetShift( c + i );
            if ( rPP.DELAY )
            {
                SetDelay( param, i, c );
            }
            atBtnParent.PARAM = param;
            MgrWnd.CreateWindow<GVSelItemOfficer>( atBtnParent );
        }

        // 保存
        m_nCol = rInParam.COL_MAX;
        m_nRow = rInParam.ROW_MAX;
        SetScrollLock( rInParam );
        Rect rect = m_infoInit.PARAM_SUBUI.CAM_RECT;
        // The flickable range compares the camera rect size with the content size, which is item
        // width times columns by item height times rows.
        SetFlickableRange( (int)rect.width, (int)rect.height, CalcItemWidth() * m_nCol, CalcItemHeight() * m_nRow );
        m_infoInit.PARAM = rInParam;
    }

    /// <summary>
    /// アイテム一つの幅の取得.
    /// </summary>
    protected override int CalcItemWidth()
    {
        GVSPGridOfficer rPP = GetParam<GVSPGridOfficer>();
        // Width depends on FLAG, so a FLAG change alters every cell's size and position.
        return GVSelItemOfficer.CalcWidth( rPP.FLAG );
    }

    /// <summary>
    /// アイテム一つの縦の高さ.
    /// </summary>
    protected override int CalcItemHeight()
    {
        GVSPGridOfficer rPP = GetParam<GVSPGridOfficer>();
        return GVSelItemOfficer.CalcHeight( rPP.FLAG );
    }

    /// <summary>
    /// 点滅判定のフラグを設定.
    /// </summary>
    public void SetBlink( bool isBlink )
    {
        GVSPGridOfficer rPP = GetParam<GVSPGridOfficer>();

        for ( int i = 0; i < m_nRow; ++i )
        {
            for ( int j = 0; j < m_nCol; ++j )
            {
                // Returns rather than continues, because cells are visited in row-major order.
                // Once one index is past the end, every later one is too.
                if ( rPP.PARAM.Count <= ( m_nCol * i ) + j ) { return; }
                GVSelItemOfficer rObj = MgrWnd.Find( GetChildID( j, i ) ) as GVSelItemOfficer;
                if ( rObj == null ) { continue; }
                rObj.SetBlink( isBlink );
            }
        }
    }

    /// <summary>
    /// レイヤー用ボタンコマンド.
    /// </summary>
    protected virtual bool FUNC_BT_LAYER_BUTTON( int _type, object _param )
    {
        // Types 0, 7 and 5 are reposted under the grid's own ID m_nID with the same param and
        // reported as handled. Any other type returns false.
        switch ( _type )
        {
            case 0: PostCommand(m_nID, 0, _param); return true;
            case 7: PostCommand(m_nID, 7, _param); return true;
            case 5: PostCommand(m_nID, 5, _param); return true;
        }
        return false;
    }
}
