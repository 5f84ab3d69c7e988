/*
 * Builds a button holding an optional icon and a text label. PARAM, parsed as an integer, picks
 * the icon, and zero or null means no icon. MakeContents creates the children under the IDs in the
 * two fields. SetFontSize later destroys only the label and recreates it with a new font size, so
 * any icon stays in place.
 */
using UnityEngine;
public class GVWndIconLblBtn : WndLblBtn
{
    /// <summary>
    /// Both IDs are taken when the instance is constructed. SetFontSize relies on ID_LBL to find
    /// and destroy the label it replaces.
    /// </summary>
    int ID_ICON = MgrWnd.GetNewWindowID();
    int ID_LBL = MgrWnd.GetNewWindowID();

    static readonly int OFFSET_R = 8;
    static readonly int OFFSET_Y = 4;


    public GVWndIconLblBtn()
    {
    }

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    protected override void MakeContents()
    {
        int nIconID = 0;
        if (m_infoInit.PARAM != null)
        {
            // A PARAM whose text isn't an integer makes int.Parse throw here.
            nIconID = int.Parse(m_infoInit.PARAM.ToString());
        }

        int nHeightText = (int)MgrWnd.CalcTextSize (m_infoInit.TITLE, MgrSystem.FS_W16).y;
        // Centers the text vertically: a HEIGHT of 40 with a 16-high title gives 20 - 8 = 12.
        int nY = m_infoInit.HEIGHT / 2 - nHeightText / 2;

        if (nIconID != 0)
        {
            // Icon ID 160 takes its own branch. Its sprite is sized to the button less two pixels
            // and placed at (0, -3), not from atlas sizes.
            if( nIconID == 160 )    // 虹OP画像専用回避
            {
                // アイコン作成
                IWIconSprC indSp = new IWIconSprC(ID_ICON, nIconID, 0, -3, m_infoInit.WIDTH - 2, m_infoInit.HEIGHT - 2, this);
                WndBase work_sp = MgrWnd.CreateSpr(indSp);
                work_sp.SetColTransparent( false );
            }
            else if( string.Empty == m_infoInit.TITLE )
            {
                // アイコンのみ
                int nIconWidth = MgrGVAtlas.WidthIcon(nIconID);
                // Centers the icon with a small shift: WIDTH 100 and an icon 32 wide give 50 - 16
                // - 3 = 31.
                int nIconX = m_infoInit.WIDTH / 2 - (nIconWidth) / 2 - 3;
                int nIconHeight = MgrGVAtlas.HeightIcon(nIconID);
                int nIconY = m_infoInit.HEIGHT / 2 - (nIconHeight) / 2  - 2;

                IWIconSpr indSp = new IWIconSpr(ID_ICON, nIconID, nIconX, nIconY, this);
                WndBase work_sp = MgrWnd.CreateSpr( indSp );
                work_sp.SetColTransparent( false );
            }
            else
            {
                // アイコン+文字
                // アイコン作成
                int nIconWidth = MgrGVAtlas.WidthIcon(nIconID);
                // Moves the icon left of center by OFFSET_R: WIDTH 100 and icon 32 give 26. At
                // HEIGHT 44 or more it moves 4 further left and 2 up, to 22 and -2.
                int nIconX = m_infoInit.WIDTH / 2 - (nIconWidth) / 2 - OFFSET_R;
                int nIconY = 0;
                // 専用処理
                if (44 <= m_infoInit.HEIGHT)
                {
                    nIconX -= 4;
                    nIconY -= 2;
                }

                IWIconSprC indSp = new IWIconSprC(ID_ICON, nIconID, nIconX, nIconY, this);
                WndBase work_sp = MgrWnd.CreateSpr(indSp);
                work_sp.SetColTransparent( false );
            }

            // テキストLabel作成
            int nLblY = OFFSET_Y / 2 + nY + m_infoInit.TITLE_MOVE_Y;
            InfoWndLbl indLbl = new InfoWndLbl( ID_LBL, m_infoInit.TITLE, DefsCol.UI, 10, nLblY, MgrSystem.FS_W16, this );
            MgrWnd.CreateLbl( indLbl );
        }
        else
        {
            // テキストのみ
            // テキストLabel作成
            int nLblY = -3 + OFFSET_Y + m_infoInit.TITLE_MOVE_Y;

            InfoWndLblC indLbl = new InfoWndLblC( ID_LBL, m_infoInit.TITLE, DefsCol.UI, -2, nLblY, MgrSystem.FS_W16, this );
            MgrWnd.CreateLbl( indLbl );
        }
    }
    
    public void SetFontSize(int nFontSize)
    {
        MgrWnd.FindDestroy( ID_LBL );
        
        int nIconID = 0;
        if (m_infoInit.PARAM != null)
        {
            nIconID = int.Parse(m_infoInit.PARAM.ToString());
        }
        if (nIconID != 0)
        {
            // テキストLabel作成
            int nLblY = -3 + OFFSET_Y + m_infoInit.TITLE_MOVE_Y;
            
            InfoWndLblC indLbl = new InfoWndLblC( ID_LBL, m_infoInit.TITLE, DefsCol.UI, -10, nLblY, nFontSize, this );
            MgrWnd.CreateLbl( indLbl );
        }
        else
        {
            // テキストのみ
            // テキストLabel作成
            int nLblY = -3 + OFFSET_Y + m_infoInit.TITLE_MOVE_Y;
            
            InfoWndLblC indLbl = new InfoWndLblC( ID_LBL, m_infoInit.TITLE, DefsCol.UI, -2, nLblY, nFontSize, this );
            MgrWnd.CreateLbl( indLbl );
        }
    }
    

    public static WndBase CreateFunc(InfoWnd rInfo)
    {
        return MgrWnd.CreateWindow<GVWndIconLblBtn>(rInfo);
    }

}
