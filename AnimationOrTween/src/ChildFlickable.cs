/*
 * Holds a scroll offset for a sub-UI window and moves it either by a decaying velocity or
 * directly. AddVelocity feeds speed, Update integrates it each frame and hands the clamped
 * per-frame delta to MoveTo, and MoveFlickable moves by hand within the same limit. The SetOffset
 * methods instead write the offset and the camera's UIAnchor relativeOffset from a 0..1 ratio.
 * SetFlickableRange must run first, because a zero-size limit makes the ratio getters divide by
 * zero.
 */
using UnityEngine;

public class ChildFlickable : ChildBase
{
    private UIRoot  m_uiRoot;
    private float m_fDefaultHeight;
    private float m_fRatio = 1.0f;
    private bool m_bScalable = false;
    /// <summary>
    /// MoveFlickable sets this so IsMoving reports true for the frame of a manual drag; Update
    /// clears it at the end.
    /// </summary>
    private bool m_bManualMove = false;
    protected bool m_bLockX = false;
    protected bool m_bLockY = false;
    protected Vector2 m_vVelocity = Vector2.zero;
    protected Vector2 m_vOffset = Vector2.zero;
    /// <summary>
    /// When set by SetFlickableRange and the content is larger than the view, xMin and yMin are
    /// negative and xMax and yMax are 0.
    /// </summary>
    protected Rect m_rcOffsetLimit = new Rect(0, 0, 0, 0);
    protected Vector2 m_vBaseSize = Vector2.zero;

    public ChildFlickable()
    {
    }

    public float RATIO
    {
        get { return m_fRatio; }
    }

    public Vector2 OFFSET
    {
        get { return m_vOffset; }
    }

    public Rect LIMIT
    {
        get { return m_rcOffsetLimit; }
    }

    // Use this for initialization
    public void Start()
    {
        base.Start();
    }

    // Update is called once per frame
    public void Update()
    {

        if (IsMoving())
        {
            // Velocity decays by its own fraction times the frame time. At dt 0.1 a speed of 100
            // drops to 90, and the step moved this frame is then 9.
            m_vVelocity -= m_vVelocity * MgrSystem.DeltaTime();
            Vector2 v = Vector2.zero;
            v.x = m_vVelocity.x * MgrSystem.DeltaTime();
            v.y = m_vVelocity.y * MgrSystem.DeltaTime();

            Vector2 temp = m_vOffset + v;
            // Each axis is clamped on its own: if the step would cross a bound, it goes only to
            // the bound and that axis's velocity stops, so later frames do not push past it again.
            if (temp.x < m_rcOffsetLimit.xMin)
            {
                v.x = m_rcOffsetLimit.xMin - m_vOffset.x;
                m_vVelocity.x = 0;
            }
            else if (temp.x > m_rcOffsetLimit.xMax)
            {
                v.x = m_rcOffsetLimit.xMax - m_vOffset.x;
                m_vVelocity.x = 0;
            }

            if (temp.y < m_rcOffsetLimit.yMin)
            {
                v.y = m_rcOffsetLimit.yMin - m_vOffset.y;
                m_vVelocity.y = 0;
            }
            else if (temp.y > m_rcOffsetLimit.yMax)
            {
                v.y = m_rcOffsetLimit.yMax - m_vOffset.y;
                m_vVelocity.y = 0;
            }

            MoveTo(v);
            m_vOffset += v;
        }
        else
        {
            m_vVelocity = Vector2.zero;
        }
        m_bManualMove = false;
        base.Update();
    }

    public override void OnCreate()
    {
        if (m_infoInit.PARAM_SUBUI != null)
        {
            // The UIRoot is taken from the anchor's grandparent, and only sub-UI windows become
            // scalable through SetRatio.
            m_uiRoot = m_infoInit.ANCHOR.transform.parent.parent.gameObject.GetComponent<UIRoot>();
            m_fDefaultHeight = MgrWnd.GetHeight();
            m_bScalable = true;
        }
        
        base.OnCreate();
    }

    public void SetFlickableRange(int nCamW, int nCamH, int nBaseW, int nBaseH)
    {
        // Rect.Set takes x, y, width and height, so xMin = cam - base, width = base - cam and xMax
        // = 0. With camera 800 and base 1200, the x offset runs from -400 to 0.
        m_rcOffsetLimit.Set(nCamW - nBaseW, nCamH - nBaseH, nBaseW - nCamW, nBaseH - nCamH);
    }

    public void AddVelocity(int _param)
    {
        S_INFO_FLICK param = new S_INFO_FLICK(_param);
        m_vVelocity.x += (m_bLockX) ? 0 : param.X;
        m_vVelocity.y += (m_bLockY) ? 0 : param.Y;
    }

    public void ClearVelocity()
    {
        m_vVelocity = Vector2.zero;
    }

    public void MoveFlickable(Vector2 vMove)
    {
        m_bManualMove = true;
        // The target offset is clamped and then turned back into a delta, so MoveTo receives only
        // the allowed movement.
        Vector2 v = vMove + m_vOffset;
        v.x = Mathf.Clamp(v.x, LIMIT.xMin, LIMIT.xMax);
        v.y = Mathf.Clamp(v.y, LIMIT.yMin, LIMIT.yMax);
        v -= m_vOffset;

        MoveTo(v);
        m_vOffset += v;
    }

    public float GetOffsetRatioX()
    {
        // The ratio is 0 at rest and 1 at the far edge; an offset of -400 over a width of 400
        // gives 1.
        return Mathf.Abs(m_vOffset.x / m_rcOffsetLimit.width);
    }

	public float GetOffsetX()
	{
		return m_vOffset.x;
	}

