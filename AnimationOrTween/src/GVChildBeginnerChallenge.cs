/*
 * Lays out nine buttons, labelled 1 to 9, in a three-by-three grid of 50-unit cells inside a fixed
 * 50-by-50 panel.
 */
using UnityEngine;

public class GVChildBeginnerChallenge : ChildBase
{
	private const int CHALLENGE_NUM = 9;
	private const int CHALLENGE_COL = 3;
	private const int CHALLENGE_ROW = 3;
	private int[] ID_BTN_CHALLENGE;
	
	public GVChildBeginnerChallenge() {}
	
	// Use this for initialization
	public void Start() {}
	
	// Update is called once per frame
	public void Update() {}
	
	// 横幅
	public static int CalcWidth() {
		return 50;
	}
	
	// 縦幅
	public static int CalcHeight() {
		return 50;
	}
	
	public override void OnCreate()
	{
		
		ID_BTN_CHALLENGE = new int[CHALLENGE_NUM];
		for(int i=0; i<CHALLENGE_NUM; i++){
			ID_BTN_CHALLENGE[i] = MgrWnd.GetNewWindowID();
			
			int wnd_h = 50;
			int wnd_w = 50;
			int _x = 50;
			int _y = 50;
			
			// The cell comes from the index: i = 4 gives column 4 % 3 = 1 and row 4 / 3 = 1, so an
			// offset of 50, 50. i = 8 gives 100, 100.
			MgrWnd.CreateWindow<GVWndIconLblBtn>(
				new IWBtnBtn(
					ID_BTN_CHALLENGE[i], 1, wnd_w*(i%CHALLENGE_COL), wnd_h*(i/CHALLENGE_ROW), _x, _y, this	){
						TITLE=(i+1).ToString()	}
			);
			
		}
		
	}
}
