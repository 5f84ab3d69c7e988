/*
 * Pages a row of content windows left and right with two arrow buttons, sliding one window per
 * frame. MakeParts creates the buttons and binds them to FUNC_BTN_LEFT and FUNC_BTN_RIGHT, which
 * change m_nPage and set a direction state. Update turns that state into the name of CoPageLeft or
 * CoPageRight and starts it. The coroutine shifts every added window and steps m_nScroll until it
 * equals m_nPage times m_nScrollNum, calling the SetProcFunc callback once per step, then clears
 * the state through ResetState.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WndPager : WndBase {
    protected enum E_PAGE_STATE {
        NONE,
        LEFT,
        RIGHT
    }

    private int ID_BTN_LEFT = MgrWnd.GetNewWindowID();
    private int ID_BTN_RIGHT = MgrWnd.GetNewWindowID();
    private List<WndBase> m_arWnd = new List<WndBase>();
    public delegate void OnProcFunc(int id, int disp);
    private OnProcFunc OnFuncLeft;
    private OnProcFunc OnFuncRight;
    private int m_nScroll = 0;
    private int m_nPage = 0;
    private int m_nMargin = 0;
    private int m_nDispNum = 0;
    private int m_nScrollNum = 0;
    private E_PAGE_STATE m_eState = E_PAGE_STATE.NONE;
    private string m_strCoroutine = string.Empty;
    /// <summary>
    /// Indexed by E_PAGE_STATE, so NONE maps to an empty name that Update ignores.
    /// </summary>
    static string[] STR_COROUTINE = { string.Empty, "CoPageLeft", "CoPageRight" };

    void Start() {
    }

    void Update() {
        base.Update();
        string strCoroutine = STR_COROUTINE[(int)m_eState];
        // A new coroutine starts only when the state names a different one. A second press in the
        // same direction leaves the running coroutine going, and its loop condition picks up the
        // changed m_nPage.
        if (strCoroutine != string.Empty && strCoroutine != m_strCoroutine) {
            StopCoroutine(m_strCoroutine);
            StartCoroutine(strCoroutine);
            m_strCoroutine = strCoroutine;
        }
    }

    public override void OnCreate() {
        base.OnCreate();
    }

    /// <summary>
    /// Must run before the buttons do anything, since it registers their handlers and sets the
    /// display and scroll counts those handlers read.
    /// </summary>
    public void MakeParts(int _margin, int _disp_num, int _scroll_num) {
        m_nMargin = _margin;
        m_nDispNum = _disp_num;
        m_nScrollNum = _scroll_num;
        int nY = (int)INIT_SIZE.y;
        MgrWnd.CreateLblBtn(new InfoWndLblBtn(ID_BTN_LEFT, "<<", m_infoInit.COLOR, 10, 20, 40, nY - 40, this));
        MgrWnd.CreateLblBtn(new InfoWndLblBtnR(ID_BTN_RIGHT, ">>", m_infoInit.COLOR, 10, 20, 40, nY - 40, this));
        m_htCommand.Add(ID_BTN_LEFT, new CmdTable(FUNC_BTN_LEFT));
        m_htCommand.Add(ID_BTN_RIGHT, new CmdTable(FUNC_BTN_RIGHT));
    }

    public void SetProcFunc(OnProcFunc _left, OnProcFunc _right) {
        OnFuncLeft = _left;
        OnFuncRight = _right;
    }

    public void AddContents<T>(T _wnd) where T : WndBase {
        m_arWnd.Add(_wnd);
    }

    protected bool FUNC_BTN_LEFT(int _type, object _param) {
        if (_type == 0) {
            // Example with 7 windows, 3 shown and 2 per page: page 0 passes (0 < 4) and becomes 1,
            // page 1 passes (2 < 4) and becomes 2, and page 2 stops (4 < 4 fails).
            if (m_nPage * m_nScrollNum < m_arWnd.Count - m_nDispNum) {
                m_eState = E_PAGE_STATE.LEFT;
                m_nPage++;
            }
            return true;
        }
        return false;
    }

    protected bool FUNC_BTN_RIGHT(int _type, object _param) {
        if (_type == 0) {
            if (m_nPage > 0) {
                m_eState = E_PAGE_STATE.RIGHT;
                m_nPage--;
            }
            return true;
        }
        return false;
    }

    IEnumerator CoPageLeft() {
        while (m_nScroll < m_nPage * m_nScrollNum) {
            for (int i = 0; i < m_arWnd.Count; ++i) {
                WndBase wnd = m_arWnd[i];
                if (wnd != null) {
                    wnd.MoveTo(new Vector2(-(wnd.INIT_SIZE.x + m_nMargin), 0.0f));
                    // Each step hides the window at the current scroll index and shows the one
                    // m_nDispNum places on; with 3 shown and scroll 0, index 0 hides and index 3
                    // shows.
                    if (i == m_nScroll) {
                        wnd.Hide();
                    }
                    if (i == m_nScroll + m_nDispNum) { 
                        wnd.Show();
                    }
                }
            }
            if (OnFuncLeft != null) {
                OnFuncLeft(m_nScroll, m_nDispNum);
            }
            ++m_nScroll;
            yield return null;
        }
        ResetState();
        yield return null;
    }

    IEnumerator CoPageRight() {
        while (m_nScroll > m_nPage * m_nScrollNum) {
            for (int i = 0; i < m_arWnd.Count; ++i) {
                WndBase wnd = m_arWnd[i];
                if (wnd != null) {
                    wnd.MoveTo(new Vector2(wnd.INIT_SIZE.x + m_nMargin, 0.0f));
                    // Mirror of CoPageLeft: with 3 shown and scroll 4, index 6 hides and index 3
                    // shows.
                    if (i == m_nScroll + m_nDispNum - 1) {
                        wnd.Hide();
                    }
                    if (i == m_nScroll - 1) {
                        wnd.Show();
                    }
                }
            }
            if (OnFuncRight != null) {
                OnFuncRight(m_nScroll, m_nDispNum);
            }
            --m_nScroll;
            yield return null;
        }
        ResetState();
        yield return null;
    }

    /// <summary>
    /// Emptying the name lets Update start the same coroutine again on the next press, because it
    /// compares against this field.
    /// </summary>
    protected void ResetState() {
        m_eState = E_PAGE_STATE.NONE;
        m_strCoroutine = string.Empty;
    }
}
