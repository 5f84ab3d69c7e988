/*
 * Plays a full-screen subtitle banner as a timed coroutine on a 960x600 sub-UI. Emit packs the
 * subtitle type and text into a GVPPSubTitle parameter and creates the window. OnCreate starts
 * CoFunc, which reads that parameter back and builds sprites, a label and an effect on Z layers
 * above the highest existing window. The banner then either closes in place or, for other types,
 * receives a completion stamp and slides away with it. m_eState stays PRODUCT for the whole
 * timeline and becomes PRODUCT_END only after the last wait.
 */
using UnityEngine;
using System.Collections;

public class GVProductSubTitle : GVProductBase
{
	//=============================================================
	//デフォルト関数
	//=============================================================
	public void Start()
	{
		base.Start();
	}
	
	//--------------
	public void Update()
	{
		base.Update();
	}


	public override void OnCreate()
	{
		m_eSE 		= E_SE.SUB_TITLE;
		m_eProduct 	= E_PRODUCT.SUB_TITLE;
		m_eCancel 	= E_CANCEL.DISABLE;
		// CoFunc is started by its name as a string, and StopProductCoroutine stops it by the same
		// string, so renaming the method means changing both literals.
		StartCoroutine("CoFunc");
		base.OnCreate();
	}

	/// <summary>
	/// This is the fixed canvas size. Emit uses it for the window and sub-UI rectangle, and CoFunc
	/// pads it by 10 on every side for the full-screen fades, giving -10,-10 with a size of
	/// 980x620.
	/// </summary>
	public static int CalcWidth() { return 960; }
	public static int CalcHeight() { return 600; }


	//=============================================================
	//静的関数
	//=============================================================
	//----------
	public static GVProductSubTitle Emit(WndBase wndParent,GVPPSubTitle.E_TYPE _type,string _strTitle)
	{
		int w = CalcWidth();
		int h = CalcHeight();

		// Window ID 59 and the 75 passed to CreateSubUI are fixed values. The subtitle type and
		// text travel only through Info.PARAM, which CoFunc reads back with GetParam.
		InfoWnd Info = new InfoWnd(59,0,0,w,h,wndParent);
		Info.PARAM_SUBUI = new WndParamSubUIC(0,0,w,h);
		Info.PARAM = new GVPPSubTitle(_type,_strTitle);
		return MgrWnd.CreateSubUI<GVProductSubTitle>(Info,75);
	}
	
	//=============================================================
	//非静的関数
	//=============================================================
	protected override void StopProductCoroutine()
	{
		StopCoroutine("CoFunc");
	}
	
