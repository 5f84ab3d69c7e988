/*
 * Drives a value bar (minimum, current and maximum) through a slider and foreground and background
 * sliced sprites found under the bar's object. OnCreate sizes the slider, shows the initial value,
 * and shifts the foreground. The Set*Value methods recompute a 0-to-1 ratio and pass it through
 * SetRatio, which applies a minimum fill so that any nonzero value stays visible. SetGrowthBar and
 * SetExtraBlinkBar draw one extra child bar, sharing a single window ID, that spans from the
 * current fill to another value; DelAddBar removes it. m_bChargeScout selects a smaller slider
 * size, a foreground shift, and a separate padding value.
 */
using UnityEngine;

public class WndBar : WndBase
{
    /// <summary>
    /// Pixels taken off the extra bar's start and added to its width, in SetGrowthBar. It is
    /// applied only to the start in SetExtraBlinkBar.
    /// </summary>
    private const int BAR_MARGIN_R = 12;

    protected UISlider m_uiSlider;          //「UISlider」バーとして使用する場合に必要
    protected UISlicedSprite m_uiSpriteFore; //「UISliced」バーとして使用する場合に必要
    protected UISlicedSprite m_uiSpriteBack; //「UISliced」バーとして使用する場合に必要.予備動作用.
    protected int m_nMin = 0;               //最小値
    protected int m_nNow = 0;               //今の値
    protected int m_nMax;                   //最大値
    /// <summary>
    /// Both extra-bar methods share this single ID, so only one extra bar exists at a time.
    /// Whichever call creates it fixes its sprite, and later calls only resize and move it.
    /// </summary>
    protected int ID_ADD_BAR = MgrWnd.GetNewWindowID();//足された部分用のバー
    /// <summary>
    /// Any nonzero ratio maps into the range 0.15 to 1.
    /// </summary>
    protected float m_fMinPad = 0.15f;          //バーの最小値格納用
    /// <summary>
    /// Starts at 0 and, like m_bChargeScout, is not assigned in this class.
    /// </summary>
    protected float m_fMinPadCharge;            // object チャージ用スカウトのバーの最小値格納用
    protected bool m_bChargeScout = false;      // object チャージ用スカウトかどうか
    public int MIN { get { return m_nMin; } }
    public int NOW { get { return m_nNow; } }
    public int MAX { get { return m_nMax; } }

    void Start(){}
    void Update(){ base.Update(); }

    public override void OnCreate()
    {
        //使用するコンポーネントを取得(使用する状態と同じにすること)
        m_uiSlider = GetComponent<UISlider>();
        m_uiSpriteFore
            = MgrWnd.FindInObject( gameObject, "Foreground" ).GetComponent<UISlicedSprite>( );
        m_uiSpriteBack
            = MgrWnd.FindInObject( gameObject, "Background" ).GetComponent<UISlicedSprite>( );

        if( m_uiSlider != null )
        {
            if( m_bChargeScout == true ){
                // For example, a size of 220 by 52 becomes 200 wide and 20 high.
                m_uiSlider.fullSize.x = INIT_INFO.SIZE.x * (10f / 11f);
                m_uiSlider.fullSize.y = INIT_INFO.SIZE.y / (float)2.6;
            }
            else
            {
                m_uiSlider.fullSize.x = INIT_INFO.SIZE.x;
                m_uiSlider.fullSize.y = INIT_INFO.SIZE.y;
            }
            // Computed from INIT_INFO before the fields below are copied, and not clamped. For
            // example, MIN 0, NOW 30 and MAX 120 give 0.25.
            float fRatio = (float)(INIT_INFO.NOW - INIT_INFO.MIN) / (float)(INIT_INFO.MAX - INIT_INFO.MIN);
            SetRatio(fRatio);//バー適用
        }

        m_nMin = m_infoInit.MIN;
        m_nNow = m_infoInit.NOW;
        m_nMax = m_infoInit.MAX;

        if( m_uiSpriteFore != null ){
            if( m_bChargeScout == true ){
                Vector3 fPos = m_uiSpriteFore.transform.localPosition;
                // Moves the foreground left by half the bar width, for example 100 for width 200,
                // or 90 with one pixel down in the charge variant.
                fPos.x -= INIT_INFO.SIZE.x / 2 - 10;
                fPos.y -= 1;
                m_uiSpriteFore.transform.localPosition = fPos;
                m_uiSpriteFore.color = INIT_INFO.COLOR;
            }else{
                Vector3 fPos = m_uiSpriteFore.transform.localPosition;
                fPos.x -= INIT_INFO.SIZE.x / 2 ;
                m_uiSpriteFore.transform.localPosition = fPos;
                m_uiSpriteFore.color = INIT_INFO.COLOR;
            }
        }

        base.OnCreate();
    }

