/*
 * A toggle button that flips between UP and DOWN on each press and shows the matching sprite:
 * ATLAS and SPRITE from the initial info for UP, ATLAS2 and SPRITE2 for DOWN. SetState sets a
 * state directly and reapplies its sprite.
 */
using UnityEngine;

/// <summary>
/// WndTgl
/// 
/// UI_BUTTON_TOGGLEでの拡張クラス
/// 
/// </summary>
public class WndTgl : WndBase
{
    public enum E_STATE
    {
        UP,
        DOWN,
    }

	E_STATE		m_eState = E_STATE.UP;

	public WndTgl()
	{
    }

    public E_STATE STATE
    {
        get { return m_eState; }
    }

    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 押した時の処理を受け取る
    /// </summary>
    public override void OnPressMessage()
    {
        // The state flips before the base handler runs, so anything the base handler triggers
        // already sees the new STATE.
        SwitchState();
        base.OnPressMessage();
    }

    /// <summary>
    /// オーバーした時の処理を受け取る
    /// </summary>
    public override void OnOverMessage()
    {
        base.OnOverMessage();
    }

    /// <summary>
    /// 離した時の処理を受け取る
    /// </summary>
    public override void OnReleaseMessage()
    {
        base.OnReleaseMessage();
    }

    /// <summary>
    /// コマンドを受け取る
    /// </summary>
    public override void OnCommandMessage()
    {
        base.OnCommandMessage();
    }

	/// <summary>
	/// Declared new, so it hides the base ChangeSprite, and only calls made through a WndTgl
	/// reference, such as ApplySprite, reach it; a UISlicedSprite is preferred over a plain
	/// UISprite.
	/// </summary>
	public new virtual void ChangeSprite(UIAtlas _atlas, string _sp_name)
	{
		UISlicedSprite slice = gameObject.GetComponentInChildren<UISlicedSprite>();
		if (slice != null)
		{
			slice.atlas = _atlas;
			slice.spriteName = _sp_name;
		}
		else
		{
			UISprite sp = gameObject.GetComponentInChildren<UISprite>();
			if (sp != null)
			{
				sp.atlas = _atlas;
				sp.spriteName = _sp_name;
			}
		}
	}

    /// <summary>
    /// The sprite is reapplied even when the state is unchanged.
    /// </summary>
    public void SetState(E_STATE eState)
    {
        m_eState = eState;
        ApplySprite();
    }

	public static new WndBase CreateFunc(InfoWnd _info)
	{
		return MgrWnd.CreateTgl(_info);
	}

    protected void SwitchState()
    {
        m_eState = m_eState == E_STATE.UP ? E_STATE.DOWN : E_STATE.UP;
        ApplySprite();
    }

    protected void ApplySprite()
    {
        switch (m_eState)
        {
            case E_STATE.UP:
                ChangeSprite(m_infoInit.ATLAS, m_infoInit.SPRITE);
                break;

            case E_STATE.DOWN:
                ChangeSprite(m_infoInit.ATLAS2, m_infoInit.SPRITE2);
                break;
        }
    }
}
