/*
 * Draws a two-sided card. The front is base sprite 179 with level sprite 180 + NUM on top, tinted
 * grey. The back is a sprite turned 180° about Y. Each Update derives the visible face from the
 * window's Y rotation, so rotating the card flips it. SwitchParts then shows one list and hides
 * the other.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildInvestGameCard : WndBase
{
	int ID_CARD_FRONT = MgrWnd.GetNewWindowID();
	int ID_CARD_BACK = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Grey tint applied to the front level sprite.
	/// </summary>
	Color m_rCard = new Color(0.22745098f, 0.22745098f, 0.22745098f, 1.0f);

	public enum E_MODE
	{
		FRONT,
		BACK
	}

	E_MODE	m_eMode = E_MODE.FRONT;
	List<WndBase>		m_arFront;
	List<WndBase>		m_arBack;

	/// <summary>
	/// Setting MODE only changes the field. The next Update switches back if it disagrees with the
	/// rotation.
	/// </summary>
	public E_MODE	MODE
	{
		get	{ return m_eMode; }
		set	{ m_eMode = value; }
	}

	public void	Start()
	{
		base.Start();
	}
	
	public void	Update()
	{
		base.Update();
		
		if (m_eMode != GetMode())
			SwitchParts(GetMode());
	}

	public override void OnCreate()
	{
		m_arFront = new List<WndBase>();
		m_arBack = new List<WndBase>();
		
		GVWPInvestCard	rParam = GetParam<GVWPInvestCard>();
		int nLevel = rParam.NUM;
		
		// カラー透過
		SetColTransparent(true);
		
		WndBase sprMae = MgrWnd.CreateSpr(new IWIconSpr(179, this));
		m_arFront.Add(sprMae);
		
		// The level sprite is parented to the base sprite. Its icon is 180 + level, so level 5
		// gives 185.
		IWIconSpr	objIconPare = new IWIconSpr(ID_CARD_FRONT, 180 + nLevel, 0, 0, sprMae);
		WndBase		sprLevel = MgrWnd.CreateSpr(objIconPare);
		sprLevel.SetColor(m_rCard, true);
		m_arFront.Add(sprLevel);
		
		int nBackID = rParam.BACK;
		WndBase sprUra = MgrWnd.CreateSpr(new IWIconSpr(ID_CARD_BACK, nBackID, 0, 0, this));
		// The back is pre-rotated so it faces correctly once the card turns past 90°.
		sprUra.SetViewRot(0.0f, 180.0f, 0.0f);
		m_arBack.Add(sprUra);

		// Show runs after both lists are filled, so the initial mode's visibility is applied.
		Show();
		base.OnCreate();
	}
	
	public static int CalcWidth()
	{
		return MgrGVAtlas.WidthIcon(175);
	}
	
	public static int CalcHeight()
	{
		return MgrGVAtlas.HeightIcon(175);
	}

	/// <summary>
	/// This also reactivates the game object, which SwitchParts does not.
	/// </summary>
	public override void Show()
	{
		gameObject.SetActive(true);

		switch (m_eMode)
		{
		case E_MODE.FRONT:
			foreach (WndBase wnd in m_arFront)
				wnd.Show();
			foreach (WndBase wnd in m_arBack)
				wnd.Hide();
			break;
		case E_MODE.BACK:
			foreach (WndBase wnd in m_arFront)
				wnd.Hide();
			foreach (WndBase wnd in m_arBack)
				wnd.Show();
			break;
		}
	}

	/// <summary>
	/// 表面のカードの値を変更
	/// </summary>
	public void SetCardValue(int nCardValue)
	{
		// Uses the same 180 + value offset as OnCreate, replacing the level sprite in place.
		WndSprite wnd = MgrWnd.Find(ID_CARD_FRONT) as WndSprite;
		int nIconID = 180 + nCardValue;
		wnd.ChangeSprite(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID));
	}

	/// <summary>
	/// 裏面のカードの絵を変更
	/// </summary>
	public void SetCardBack(int nIconID)
	{
		WndSprite wnd = MgrWnd.Find(ID_CARD_BACK) as WndSprite;
		wnd.ChangeSprite(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID));
	}

	protected void SwitchParts(E_MODE _mode)
	{
		m_eMode = _mode;
		
		switch (m_eMode)
		{
		case E_MODE.FRONT:
			foreach (WndBase wnd in m_arFront)
				wnd.Show();
			foreach (WndBase wnd in m_arBack)
				wnd.Hide();
			break;
		case E_MODE.BACK:
			foreach (WndBase wnd in m_arFront)
				wnd.Hide();
			foreach (WndBase wnd in m_arBack)
				wnd.Show();
			break;
		}
	}

	/// <summary>
	/// The Y angle is taken mod 360, and the back shows only strictly between 90 and 270. For
	/// example, 300 is the front, 100 is the back, and 450 becomes 90, which is the back. C# %
	/// keeps the sign, so negative angles are always below 90 and count as the front.
	/// </summary>
	protected E_MODE GetMode()
	{
		float	fRadWariai = GetRot().y;
		float	fRad = fRadWariai % 360.0f;

		if (fRad < 90.0f || fRad > 270)
			return E_MODE.FRONT;
		return E_MODE.BACK;
	}
}