    public void SetValue(int nNow)
    {
        // The value is clamped to the range before the ratio is computed. For example, with a
        // range of 0 to 100, SetValue(150) stores 100 and shows a full bar.
        m_nNow = Mathf.Clamp(nNow, m_nMin, m_nMax);
        if (m_uiSlider != null)
        {
            float fRatio = (float)(m_nNow - m_nMin) / (float)(m_nMax - m_nMin);
            fRatio = Mathf.Clamp(fRatio, 0.0f,1.0f);
            SetRatio(fRatio);//バー適用
        }
    }

    public void SetMinValue(int nMin)
    {
        // m_nNow is kept even if it falls outside the new range; only the displayed ratio is
        // clamped. SetMaxValue and SetMinMaxValue behave the same way.
        m_nMin = nMin;
        if (m_uiSlider != null)
        {
            float fRatio = (float)(m_nNow - m_nMin) / (float)(m_nMax - m_nMin);
            fRatio = Mathf.Clamp(fRatio, 0.0f, 1.0f);
            SetRatio(fRatio);//バー適用
        }
    }

    public void SetMaxValue(int nMax)
    {
        m_nMax = nMax;
        if (m_uiSlider != null)
        {
            float fRatio = (float)(m_nNow - m_nMin) / (float)(m_nMax - m_nMin);
            fRatio = Mathf.Clamp(fRatio, 0.0f, 1.0f);
            SetRatio(fRatio);//バー適用
        }
    }

    public void SetMinMaxValue(int nMin, int nMax)
    {
        m_nMin = nMin;
        m_nMax = nMax;
        if (m_uiSlider != null)
        {
            float fRatio = (float)(m_nNow - m_nMin) / (float)(m_nMax - m_nMin);
            fRatio = Mathf.Clamp(fRatio, 0.0f, 1.0f);
            SetRatio(fRatio);//バー適用
        }
    }

    public override void SetColor(Color _col, bool bRecursive = true)
    {
        // Looks up the foreground sprite again on each call, and colours only that sprite.
        m_uiSpriteFore 
            = MgrWnd.FindInObject( gameObject, "Foreground" ).GetComponent<UISlicedSprite>( );
        if( m_uiSpriteFore != null )
        {
            m_uiSpriteFore.color	= _col;
        }
    }

    /// <summary>
    /// 変動値/成長値バーをセット
    /// </summary>
    /// <param name="nVal">成長値</param>
    public void SetGrowthBar( int nVal )
    {
        m_uiSpriteFore = MgrWnd.FindInObject( gameObject, "Foreground" ).GetComponent<UISlicedSprite>( );
        if( m_uiSpriteFore == null )
        {
            return;
        }

        // 【始点】現在値
        int iStartPos = (int)(INIT_INFO.SIZE.x * m_uiSlider.sliderValue) - BAR_MARGIN_R;
        int iOff = 0;
        if (iStartPos < 0)
        {
            iOff = -iStartPos;
            iStartPos = 0;
        }

        // 【終点】現在値から、成長値が適用された後の値
        float fRatio = (float)(nVal - m_nMin) / (float)(m_nMax - m_nMin);
        float fSliderValue = Mathf.Clamp(m_fMinPad + fRatio * (1.0f - m_fMinPad), m_fMinPad, 1.0f);
        int iEndPos = (nVal > 0) 
            ? (int)(INIT_INFO.SIZE.x * (fSliderValue - m_uiSlider.sliderValue)) + BAR_MARGIN_R - iOff
            : 0;
        
        // The width is at least 1 and at most the space left after the start. For example, with
        // start 190 on width 200, the width cannot exceed 10.
        iEndPos = Mathf.Max(1, iEndPos);
        iEndPos = (int)Mathf.Min(iEndPos, INIT_INFO.SIZE.x - iStartPos);
        
        // The first call creates the extra bar with the sprite given here; later calls reuse it.
        WndBase wndAddVal = MgrWnd.Find(ID_ADD_BAR);
        if (wndAddVal == null)
        {
            //追加バーの初期化
            int iSpriteHIght = (int)m_uiSpriteFore.transform.localScale.y;
            WndBase wnd = MgrWnd.CreateWindow<WndBase>(
                new InfoWnd(ID_ADD_BAR, MgrWnd.Inst.ATLAS, MgrWnd.PATH_GAUGE6F, iStartPos, 0, iEndPos, iSpriteHIght, this));
        }
        else
        {
            wndAddVal.Resize(
                new Vector2(iEndPos, m_uiSpriteFore.transform.localScale.y), E_RESIZE_MODE.CENTER);
            wndAddVal.SetPos(new Vector2(iStartPos, 0));
        }
    }

