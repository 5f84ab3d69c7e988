/*
 * Pops up a panel that slides in from the right, fills an experience bar and a "remaining to next
 * level" label from a starting value by a gained amount, rolls over level boundaries, then slides
 * back out and destroys itself. Notify creates the window and calls GainExp, which builds the
 * labels and bar and sets the UPDATE state. Update then sees the state's coroutine name differ
 * from m_strCoroutine and starts CoUpdate by name. CoUpdate ends with ChangeState(NONE), which
 * destroys the window.
 */
using System.Collections;
using UnityEngine;

public class GVWndExp : WndBase
{
	public enum E_STATE
	{
		NONE = 0,
		UPDATE
	};

	/// <summary>
	/// Indexed by the E_STATE value, so its order must follow the enum. An empty entry means the
	/// state runs no coroutine.
	/// </summary>
	public static string[] STR_COROUTINE = new string[] {
		string.Empty,			//E_STATE.NONE
		"CoUpdate",				//E_STATE.UPDATE
	};

    E_STATE m_eState;
    string m_strCoroutine;

    const int X_GAIN = 40;
    const int X_LV = 40;
    const int X_EXP = 84;
    const int Y_GAIN = 20;
    const int Y_LV = X_LV + 5;
    const int Y_EXP = 68 + 1;

    int m_nLv;
    /// <summary>
    /// m_nStart is where the current level's animation segment begins, and m_nNow is the value the
    /// label last showed.
    /// </summary>
    int m_nStart;
    int m_nNow;

    int m_nAdd;

	int ID_WND_BACK = MgrWnd.GetNewWindowID();
	int ID_LBL_GAIN = MgrWnd.GetNewWindowID();
    int ID_LBL_LV = MgrWnd.GetNewWindowID();
	int ID_LBL_EXP = MgrWnd.GetNewWindowID();
	int ID_CHILD_BAR = MgrWnd.GetNewWindowID();
    int ID_LBL_UP = MgrWnd.GetNewWindowID();

	public void Start() {
		base.Start();
	}
	
	public void Update() {
		
		base.Update();

		// The coroutine starts only when the state's name differs from the running one.
		// ChangeState clears m_strCoroutine, so the next Update starts the new state's coroutine.
		string strCoroutine = STR_COROUTINE[(int)m_eState];
		if (strCoroutine != string.Empty && strCoroutine != m_strCoroutine)
		{
			StopCoroutine(m_strCoroutine);
			StartCoroutine(strCoroutine);
			m_strCoroutine = strCoroutine;
		}
	}
	
	// OnCreate
	public override void OnCreate()
	{
		MgrWnd.CreateSubUI<WndBase>(new InfoWnd(ID_WND_BACK, 0, 0, CalcWidth(), CalcHeight(), this)
        {
            PARAM_SUBUI = new WndParamSubUI(0, 0, CalcWidth(), CalcHeight(), this, false)
        },
        50);
		
		// Until GainExp runs, m_nNow holds the player's current experience.
		m_nNow = MgrGVPlayer.STATUS.EXP;

		base.OnCreate();
	}

	public static int CalcWidth()
	{
        return 339;
	}

	public static int CalcHeight()
	{
        return 123 + 2;
	}

    public void GainExp(int nLv, int nGain, int nStart)
	{
		// A gain of zero, or a call while an animation is already running, is ignored.
		if (nGain == 0 || m_eState != E_STATE.NONE)
        {
            return;
        }

		Vector2 v = MgrGVFix.GetArrayLvUpTable().GetMinMaxPlayerEXP(nLv);
		int nMin = (int)v.x;
		int nMax = (int)v.y;

		// Example: if level 10 spans 100 to 250, a start of 90 becomes 100 and a start of 300
		// becomes 250.
		nStart = Mathf.Clamp(nStart, nMin, nMax);

        m_nLv = nLv;
        m_nAdd = nGain;
        m_nStart = nStart;
        m_nNow = m_nStart;

        MakeParts();
        ChangeState(E_STATE.UPDATE);
	}

    public static void Notify(int nLv, int nAdd, int nStart)
	{
        MgrWnd.FindDestroy((int)E_USER_CTRL.WND_EXP);
		// The window is created at x 960 with no parent, in the frontmost layer. CoUpdate then
		// slides it left by 339 + 13 = 352 pixels.
		int nPosX = 960;
        int nPosY = 75;
		GVWndExp rExp = MgrWnd.CreateWindow<GVWndExp>(new InfoWnd((int)E_USER_CTRL.WND_EXP, nPosX, nPosY, CalcWidth(), CalcHeight(), null)
        {
            Z = MgrWnd.Inst.FindFrontLayer()
        });
        if (rExp != null)
        {
            rExp.GainExp(nLv, nAdd, nStart);
        }
	}