	//----------
	IEnumerator CoFunc()
	{
		m_eState = E_STATE.PRODUCT;
		GVPPSubTitle param = GetParam<GVPPSubTitle>();
		// The +2 leaves headroom above every existing window, and the pieces below stack on it:
		// black backdrop +0, base +1, rolls +2, effect +3, text and rings +4, flash +5.
		int nMaxZ = GetHighestZ() + 2;
		WndBase rWndBlack =  MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(),MgrWnd.Inst.ATLAS,"WND_FADE01",-10,-10,CalcWidth()+20,CalcHeight()+20,this)
		                                      {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ});
		// The backdrop starts invisible and eases to alpha 0.6 over 30*FPS. The wait below matches
		// that length, so the banner parts are created only after the dimming has finished.
		rWndBlack.SetAlpha(0);
		rWndBlack.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0.6f,30*FPS,null,0);		

		yield return new WaitForSeconds(30*FPS);

		WndBase rBase = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.CHART_BASE,0,0,this)
			{CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 1});
		// The base starts squashed to 0.01 wide, and the two rolls slide apart by ±190. All three
		// tweens share 13*FPS, so they finish together at the next wait.
		rBase.SetScale(0.01f,0.5f);
		rBase.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(95,1),13*FPS,null,0);		

		WndBase rRollA = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.CHART_ROLL,0,0,this)
		                                  {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 2});
		// rRollA uses a negative X scale, making it the mirror of rRollB. The pair start 3 units
		// either side of centre and move in opposite directions.
		rRollA.SetScale(-0.5f,0.5f);
		rRollA.MoveTo(new Vector2(-3,-2));
		rRollA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(-190,0),13*FPS,null,0);		

		WndBase rRollB = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.CHART_ROLL,0,0,this)
		                                  {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 2});
		rRollB.SetScale(0.5f,0.5f);
		rRollB.MoveTo(new Vector2(3,-2));
		rRollB.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(190,0),13*FPS,null,0);		

		yield return new WaitForSeconds(13*FPS);

		WndBase rWndBG =  MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(),MgrWnd.Inst.ATLAS,"WND_FADE02",-10,-10,CalcWidth()+20,CalcHeight()+20,this)
		                                   {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 5});
		// The WND_FADE02 flash sits on the top layer and fades to 0 over 7*FPS. It then destroys
		// itself through EndDestroy, so CoFunc never has to clean it up.
		rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0,7*FPS,S_INFO_TWEEN_BASE.EndDestroy,0);		


		string strInfo = param.INFO;

		// The label is kept in rWndText so that either branch can later move, fade or destroy it.
		WndBase rWndText = MgrWnd.CreateLbl(new InfoWndLblC(strInfo,DefsCol.UI,0,0,MgrSystem.FS_W16,this)
		                                    {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 4});
		
		// エフェクト
		InfoWnd infoEff = new InfoWndC(MgrWnd.GetNewWindowID(),0,0,0,0,this);
		infoEff.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.SUB_TITLE, 0, 0);
		infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		infoEff.Z = nMaxZ + 3;			
		// The effect window is not stored, and nothing later in CoFunc refers to it.
		MgrWnd.CreateWindow<GVWnd2DEffect>(infoEff);


		// START (the mission set title) closes the banner in place; every other type goes to the stamp branch.
		if(param.TYPE == GVPPSubTitle.E_TYPE.START)
		{
			WndBase rRingA = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.RING,0,0,this)
			                                  {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 4});
			rRingA.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(3.5f,3.5f),10*FPS,null,0);
			rRingA.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0,10*FPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
			
			// The 1*FPS wait staggers the second ring behind the first. Each ring grows to 3.5 and
			// fades out over 10*FPS, then removes itself.
			yield return new WaitForSeconds(1*FPS);
			
			WndBase rRingB = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.RING,0,0,this)
			                                  {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 4});
			rRingB.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(3.5f,3.5f),10*FPS,null,0);		
			rRingB.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0,10*FPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
			// This 36*FPS wait holds the finished banner before the text is destroyed and the
			// closing tweens start.
			yield return new WaitForSeconds(36*FPS);
			rWndText.Destroy();
			
			
			// Closing reverses the opening: the base narrows back to 0.01, and each roll moves 190
			// the other way. Every piece is destroyed when its tween ends.
			rBase.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0.01f,1),13*FPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
			rRollA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(190,0),13*FPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
			rRollB.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(-190,0),13*FPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
			yield return new WaitForSeconds(13*FPS);
			// The backdrop fades over 30*FPS, and the wait that follows has the same length, so
			// PRODUCT_END is set only after the fade.
			rWndBlack.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0,30*FPS,null,0);		
			yield return new WaitForSeconds(30*FPS);
		}
		else
		{
			// 37*FPS equals the START branch's 1*FPS ring stagger plus its 36*FPS hold, so both
			// branches keep the banner up for the same time before changing it.
			yield return new WaitForSeconds(37*FPS);
			
			//完了のハンコを出す
			GVProductComplete rWndStamp = GVProductComplete.Emit(56, this, GVProductComplete.E_TYPE.COMPLETE);
			rWndStamp.MoveTo(new Vector2(115,16));
			rWndStamp.SetScale(0.6f);
			
			yield return new WaitForSeconds(2*FPS);
			
			// Three 1*FPS steps set the scale to 0.98, then 1.05, then 1.0 to bounce the banner.
			// The base uses half its X scale for Y (0.98 gives 0.98 x 0.49), the rolls use half on
			// both axes, and the roll offsets flip sign at each step (5, -15, 10).
			float	nRate	= 0.98f;
			
			rBase.SetScale(nRate,nRate/2);
			rRollA.SetScale(nRate/2,nRate/2);
			rRollB.SetScale(nRate/2,nRate/2);
			rRollA.MoveTo(new Vector2(5,0));
			rRollB.MoveTo(new Vector2(-5,0));
			yield return new WaitForSeconds(1 * FPS);
			
			nRate	= 1.05f;
			rBase.SetScale(nRate,nRate/2);
			rRollA.SetScale(nRate/2,nRate/2);
			rRollB.SetScale(nRate/2,nRate/2);
			rRollA.MoveTo(new Vector2(-15,0));
			rRollB.MoveTo(new Vector2(15,0));
			yield return new WaitForSeconds(1 * FPS);
			
			nRate	= 1.0f;
			rBase.SetScale(nRate,nRate/2);
			rRollA.SetScale(nRate/2,nRate/2);
			rRollB.SetScale(nRate/2,nRate/2);
			rRollA.MoveTo(new Vector2(10,0));
			rRollB.MoveTo(new Vector2(-10,0));
			
			yield return new WaitForSeconds(20*FPS);
			
			// After a 20*FPS hold, the stamp, base, rolls and text all receive identical tweens so
			// they move as one block. The moves run in three stages: 6 over 3*FPS, then -87 over
			// 5*FPS while fading to 0.5, then -88 over 3*FPS. Each wait equals fMoveFPS, so a
			// stage ends before the next one is set.
			int nMoveY			= 6;
			float	fMoveFPS	= 3f*FPS;
			rWndStamp.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rBase.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rRollA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rRollB.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rWndText.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			
			yield return new WaitForSeconds(fMoveFPS);
			
			nMoveY		= -87;
			fMoveFPS	= 5f*FPS;
			rWndStamp.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rBase.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rRollA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rRollB.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rWndText.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			
			rWndStamp.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0.5f,fMoveFPS,null,0);		
			rBase.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0.5f,fMoveFPS,null,0);		
			rRollA.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0.5f,fMoveFPS,null,0);		
			rRollB.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0.5f,fMoveFPS,null,0);		
			rWndText.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0.5f,fMoveFPS,null,0);		
			
			yield return new WaitForSeconds(fMoveFPS);
			
			nMoveY		= -88;
			fMoveFPS	= 3f*FPS;
			rWndStamp.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rBase.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rRollA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rRollB.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			rWndText.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(0,nMoveY),fMoveFPS,null,0);		
			
			// Only this last stage passes EndDestroy, so the five pieces remove themselves as
			// their alpha reaches 0.
			rWndStamp.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0,fMoveFPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
			rBase.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0,fMoveFPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
			rRollA.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0,fMoveFPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
			rRollB.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0,fMoveFPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
			rWndText.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN,0,fMoveFPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
			
			yield return new WaitForSeconds(fMoveFPS);
		}
		
		
		// Both branches reach this point, so the state change happens after whichever timeline
		// ran.
		m_eState = E_STATE.PRODUCT_END;
		yield return null;
	}
}