	public void SetOffsetByRatioX(float _ratio)
	{
        // Only the camera anchor moves here. m_vOffset is left unchanged, so GetOffsetRatioX still
        // reports the earlier value.
        float ratio_w = (UI_CAM.rect.width / MgrSystem.GetRealRatioW()) * 960.0f;
        float range_x = m_rcOffsetLimit.width / ratio_w;	
        range_x = Mathf.Max(range_x, 0.0f);

        UIAnchor anchor_obj = UI_CAM.GetComponentInChildren<UIAnchor>();
        if (anchor_obj != null)
        {
            anchor_obj.relativeOffset.x = -_ratio * range_x;
            anchor_obj.relativeOffset.y = 0;
        }

    }

    public void SetOffsetX(float _offsetX)
    {
        // The offset is clamped to [-width, 0] and y is reset, then turned into a ratio for the
        // anchor; a negative offset gives a negative ratio.
        _offsetX = Mathf.Clamp(_offsetX, -m_rcOffsetLimit.width, 0);
        m_vOffset.x = _offsetX;
        m_vOffset.y = 0;
        float offsetRatio = _offsetX / m_rcOffsetLimit.width;

        float ratio_w = (UI_CAM.rect.width / MgrSystem.GetRealRatioW()) * 960.0f;
        float range_x = m_rcOffsetLimit.width / ratio_w;
        range_x = Mathf.Max(range_x, 0.0f);

        UIAnchor anchor_obj = UI_CAM.GetComponentInChildren<UIAnchor>();	
        if (anchor_obj != null)
        {
            anchor_obj.relativeOffset.x = offsetRatio * range_x;
            anchor_obj.relativeOffset.y = 0;
        }
    }

    public float GetOffsetRatioY()
    {
        float temp = Mathf.Abs(m_vOffset.y / m_rcOffsetLimit.height);
        // Returns 0 instead of NaN when both the offset and the height are 0.
        if (float.IsNaN(temp))
            return 0;
        return temp;
    }

	public float GetOffsetY()
	{
		return m_vOffset.y;
	}

	public void SetOffsetByRatioY(float _ratio)
	{
        m_vOffset.x = 0;
        // A ratio of 0.5 with a height of 400 stores an offset of -200. The anchor y gets the
        // positive ratio, the opposite sign to the anchor x in SetOffsetByRatioX.
        m_vOffset.y = -m_rcOffsetLimit.height * _ratio;
        float ratio_h = (UI_CAM.rect.height / MgrSystem.GetRealRatioH()) * 600.0f;
        float range_y = m_rcOffsetLimit.height / ratio_h;
        range_y = Mathf.Max(range_y, 0.0f);
        
        UIAnchor anchor_obj = UI_CAM.GetComponentInChildren<UIAnchor>();
        if (anchor_obj != null)
        {
            anchor_obj.relativeOffset.x = 0;
            anchor_obj.relativeOffset.y = _ratio * range_y;
        }
    }

    public void SetOffsetY(float _offsetY)
    {
        _offsetY = Mathf.Clamp(_offsetY, -m_rcOffsetLimit.height, 0);
        
        m_vOffset.x = 0;
        m_vOffset.y = _offsetY;
        float offsetRatio = _offsetY / m_rcOffsetLimit.height;

        float ratio_h = (UI_CAM.rect.height / MgrSystem.GetRealRatioH()) * 600.0f;
        float range_y = m_rcOffsetLimit.height / ratio_h;
        range_y = Mathf.Max(range_y, 0.0f);

        UIAnchor anchor_obj = UI_CAM.GetComponentInChildren<UIAnchor>();
        if (anchor_obj != null)
        {
            anchor_obj.relativeOffset.x = 0;
            anchor_obj.relativeOffset.y = -offsetRatio * range_y;
        }
    }

    public Vector2 GetOffsetRatio()
    {
        float x = GetOffsetRatioX();
        float y = GetOffsetRatioY();

        return new Vector2(x, y);
    }

    public void SetOffsetByRatio(Vector2 _ratio)
    {
        m_vOffset.x = -m_rcOffsetLimit.width * _ratio.x;
        m_vOffset.y = -m_rcOffsetLimit.height * _ratio.y;

        float ratio_w = (UI_CAM.rect.width / MgrSystem.GetRealRatioW()) * 960.0f;
        float range_x = m_rcOffsetLimit.width / ratio_w;

        float ratio_h = (UI_CAM.rect.height / MgrSystem.GetRealRatioH()) * 600.0f;
        float range_y = m_rcOffsetLimit.height / ratio_h;

        UIAnchor anchor_obj = UI_CAM.GetComponentInChildren<UIAnchor>();
        if (anchor_obj != null)
        {
            anchor_obj.relativeOffset.x = -_ratio.x * range_x;
            anchor_obj.relativeOffset.y = _ratio.y * range_y;
        }
    }

    public void SetRatio(float _ratio)
    {
        if (m_bScalable == false)
            return;

        // A ratio of 2 with a default height of 600 sets manualHeight to 300. The camera rect is
        // divided by the same ratio before the limit is rebuilt against m_vBaseSize.
        m_fRatio = Mathf.Max(1.0f, _ratio);
        m_uiRoot.automatic = false;
        m_uiRoot.manualHeight = (int)(m_fDefaultHeight / m_fRatio);

        Rect rcBase = m_infoInit.PARAM_SUBUI.CAM_RECT;
        SetFlickableRange((int)(rcBase.width / m_fRatio), (int)(rcBase.height / m_fRatio),
                          (int)(m_vBaseSize.x), (int)(m_vBaseSize.y));

    }

    public bool IsMoving()
    {
        // A squared speed over 40 means a speed above about 6.3.
        return (m_vVelocity.sqrMagnitude > 40.0f || m_bManualMove);
    }

}
