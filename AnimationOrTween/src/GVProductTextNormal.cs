/*
 * Shows one or more text-CG sprites, with an optional message label, as a centred zoom-in and
 * zoom-out sequence on a 960x600 sub-UI. Each Emit overload fills a GVPPTextNormal parameter
 * differently (one ID, an ID array, a message, a product type, or a large message) and creates the
 * window. OnCreate starts CoFunc, which reads the parameter back and stacks the sprites vertically
 * around the centre. CoFunc grows small sprites into place, rebuilds them at full size and blows
 * them up while fading, then ends with a flash and a long hold.
 */
using UnityEngine;
using System.Collections;

public class GVProductTextNormal : GVProductBase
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
	
	//--------------
	public override void OnCreate()
	{
		m_eProduct 			= E_PRODUCT.TEXT_NORMAL;
		m_eCancel			= E_CANCEL.DISABLE;
		// m_eSE is not assigned here. CoFunc is started and stopped by its name string, so both
		// literals must match the method name.
		StartCoroutine("CoFunc");
		base.OnCreate();
	}
	
	/// <summary>
	/// 大きさを計算する
	/// </summary>
	public static int CalcWidth() { return 960; }
	public static int CalcHeight() { return 600; }
	
	//=============================================================
	//静的関数
	//=============================================================
	//----------
	/// <summary>
	/// 生成
	/// </summary>
	public static GVProductTextNormal Emit(int nID,WndBase wndParent,int nTextCGID, float fSize = 1.0f)
	{
		int w = CalcWidth();
		int h = CalcHeight();

		// Every overload uses the same 960x600 rectangle and the same 75 passed to CreateSubUI;
		// only the window ID comes from the caller.
		return MgrWnd.CreateSubUI<GVProductTextNormal>(new InfoWnd(nID,0,0,w,h,wndParent)
		                                               {PARAM_SUBUI = new WndParamSubUIC(0,0,w,h),
				PARAM = new GVPPTextNormal(nTextCGID,fSize)}
		                                               ,75);
	}
	
	/// <summary>
	/// 生成(複数版)
	/// </summary>
	public static GVProductTextNormal Emit(int nID,WndBase wndParent,int[] arTextCGID, float fSize = 1.0f)
	{

		int w = CalcWidth();
		int h = CalcHeight();
		
		return MgrWnd.CreateSubUI<GVProductTextNormal>(new InfoWnd(nID,0,0,w,h,wndParent)
		                                               {PARAM_SUBUI = new WndParamSubUIC(0,0,w,h),
				PARAM = new GVPPTextNormal(arTextCGID,fSize)}
		                                               ,75);
	}	
	
	/// <summary>
	/// 生成(メッセージ追加)
	/// </summary>
	public static GVProductTextNormal Emit(int nID,WndBase wndParent,int nTextCGID,string strMsg, float fSize = 1.0f)
	{
		int w = CalcWidth();
		int h = CalcHeight();
		
		InfoWnd info = new InfoWnd(nID,0,0,w,h,wndParent);
		info.PARAM_SUBUI = new WndParamSubUIC(0,0,w,h);
		GVPPTextNormal param = new GVPPTextNormal(nTextCGID, fSize);
		// The message is set after construction. CoFunc adds its height to the layout whenever MSG
		// is non-empty.
		param.SetMessage(strMsg);
		info.PARAM = param;
		
		return MgrWnd.CreateSubUI<GVProductTextNormal>(info,75);
	}	
	
	/// <summary>
	/// 生成(メッセージ追加&タイプ指定版)
	/// </summary>
	public static GVProductTextNormal Emit(int nID, WndBase wndParent,int nTextCGID,string strMsg, GVPPTextNormal.E_PRODUCT_TYPE eType, float fSize = 1.0f)
	{
		int w = CalcWidth();
		int h = CalcHeight();
		
		InfoWnd info = new InfoWnd(nID,0,0,w,h,wndParent);
		info.PARAM_SUBUI = new WndParamSubUIC(0,0,w,h);
		GVPPTextNormal param = new GVPPTextNormal(nTextCGID,eType, fSize);
		param.SetMessage(strMsg);
		info.PARAM = param;
		
		return MgrWnd.CreateSubUI<GVProductTextNormal>(info,75);
	}		
	
	/// <summary>
	/// 生成(メッセージを大きくする)
	/// </summary>
	public static GVProductTextNormal EmitLarge(int nID,WndBase wndParent,int nTextCGID,string strMsg, float fSize = 1.0f)
	{
		int w = CalcWidth();
		int h = CalcHeight();
		
		InfoWnd info = new InfoWnd(nID,0,0,w,h,wndParent);
		info.PARAM_SUBUI = new WndParamSubUIC(0,0,w,h);
		GVPPTextNormal param = new GVPPTextNormal(nTextCGID, fSize);
		param.SetMessage(strMsg);
		// Calling SetLarge is the only difference from the message overload above.
		param.SetLarge();
		info.PARAM = param;
		
		return MgrWnd.CreateSubUI<GVProductTextNormal>(info,75);
	}		
	
	//=============================================================
	//非静的関数
	//=============================================================
	protected override void StopProductCoroutine()
	{
		StopCoroutine("CoFunc");
	}
	
	/// <summary>
	/// 演出
	/// </summary>
	IEnumerator CoFunc()
	{
		// メインに渡されるパラメーター
		m_eState = E_STATE.PRODUCT;
		GVPPTextNormal param = GetParam<GVPPTextNormal>();
		// fOrgSize scales the CG heights but not the message height, which param.GetHeight adds
		// unscaled.
		float fOrgSize = param.SIZE;

		// Y全体サイズを算出
		float nH = 0;
		// For example, two CGs 40 and 60 high, at size 1 with no message, give nH = 100.
		for(int i = 0; i < param.TEXTCG_ARRAY.Count;i++)
		{
			nH += MgrGVAtlas.HeightTextCG(param.TEXTCG_ARRAY[i]);
		}
		nH *= fOrgSize;	// サイズの補正
		
		// メッセージがあったら含める
		if(param.MSG != string.Empty)
		{
			nH += param.GetHeight();
		}
		
		// 表示待ち
		yield return new WaitForSeconds(4*FPS);
		
		// 配置開始
		float StartPos = -nH/2;
		// Each sprite's centre is placed half its height past the running edge, and the edge then
		// moves on by the other half. With the heights above, StartPos goes -50, -30 (first
		// centre), -10, 20 (second centre), 50.
		for(int i = 0; i < param.TEXTCG_ARRAY.Count;i++)
		{
			// 実際に描画されるスプライトの高さ
			float nHLoc = MgrGVAtlas.HeightTextCG(param.TEXTCG_ARRAY[i]) * fOrgSize;
			
			// 半分ずらす
			StartPos += (nHLoc)/2;
			
			// 完成
			WndBase wndText = MgrWnd.CreateSpr(new IWTextCGSprC(param.TEXTCG_ARRAY[i],0,(int)StartPos,this)
			                                   {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = GetZ() + 2});
			// In the first pass, sprites start at 0.08 of fSize and tween linearly over 9*FPS. The
			// (int) cast truncates the centre toward zero, so 12.5 becomes 12.
			wndText.SetScale(fOrgSize*0.08f);
			wndText.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR,new Vector2(12.5f,12.5f),9*FPS,null,0);		
		

			// 半分ずらす
			StartPos += (nHLoc)/2;
		}
		
		// メッセージがあったら追加
		if(param.MSG != string.Empty)
		{
			// After the loop, StartPos is the far edge of the CG stack. Adding half the message
			// height centres the message so that its far edge lands at nH/2.
			StartPos += param.GetHeight()/2;
			
			WndBase rMsgBase = MgrWnd.CreateWindow<WndBase>(new InfoWndC(MgrWnd.GetNewWindowID(),0,(int)StartPos,param.GetWidth(),param.GetHeight(),this));
			MgrWnd.CreateLbl(new InfoWndLblC(param.MSG,DefsCol.UI,0,0,MgrSystem.FS_W16,rMsgBase));
			// The message container fades in from 0 to 1 over the same 9*FPS as the first-pass
			// growth.
			rMsgBase.SetAlpha(0);
			rMsgBase.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR,1,9*FPS,null,0);
		}
		
		// 表示待ち
		yield return new WaitForSeconds(9*FPS);
		
		// 配置開始
		StartPos = -nH/2;
		// The second pass recomputes the same centres and creates a fresh sprite for each CG at
		// full fSize. Each new sprite grows and fades out over 9*FPS, then destroys itself.
		for(int i = 0; i < param.TEXTCG_ARRAY.Count;i++)
		{
			// 実際に描画されるスプライトの高さ
			float nHLoc = MgrGVAtlas.HeightTextCG(param.TEXTCG_ARRAY[i]) * fOrgSize;
			
			// 半分ずらす
			StartPos += nHLoc/2;
			
			// 完成
			WndBase wndText = MgrWnd.CreateSpr(new IWTextCGSprC(param.TEXTCG_ARRAY[i],0,(int)StartPos,this)
			                                   {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = GetZ() + 2});
			wndText.SetScale(fOrgSize);
			wndText.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR,new Vector2(1.62f,1.62f),9*FPS,null,0);		
			wndText.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR,0,9*FPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
		
			// 半分ずらす
			StartPos += (nHLoc)/2;
		}
		
		// 表示待ち
		yield return new WaitForSeconds(1*FPS);
		// A full-screen WND_FADE02 flash at GetZ()+1, just below the text sprites at +2, fades out
		// over 8*FPS and removes itself.
		WndBase rWndBG =  MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(),MgrWnd.Inst.ATLAS,"WND_FADE02",-10,-10,CalcWidth()+20,CalcHeight()+20,this)
		                                   {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = GetZ() + 1});
		rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR,0,8*FPS,S_INFO_TWEEN_BASE.EndDestroy,0);		
		// 終了
		yield return new WaitForSeconds(40*FPS);
		// PRODUCT_END is set only after the 40*FPS hold, well after the flash's 8*FPS fade has
		// ended.
		m_eState = E_STATE.PRODUCT_END;
		
		yield return null;
	}
}
