/*
 * A text label window. LABEL copies its stored text to the child UILabel each frame. ANIME_LABEL
 * and ANIME_ARRAY_LABEL also scroll left and, past the left bound, jump back to the right bound
 * and refresh the text, with the array type pulling the next message from MgrGVTweet. Scrolling
 * transforms are registered in MgrWnd.CHANGED.
 */
using UnityEngine;


public class WndLbl : WndBase
{
	public enum E_TYPE
	{
		LABEL,
		EDIT,
		ANIME_LABEL,		// 1 times animation.
		ANIME_ARRAY_LABEL,	// repeat animation.
	}
	
	private UILabel m_uiLabel;
	
	private E_TYPE m_eType;
	
	private string m_strTitle;

    /// <summary>
    /// Scroll state in local x: the position runs from m_fMoveMax down to m_fMoveMin at
    /// m_fMoveSpeed units per second.
    /// </summary>
    private float m_fMoveCurrent;
	private float m_fMoveMin;
	private float m_fMoveMax;
	private float m_fMoveSpeed = 100f;

	private float m_fSubUI_CamRect_width;

	public UILabel UI_LABEL
	{
		get { return m_uiLabel; }
		set { m_uiLabel = value; }
	}
	
	
	public E_TYPE TYPE
	{
		get { return m_eType; }
		set { m_eType = value; }
	}
	
	
	public string TEXT
	{
		get { return m_strTitle; }
	}

	public float MOVE_SPEED
	{
		get { return m_fMoveSpeed; }
		set { m_fMoveSpeed = value; }
	}

	public float SUBUI_CAMRECT_WIDTH
	{
		get { return m_fSubUI_CamRect_width; }
		set { m_fSubUI_CamRect_width = value; }
	}
	
	
	public void Start()
	{}
	
	
	public void Update()
	{
        base.Update();
		
		switch (m_eType)
		{
			case E_TYPE.LABEL:
				UpdateLabelMsg(m_eType);
				break;
			
			case E_TYPE.ANIME_LABEL:
			case E_TYPE.ANIME_ARRAY_LABEL:

                // With camera width 960, text width 300 and speed 100, the label goes from 960 to
                // -300 in 12.6 seconds before wrapping.
                m_fMoveCurrent -= MgrSystem.DeltaTime() * m_fMoveSpeed;

				if (m_fMoveCurrent <= m_fMoveMin)
				{
					m_fMoveCurrent = m_fMoveMax;
					UpdateLabelMsg(m_eType);
				}

				m_fMoveCurrent = Mathf.Clamp(m_fMoveMin, m_fMoveCurrent, m_fMoveMax);
				Vector3 vCurrPos = transform.localPosition;
				vCurrPos.x = m_fMoveCurrent;
				transform.localPosition = vCurrPos;

				// Keyed by the transform's hash, so each transform is added once.
				if (!MgrWnd.CHANGED.ContainsKey(transform.GetHashCode()))
					MgrWnd.CHANGED.Add(transform.GetHashCode(), transform);

				break;
		}
	}
	
	
	public override void OnCreate()
	{
		m_uiLabel = (UILabel)GetComponentInChildren<UILabel>();
		
		m_strTitle = m_infoInit.TITLE;
		base.OnCreate();
	}
	

	public override Vector2 GetSize()
	{
		Debug.LogError("need to add label case.");

		return Vector2.zero;
	}
	
	
	public string GetText()
	{
		if( !IsActive() ) { return string.Empty; }
		
		return m_strTitle;
	}
	
	
	public void SetText(string _str)
	{
		if( !IsActive() ) { return; }

        // Both widths are measured before m_strTitle is replaced, so the gap is new width minus
        // old width.
        int nSize = (int)MgrWnd.CalcTextSize(m_strTitle, m_infoInit.SX).x;

		Vector2 vNewSize = MgrWnd.CalcTextSize(_str, m_infoInit.SX);

        int nNewWidth = (int)vNewSize.x;
        int nNewHeight = (int)vNewSize.y;

		int nGapWidth = nNewWidth - nSize;

		m_strTitle = _str;
		m_infoInit.WIDTH	= nNewWidth;
        m_infoInit.HEIGHT	= nNewHeight;

		if (nGapWidth != 0)
		{ 
			switch (m_infoInit.PIVOT)
			{
				case MgrWnd.E_INNER_PIVOT.CENTER:
				case MgrWnd.E_INNER_PIVOT.SUB_CENTER:
					// Centered pivots shift by half the gap with integer division: going from 100
					// to 141 wide gives a gap of 41 and a shift of 20.
					MoveTo(new Vector2(nGapWidth / 2, 0));
					break;

				case MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL:
				case MgrWnd.E_INNER_PIVOT.TOPLEFT:
				case MgrWnd.E_INNER_PIVOT.LEFT:
				case MgrWnd.E_INNER_PIVOT.RIGHT:
					break;

				default:
					Debug.LogError("Need add case. " + m_infoInit.PIVOT);
					break;
			}
		}
	}
	
	
	public void SetAnimeParam(float _min, float _now, float _max, E_TYPE eType)
	{
		m_eType = eType;
		
		m_fMoveMin		= _min;
		m_fMoveCurrent	= _now;
		m_fMoveMax		= _max;
	}
	

	public static WndBase CreateFunc(InfoWnd _info)
	{
		return MgrWnd.CreateLbl(_info);
	}
	

	protected bool UpdateLabelMsg(E_TYPE eType)
	{
		// When there is no next message, the text is cleared and the header color is set.
		if (eType == E_TYPE.ANIME_ARRAY_LABEL)
		{
			S_MESSAGE msg = MgrGVTweet.Inst.GetNextTweetMsg();
			
			if (msg != null)
			{
				m_strTitle = msg.m_strMessage;
				SetColor(msg.GetLabelColor(), true);
			}
			else
			{
				m_strTitle = string.Empty;
				SetColor(DefsCol.HEADER, true);
			}
		}

        if (m_uiLabel != null && m_uiLabel.text != m_strTitle)
		{
			m_uiLabel.text = m_strTitle;

			// Changed text restarts the scroll at the right edge, with the left bound at minus the
			// text width, so the wrap comes only once the whole text has moved past x = 0.
			if (eType == E_TYPE.ANIME_LABEL || eType == E_TYPE.ANIME_ARRAY_LABEL)
			{
				float fTextWidth = MgrWnd.CalcTextSize(m_strTitle, m_infoInit.SX).x;
				float _max = m_fSubUI_CamRect_width;
                float _min = -fTextWidth;
				float _now = m_fSubUI_CamRect_width;
				
				SetAnimeParam(_min, _now, _max, eType); 
			}

			return true;
		}

		return false;
	}
}