	protected void MakeParts()
	{
		WndBase w = MgrWnd.Find(ID_WND_BACK);

		Vector2 v = MgrGVFix.GetArrayLvUpTable().GetMinMaxPlayerEXP(m_nLv);
		int nMin = (int)v.x;
		int nMax = (int)v.y;

		string strGain = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_FAME);
		strGain += " ＋" + Util.NumToFormatedString(m_nAdd);
		InfoWndLbl iwGain = new InfoWndLbl(ID_LBL_GAIN, strGain, DefsCol.UI, X_GAIN, Y_GAIN, MgrSystem.FS_W16, w);
		MgrWnd.CreateLbl(iwGain);

        // The bonus label appears when VIP level is above 0 below player level 40, or above 4
        // below player level 60.
        if ((MgrGVPlayer.STATUS.VIP_LEVEL > 0 && MgrGVPlayer.STATUS.LEVEL < 40) ||
            (MgrGVPlayer.STATUS.VIP_LEVEL > 4 && MgrGVPlayer.STATUS.LEVEL < 60))
        {
            //おかわり登録ボーナス分加算
            string strUP = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_EXP_UP);
            // The label's x position grows with the digits of the gain. For example, "1,200" has 5
            // characters, giving 40 + 70 + 60 = 170.
            InfoWndLbl iwUP = new InfoWndLbl(ID_LBL_UP, strUP, DefsCol.UI, X_GAIN + 70 + (Util.NumToFormatedString(m_nAdd).Length * 12), Y_GAIN, MgrSystem.FS_W16, w);
            MgrWnd.CreateLbl(iwUP);
        }

		string strExp = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_FAME);
		InfoWndLbl iwFame = new InfoWndLbl(strExp, DefsCol.UI, X_LV, Y_LV + 38, MgrSystem.FS_W16, w);
		MgrWnd.CreateLbl( iwFame );
        
		// Get Level.
		string STR_LV = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, m_nLv.ToString());
		InfoWndLbl iwLv = new InfoWndLbl(ID_LBL_LV, STR_LV, DefsCol.UI, X_LV, Y_LV, MgrSystem.FS_W16, w);
		MgrWnd.CreateLbl( iwLv );

		InfoWndLbl iwCurExp = new InfoWndLbl(ID_LBL_EXP, GetShowLbl(m_nLv, m_nNow), DefsCol.UI, X_EXP, Y_EXP, MgrSystem.FS_W12, w);
		MgrWnd.CreateLbl(iwCurExp);

		// Bar values are scaled by 100 so the fill can move in hundredths of an experience point.
		InfoWndBar infoBar = new InfoWndBar(ID_CHILD_BAR, X_EXP - 4, Y_EXP + 19, 184, 18, nMin * 100, m_nStart * 100, nMax * 100, w);
		GVWndBarLarge.CreateFunc(infoBar);
	}

	protected void ChangeState(E_STATE _state)
	{
		// Leaving to NONE destroys the window. Any other state only stops the running coroutine
		// and clears the name so Update starts the new one.
		if (_state == E_STATE.NONE) {
			Destroy();
		}
		m_eState = _state;

		if (m_strCoroutine != string.Empty) {
			StopCoroutine(m_strCoroutine);
		}
		m_strCoroutine = string.Empty;
	}

    protected string GetShowLbl(int nLv, int nCurExp)
    {
        Vector2 v = MgrGVFix.GetArrayLvUpTable().GetMinMaxPlayerEXP(nLv);
        int nMax = (int)v.y;

        //まだ足りない経験値を算出
        int nRest = nMax - nCurExp;
        string strCount = Util.NumToFormatedString(nRest);

        return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REST_TO_LEVELUP, strCount);
    }

    void UpdateTxt(int nLv, int nExpVal)
    {
        WndLbl wndTxt = MgrWnd.Find(ID_LBL_EXP) as WndLbl;
        if (wndTxt != null)
        {
            wndTxt.SetText(GetShowLbl(nLv, nExpVal));
        }
        else
        {
            InfoWndLbl iwCurExp = new InfoWndLbl(ID_LBL_EXP, GetShowLbl(nLv, nExpVal), DefsCol.UI, X_EXP, Y_EXP, MgrSystem.FS_W12, MgrWnd.Find(ID_WND_BACK));
            MgrWnd.CreateLbl(iwCurExp);
        }
        // m_nNow is updated even when the label had to be recreated, which lets CoUpdate skip
        // values already shown.
        m_nNow = nExpVal;
    }

    // update
    IEnumerator CoUpdate()
    {
        // The fade-in and the slide-in both run for 0.5 s, and the wait lets them finish before
        // the bar starts moving.
        int nMoveW = CalcWidth() + 13;
        SetAlpha(0.0f);
        SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.5f);
        SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-nMoveW, 0), 0.5f);

        yield return new WaitForSeconds(0.5f);

        int nUpVal = m_nAdd;
        while (nUpVal > 0)
        {
            Vector2 v = MgrGVFix.GetArrayLvUpTable().GetMinMaxPlayerEXP(m_nLv);
            int nMax = (int)v.y;
            
            WndBar wndBar = MgrWnd.Find(ID_CHILD_BAR) as WndBar;
            wndBar.SetMinMaxValue((int)v.x * 100, nMax * 100);

            // Each pass fills only up to the current level's maximum. Example: start 200, max 250,
            // gain 80 gives a segment end of 250 and a difference of 50, leaving 30 for the next
            // level.
            int nEnd = Mathf.Min(m_nStart + nUpVal, nMax);
            int nBarEnd = nEnd * 100;
            int nDiff = nEnd - m_nStart;
            nUpVal -= nDiff;
            float fTm = 0.0f;

            float fExpVal = m_nStart;

            int nBarVal = System.Convert.ToInt32(fExpVal * 100);
            int nTxtVal = System.Convert.ToInt32(fExpVal);

            while (nBarVal < nBarEnd || nTxtVal < nEnd) {
                // The value moves linearly as start + diff × elapsed time, so each segment takes
                // about one second whatever its size.
                fExpVal = m_nStart + nDiff * fTm;
                bool bNeedRedraw = false;
                
                nBarVal = System.Convert.ToInt32(fExpVal * 100);
                // The bar and the text update only when their rounded values change. The loop
                // yields a frame only after a redraw, and the sound plays once per text change.
                if (nBarVal < nBarEnd && wndBar.NOW != nBarVal)
                {
                    wndBar.SetValue(nBarVal);
                    bNeedRedraw = true;
                }

                nTxtVal = System.Convert.ToInt32(fExpVal);
                if (nTxtVal < nEnd && m_nNow != nTxtVal)
                {
                    UpdateTxt(m_nLv, nTxtVal);
                    MgrGVSE.Play(E_SE.METER_UP);
                    bNeedRedraw = true;
                }

                if (bNeedRedraw)
                {
                    yield return null;
                }

                fTm += MgrSystem.DeltaTime();
            }
            // Both bar and label are forced to the exact end value, since the loop stops before
            // writing values at or above it.
            wndBar.SetValue(nBarEnd);
            UpdateTxt(m_nLv, nEnd);

            yield return null;

            if (nEnd == nMax)
            {
                m_nLv++;
                MgrWnd.FindDestroy(ID_LBL_LV);

                string strLv = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, m_nLv.ToString());
                MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_LV, strLv, DefsCol.UI, X_LV, Y_LV, MgrSystem.FS_W16, MgrWnd.Find(ID_WND_BACK)));

                // At the player's maximum level, any gain left over is discarded. Otherwise the
                // bar range and start move to the next level's minimum and the loop continues with
                // the remainder.
                if (m_nLv >= MgrGVPlayer.STATUS.MAX_LEVEL)
                {
                    nUpVal = 0;
                }
                else
                {
                    Vector2 vNew = MgrGVFix.GetArrayLvUpTable().GetMinMaxPlayerEXP(m_nLv);
                    int nNewMin = (int)vNew.x;
                    int nNewMax = (int)vNew.y;

                    wndBar.SetMinMaxValue(nNewMin * 100, nNewMax * 100);
                    m_nStart = nNewMin;
                    UpdateTxt(m_nLv, m_nStart);
                }

                yield return null;
            }
        }

        yield return new WaitForSeconds(1.5f);

        // After a 1.5 s hold, the panel fades out and slides back right by the same distance. The
        // 0.8 s wait outlasts the 0.5 s tweens before the window is destroyed.
        SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.5f);
        SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(nMoveW, 0), 0.5f);

        yield return new WaitForSeconds(0.8f);
        ChangeState(GVWndExp.E_STATE.NONE);

        yield return null;
	}
}
