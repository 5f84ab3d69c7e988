/*
 * Manages a set of page windows with a row of tab buttons. AddPage hides each new page and selects
 * page 0 on the first add, and OnCreate takes ten button IDs, routes them all to FUNC_BTN_TAB,
 * shows the selected page and builds the buttons. SetPage, NextPage, PrevPage and tab presses only
 * store the index and set m_bInvalidate; Rebuild then shows that page, hides the rest and remakes
 * every button. Subclasses supply MakeTab, which creates the button for one page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// WndTab.
/// 
/// クラスの使い方は SampleLogin.csを参照
/// </summary>



public class WndTab : WndBase
{
    /// <summary>
    /// This is -1 until the first page is added; OnCreate checks for it, and Rebuild indexes
    /// m_arPage with it directly.
    /// </summary>
    protected int m_nIndex = -1;
    protected List<WndBase> m_arPage = new List<WndBase>();

    private const int MAX_TAB = 10;
    protected int[] ID_BTN_TAB = new int[MAX_TAB];

    public WndTab()
    {
    }

    public int INDEX_TAB
    {
        get { return m_nIndex; }
    }

    void Start()
    {
        base.Start();
    }

    void Update()
    {
        base.Update();
    }

    public virtual void MakeTab(int nIndex, bool bOn)
    {
        Debug.LogError("you have to override this Function.");
    }

    public virtual int GetTabOffset()
    {
        Debug.LogError("you have to override this Function.");
        return CalcTabOffset();
    }

    #region Implementation of WndBase
    /// <summary>
    /// ウィンドウ生成時の処理を受け取る
    /// 生成時に行わせたい処理はこの関数に書く
    /// </summary>
    public override void OnCreate()
    {
        for (int i = 0; i < MAX_TAB; i++)
        {
            ID_BTN_TAB[i] = MgrWnd.GetNewWindowID();
            // All ten IDs share one handler; the page index arrives as the command parameter.
            RegCommand(ID_BTN_TAB[i], new CmdTable(FUNC_BTN_TAB));
        }

        if (m_nIndex != -1)
        {
            for (int i = 0; i < m_arPage.Count; i++)
            {
                m_arPage[i].Hide();
            }

            m_arPage[m_nIndex].Show();

            MakeTabAll();
        }

        base.OnCreate();
    }

    /// <summary>
    /// ウィンドウ再生成時の処理を受け取る
    /// サブウィンドウが追加される時に呼ばれる
    /// (処理には時間がかかる事が多いため注意)
    /// 再生成に対して行わせたい処理はこのに書く
    /// </summary>
    public override void Rebuild()
    {
        // This needs at least one page and an index within range.
        m_arPage[m_nIndex].Show();

        for (int i = 0; i < m_arPage.Count; i++)
        {
            if (i != m_nIndex)
            {
                m_arPage[i].Hide();
            }
        }

        MakeTabAll();

        base.Rebuild();
    }

    #endregion
    #region interface

    public void AddPage(WndBase _wnd)
    {
        // At most MAX_TAB pages are allowed, matching the ten button IDs, and a page already in
        // the list is ignored.
        if (m_arPage.Count >= MAX_TAB)
        {
            Debug.LogError("TAB Count is Over. >= " + MAX_TAB);
            return;
        }

        if (!m_arPage.Contains(_wnd))
        {
            AddPageInternal(_wnd);
        }

    }

    public static int CalcTabWidth()
    {
		Debug.LogError("you have to override this Function.");
        return 0;
    }

    public static int CalcTabHeight()
    {
		Debug.LogError("you have to override this Function.");
        return 0;
    }

	public static int CalcTabOffset()
	{
		Debug.LogError("you have to override this Function.");
        return 0;
    }

    #endregion

    #region utility
    /// <summary>
    /// Makes the tab all.
    /// </summary>
    protected void MakeTabAll()
    {
        // Existing buttons are destroyed first, so MakeTab can create them again under the same
        // IDs without duplicates.
        for (int i = 0; i < MAX_TAB; i++)
        {
            WndBase wnd = MgrWnd.Find(ID_BTN_TAB[i]);
            if (wnd != null)
            {
                wnd.Destroy();
            }
        }

        for(int i=0; i<m_arPage.Count; i++)
        {
            MakeTab(i, i == m_nIndex);
        }   
    }

    protected void AddPageInternal(WndBase _wnd)
    {       
        _wnd.Hide();
        m_arPage.Add(_wnd);
        if (m_nIndex < 0)
            m_nIndex = 0;
    }

    protected void NextPage()
    {
        int nLen = m_arPage.Count;

        // Wraps around: with 3 pages, index 2 advances to 0.
        m_nIndex++;
        if (m_nIndex >= nLen)
        {
            m_nIndex = 0;
        }

        SetPage(m_nIndex);
    }

    protected void PrevPage()
    {
        int nMin = 0;

        // Wraps around: index 0 goes back to Count - 1, which is 2 with 3 pages.
        m_nIndex--;
        if (m_nIndex < nMin)
        {
            m_nIndex = m_arPage.Count - 1;
        }

        SetPage(m_nIndex);
    }

    /// <summary>
    /// 指定したページ(タブ)を表示する
    /// </summary>
    /// <param name="nIndex"></param>
    protected void SetPage(int nIndex)
    {
        m_nIndex = nIndex;
        m_bInvalidate = true;
    }

    #endregion

    #region callback 
    protected bool FUNC_BTN_TAB(int _type, object _param)
    {
        if(_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // _param must be a boxed int page index; pressing the current tab changes nothing but
            // still counts as handled.
            if (m_nIndex != (int)_param)
                SetPage((int)_param);

            return true;
        }

        return false;
    }

    #endregion
}