    /// <summary>
    /// 増減幅点滅バーをセット
    /// </summary>
    /// <param name="nVal">成長値</param>
    /// <param name="nMax">増減幅を含む上限値</param>
    public void SetExtraBlinkBar( int nVal, int nMax, int nMin=0 )
    {
        m_uiSpriteFore
            = MgrWnd.FindInObject( gameObject, "Foreground" ).GetComponent<UISlicedSprite>( );
        if( m_uiSpriteFore == null )
        {
            return;
        }

		// 【始点】現在値
		int fStartPos = (int)(INIT_INFO.SIZE.x * m_uiSlider.sliderValue);
        int iStartPos = fStartPos > 0 ? fStartPos - BAR_MARGIN_R : 0;

        // 【終点】現在値から、成長値が適用された後の値
        float fRatio = (float)(nVal - nMin) / (float)(nMax - nMin);
        float MIN_PAD = (m_bChargeScout == true)
        ? m_fMinPadCharge
        : m_fMinPad;
        float fSliderValue = Mathf.Clamp(MIN_PAD + fRatio * (1.0f - MIN_PAD), MIN_PAD, 1.0f);
        int iEndPos = Mathf.Max((int)(INIT_INFO.SIZE.x * fSliderValue) - fStartPos, 0);

        WndBase wndAddVal = MgrWnd.Find(ID_ADD_BAR);
        if (wndAddVal == null)
        {
            //追加バーの初期化
            int iSpriteHIght = (int)m_uiSpriteFore.transform.localScale.y;
            wndAddVal = MgrWnd.CreateWindow<WndBase>(
                new InfoWnd(ID_ADD_BAR, MgrWnd.Inst.ATLAS, MgrWnd.PATH_GAUGE8F, iStartPos, 0, iEndPos, iSpriteHIght, this));
        }
        else
        {
            wndAddVal.Resize(
                new Vector2(iEndPos, m_uiSpriteFore.transform.localScale.y), E_RESIZE_MODE.CENTER);
            wndAddVal.SetPos(new Vector2(iStartPos, 0));
        }

        if (wndAddVal != null)
        {
            // The alpha tween is applied on every call, whether the bar was just created or
            // reused.
            wndAddVal.SetTweenAlpha(
                S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.00f, 2.0f, null, 0);
        }
    }

    //--------------------------------------------------------------
    //	static use
    //--------------------------------------------------------------
    public static WndBase CreateFunc(InfoWnd _info)
    {
        return MgrWnd.CreateBar(_info);
    }

    public void DelAddBar(){
        // After removal, the next SetGrowthBar or SetExtraBlinkBar call creates a new extra bar
        // with its own sprite.
        MgrWnd.FindDestroy( ID_ADD_BAR );
    }

    //--------------------------------------------------------------

    //--------------------------------------------------------------
    // バーの最低幅パディングを加味したスライダーの値にセットする
    //--------------------------------------------------------------
    protected void SetRatio(float fRatio)
    {
        // Only an exact 0 empties the slider. Otherwise the ratio is scaled into the padding
        // range, so 0.01 becomes 0.15 + 0.01 * 0.85 = 0.1585.
        if (fRatio == 0.0f)
        {
            m_uiSlider.sliderValue = 0.0f;
        }
        else if (m_bChargeScout == true)
        {
            m_uiSlider.sliderValue = Mathf.Clamp(
                m_fMinPadCharge + fRatio * (1.0f - m_fMinPadCharge), m_fMinPadCharge, 1.0f);
        }
        else
        {
            m_uiSlider.sliderValue = Mathf.Clamp(
                m_fMinPad + fRatio * (1.0f - m_fMinPad), m_fMinPad, 1.0f);
        }
    }
}
