/*
 * An outlined label: eight copies of the title in the BACK color sit at ±2-pixel offsets around
 * the center, and the main label in FRONT is created last at the center as a SLAVE child.
 * SetEnable recolors the outline copies and the main label between the normal and "_D" colors.
 */
using UnityEngine;
using System.Collections.Generic;

//UI value값가지고 입력받은 글자로 Label 생성하는 코드
public class GVWndDecoLbl : WndBase
{
	protected int ID_LBL = MgrWnd.GetNewWindowID();

	protected const int OFFSET_X = 0;
	protected const int OFFSET_Y = 0;
	
	/// <summary>
	/// These are the eight neighbor offsets at distance 2. The center is left out because the main
	/// label goes there.
	/// </summary>
	protected static Vector2[] vPos = new Vector2[] { new Vector2(-2, -2), new Vector2(0, -2), new Vector2(2, -2),
													new Vector2(-2, 0), new Vector2(2, 0),
													new Vector2(-2, 2), new Vector2(0, 2), new Vector2(2, 2) };
	
	protected List<int> ID_LIST_LBL;
	
	public GVWndDecoLbl()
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

	public override void OnCreate()
	{
		//UI 초기값 받기.
		GVWPDecoLbl rParam = GetParam<GVWPDecoLbl>();
		
		// Each OnCreate call gets fresh IDs for the outline labels, which SetEnable later looks
		// up.
		ID_LIST_LBL = new List<int>();
		for ( int i = 0; i < vPos.Length; i++ ) {
			int nID = MgrWnd.GetNewWindowID();
			ID_LIST_LBL.Add(nID);
			// Each outline label uses the window height as its font size.
			InfoWndLblC info = new InfoWndLblC(nID, m_infoInit.TITLE, rParam.BACK, OFFSET_X+(int)vPos[i].x, OFFSET_Y+(int)vPos[i].y, (int)m_infoInit.SIZE.y, this);
			
			MgrWnd.CreateLbl(info);
		}
		
		//이게 실제
		MgrWnd.CreateLbl(new InfoWndLblC(ID_LBL, m_infoInit.TITLE, rParam.FRONT, OFFSET_X, OFFSET_Y, (int)m_infoInit.SIZE.y, this)
			{	CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});
			
		SetColTransparent(false);

		base.OnCreate();
	}
	
	//bool값에 따라서 UI 색상 조정하는 함수
	public override void SetEnable(bool bEnable, bool bChangeColor = true)
	{
		GVWPDecoLbl rParam = GetParam<GVWPDecoLbl>();
		Color com = bEnable ? rParam.FRONT : rParam.FRONT_D;
		Color backColor = bEnable ? rParam.BACK : rParam.BACK_D;
		
		// Outline labels that are no longer found are skipped.
		foreach ( int nID in ID_LIST_LBL ) {
			WndBase winLbl = MgrWnd.Find(nID);
			if ( null == winLbl ) {
				continue;
			}
			
			winLbl.SetColor(backColor, true);
		}
		
		WndBase winLbl1 = MgrWnd.Find(ID_LBL);
		if ( null != winLbl1 ) {
			winLbl1.SetColor(com, true);
		}
	}
	
	public static GVWndDecoLbl CreateFunc(InfoWnd rInfo)
	{
		return MgrWnd.CreateWindow<GVWndDecoLbl>(rInfo);
	}
}
