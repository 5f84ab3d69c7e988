/*
 * Builds an icon-and-label button like GVWndIconLblBtn, but sizes and draws the icon with the SP
 * atlas calls and SP sprite types. It has no separate icon-160 case. Its label never centers on
 * the text height and always sits at -3 + OFFSET_Y + TITLE_MOVE_Y. MakeContents builds the
 * children under the two field IDs, and SetFontSize rebuilds only the label.
 */
using UnityEngine;

public class GVWndIconLblBtn_SP : WndLblBtn
{
    int ID_ICON = MgrWnd.GetNewWindowID();
    int ID_LBL = MgrWnd.GetNewWindowID();
    static readonly int OFFSET_R = 8;
    static readonly int OFFSET_Y = 4;


    public GVWndIconLblBtn_SP()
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
            // PARAM text that isn't an integer makes int.Parse throw; zero or null PARAM gives a
            // text-only button.
            nIconID = int.Parse(m_infoInit.PARAM.ToString());
        }
        if (nIconID != 0)
        {
            if (string.Empty == m_infoInit.TITLE)
            {
                // アイコンのみ
                int nIconWidth = MgrGVAtlas.WidthIconSP(nIconID);
                // Centers the icon with a small shift: WIDTH 100 and an SP icon 32 wide give 50 -
                // 16 - 3 = 31. The Y axis works the same way from HeightIconSP.
                int nIconX = m_infoInit.WIDTH / 2 - (nIconWidth) / 2 - 3;
                int nIconHeight = MgrGVAtlas.HeightIconSP(nIconID);
                int nIconY = m_infoInit.HEIGHT / 2 - (nIconHeight) / 2  - 2;
                
                IWIconSpr_SP indSp = new IWIconSpr_SP(ID_ICON, nIconID, nIconX, nIconY, this);
                WndBase work_sp = MgrWnd.CreateSpr( indSp );
                work_sp.SetColTransparent( false );
            }
            else
            {
                // アイコン+文字
                // アイコン作成
                int nIconWidth = MgrGVAtlas.WidthIconSP(nIconID);
                // Moves the icon left by OFFSET_R to make room for text: WIDTH 100 and icon 32
                // give 26. Buttons 44 or more high move it to 22 and Y -2.
                int nIconX = m_infoInit.WIDTH / 2 - (nIconWidth) / 2 - OFFSET_R;
                int nIconY = 0;
                // 専用処理
                if (44 <= m_infoInit.HEIGHT)
                {
                    nIconX -= 4;
                    nIconY -= 2;
                }
                
                IWIconSprC_SP indSp = new IWIconSprC_SP(ID_ICON, nIconID, nIconX, nIconY, this);
                WndBase work_sp = MgrWnd.CreateSpr(indSp);
                work_sp.SetColTransparent( false );
            }
            
            // テキストLabel作成
            int nLblY = -3 + OFFSET_Y + m_infoInit.TITLE_MOVE_Y;;
            
            InfoWndLblC indLbl = new InfoWndLblC( ID_LBL, m_infoInit.TITLE, DefsCol.UI, -10, nLblY, MgrSystem.FS_W16, this );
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
        // Only the label is destroyed and rebuilt; the icon from MakeContents is left alone.
        MgrWnd.FindDestroy( ID_LBL );
        
        int nIconID = 0;
        if (m_infoInit.PARAM != null)
        {
            nIconID = int.Parse(m_infoInit.PARAM.ToString());
        }
        // Keeps the same X choice as MakeContents, -10 with an icon and -2 without, so only the
        // font size changes.
        if (nIconID != 0)
        {
            // テキストLabel作成
            int nLblY = -3 + OFFSET_Y + m_infoInit.TITLE_MOVE_Y;;
            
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
        return MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(rInfo);
    }
    
}
