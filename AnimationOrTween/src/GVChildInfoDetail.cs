/*
 * A news-detail panel 855 wide. It shows the parsed DATE and the centred TITLE on the top row,
 * then the CONTENTS text area. It then resizes itself, about its centre, to a height computed from
 * the wrapped text.
 */
using UnityEngine;

public class GVChildInfoDetail : ChildBase
{
	//*************************************************************************
	//				公開メソッド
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
	//  overrideメソッド
	//*************************************************************************
	public override void OnCreate()
	{
	    var objInfo = GetParam<GVSPItemInfo>();

		int nOffsetY = 6;

        // DateTime.Parse throws a FormatException if DATE is not a recognisable date. The date is
        // shown as yyyy/MM/dd.
        var date = System.DateTime.Parse(objInfo.DATE);
        MgrWnd.CreateLbl(new InfoWndLbl(date.ToString("yyyy/MM/dd"), DefsCol.UI, 79, nOffsetY, MgrSystem.FS_W16, this));
        MgrWnd.CreateLbl(new InfoWndLbl(objInfo.TITLE, DefsCol.UI, 439, nOffsetY, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL));

        var shownText = objInfo.CONTENTS;
		GVWndTextArea.CreateFunc(
	        new InfoWndLbl(
	            shownText,
	            DefsCol.UI,
	            79, 73, MgrSystem.FS_W16, this
		    ){
					PARAM = new GVWPTextArea(43,-20)
			});
		// The height is 6 + the text area height (43 wide at size 16) + MHY + 79. For example,
		// text 200 tall gives 285 + MHY.
		nOffsetY += GVWndTextArea.CalcHeight(43, MgrSystem.FS_W16, shownText, -20);
		nOffsetY += WndBase.MHY;
		nOffsetY += 79;

        // The resize comes before base.OnCreate, so creation continues with the computed size.
        Resize(new Vector2(CalcWidth(), nOffsetY), E_RESIZE_MODE.CENTER);
        base.OnCreate();
	}
	public int GetScrollHeight() {
	    return m_infoInit.HEIGHT;
	}

	public static int CalcWidth() {
	    return 855;
	}
	public static int CalcHeight() {
	    return 1200;
	}
}
