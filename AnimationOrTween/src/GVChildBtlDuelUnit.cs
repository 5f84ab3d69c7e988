/*
 * Builds one ship's panel in a duel. The panel holds the officer face, a tinted shadow strip with
 * durability and crew bars and value labels, a flag, a battle-param child, and an attack-range
 * icon. The layout is mirrored for the enemy side using the R variants of the info classes. The
 * ship shown is always the param's ALLY field, whatever its SIDE; ENEMY is only read for the
 * opponent's CRITICAL flag in NotifyDamage. After creation, NotifyDamage redraws damage numbers
 * and refreshes bars and labels, NotifyUpdateParam forwards to the param child, and Rebuild
 * replays the skill effect and recreates the face.
 */
using UnityEngine;

public class GVChildBtlDuelUnit : ChildBase
{
    //の3種SPR-.
    private const int W_FACE = 128;
    private const int H_FACE = 128;
    private const int W_SHADOW = 280;

	/// <summary>
	/// Duration passed to the skill-up 2D effect.
	/// </summary>
	public float MAX_TIME = 2.3f;

	/// <summary>
	/// Fresh IDs per instance. The parts are found and destroyed by these IDs later.
	/// </summary>
	int ID_WND_DAMAGE_SHIP = MgrWnd.GetNewWindowID();
	int ID_WND_DAMAGE_SAILOR = MgrWnd.GetNewWindowID();
	int ID_CHILD_SHADOW = MgrWnd.GetNewWindowID();
	int ID_BAR_DURABILITY = MgrWnd.GetNewWindowID();
	int ID_BAR_SAILOR = MgrWnd.GetNewWindowID();
	int ID_LBL_DURABILITY = MgrWnd.GetNewWindowID();
	int ID_LBL_SAILOR = MgrWnd.GetNewWindowID();
	int ID_SPR_FLAG = MgrWnd.GetNewWindowID();
	int ID_WND_BTL_PARAM = MgrWnd.GetNewWindowID();
	int ID_CHILD_FACE = MgrWnd.GetNewWindowID();
	int ID_CHILD_SKILL_UP = MgrWnd.GetNewWindowID();


#region system

    private void Start()
    {
        base.Start();
    }

    private void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        S_BTL_SHIP m_Ship = GetParam<GVCPBtlDuelUnit>().ALLY;

        // Only ALLY and ENEMY build parts. Any other side leaves the panel empty, but
        // base.OnCreate still runs.
        switch (m_Ship.SIDE)
        {
            case E_BATTLE_SIDE.ALLY:
                {
                    MakeAlly();
                }
                break;
            case E_BATTLE_SIDE.ENEMY:
                {
                    MakeEnemy();
                }
                break;
        }

        base.OnCreate();
    }

    public override void Rebuild()
    {
        SkillUpEffect();

        base.Rebuild();
    }

#endregion

	/// <summary>
	/// Destroys the previous damage numbers first, so their IDs are free for the new windows. Each
	/// number is right-aligned to x 293 (ally) or 214 (enemy). For example, a 60-wide number on the
	/// ally side gets x = 233. Ship damage goes at y 70 and crew damage at y 120.
	/// </summary>
	public void NotifyDamage(int nShipDmg, int nSailorDmg) {
		S_BTL_SHIP m_Ship   = GetParam<GVCPBtlDuelUnit>().ALLY;
		S_BTL_SHIP m_Ship_E = GetParam<GVCPBtlDuelUnit>().ENEMY;
		
		MgrWnd.FindDestroy(ID_WND_DAMAGE_SHIP);
		MgrWnd.FindDestroy(ID_WND_DAMAGE_SAILOR);
		
		int wDmg = GVWndBtlDamageNumber.CalcWidth(nShipDmg, GVWPBtlDamageNumber.E_TYPE.DUEL);
		int hDmg = GVWndBtlDamageNumber.CalcHeight(GVWPBtlDamageNumber.E_TYPE.DUEL);
		int x_ship = 0;
		int y_ship = 0;
		if (m_Ship.SIDE == E_BATTLE_SIDE.ALLY) {
			x_ship = 293 - wDmg;
			y_ship = 70;
			// Critical styling uses the opponent's CRITICAL flag and this ship's CRITICAL_GUARD
			// flag.
			MgrWnd.CreateWindow<GVWndBtlDamageNumber>(new InfoWnd(ID_WND_DAMAGE_SHIP, x_ship, y_ship, wDmg, hDmg, this){PARAM=new GVWPBtlDamageNumber(nShipDmg, E_BATTLE_SIDE.ENEMY, GVWPBtlDamageNumber.E_TYPE.DUEL, m_Ship_E.CRITICAL, m_Ship.CRITICAL_GUARD)});
		}
		else {
			x_ship = 214 - wDmg;
			y_ship = 70;
			MgrWnd.CreateWindow<GVWndBtlDamageNumber>(new InfoWnd(ID_WND_DAMAGE_SHIP, x_ship, y_ship, wDmg, hDmg, this){PARAM=new GVWPBtlDamageNumber(nShipDmg, E_BATTLE_SIDE.ENEMY, GVWPBtlDamageNumber.E_TYPE.DUEL, m_Ship_E.CRITICAL, m_Ship.CRITICAL_GUARD)});
		}


		int wSailor = GVWndBtlDamageNumber.CalcWidth(nSailorDmg, GVWPBtlDamageNumber.E_TYPE.DUEL);
		int hSailor = GVWndBtlDamageNumber.CalcHeight(GVWPBtlDamageNumber.E_TYPE.DUEL);
		int x_sailor = 0;
		int y_sailor = 0;
		if (m_Ship.SIDE == E_BATTLE_SIDE.ALLY) {
			x_sailor = 293 - wSailor;
			y_sailor = 120;
			MgrWnd.CreateWindow<GVWndBtlDamageNumber>(new InfoWnd(ID_WND_DAMAGE_SAILOR, x_sailor, y_sailor, wSailor, hSailor, this){PARAM=new GVWPBtlDamageNumber(nSailorDmg, E_BATTLE_SIDE.ALLY, GVWPBtlDamageNumber.E_TYPE.DUEL, m_Ship_E.CRITICAL, m_Ship.CRITICAL_GUARD)});
		}
		else {
			x_sailor = 214 - wSailor;
			y_sailor = 120;
			MgrWnd.CreateWindow<GVWndBtlDamageNumber>(new InfoWnd(ID_WND_DAMAGE_SAILOR, x_sailor, y_sailor, wSailor, hSailor, this){PARAM=new GVWPBtlDamageNumber(nSailorDmg, E_BATTLE_SIDE.ALLY, GVWPBtlDamageNumber.E_TYPE.DUEL, m_Ship_E.CRITICAL, m_Ship.CRITICAL_GUARD)});
		}

		// Bars and labels show whatever DURABILITY and CREW the param holds at call time. If
		// either bar is missing, the labels are not updated either.
		WndBar barDurability = MgrWnd.Find(ID_BAR_DURABILITY) as WndBar;
		WndBar barSailor = MgrWnd.Find(ID_BAR_SAILOR) as WndBar;
		if (barDurability == null || barSailor == null) {
			return;
		}


		barDurability.SetValue(m_Ship.DURABILITY);
		barSailor.SetValue(m_Ship.CREW);

		WndLbl labelDurability = MgrWnd.Find(ID_LBL_DURABILITY) as WndLbl;
		WndLbl labelSailor = MgrWnd.Find(ID_LBL_SAILOR) as WndLbl;
		if (labelDurability == null || labelSailor == null) {
			return;
		}


		// Refreshes use a width of 3, for example " 42", while MakeAlly and MakeEnemy use a width
		// of 5.
		string strDurability = string.Format("{0,3}", m_Ship.DURABILITY);
		string strSailor = string.Format("{0,3}", m_Ship.CREW);
		labelDurability.SetText(strDurability);
		labelSailor.SetText(strSailor);
	}

	public static int CalcWidth() {
		return 400;
	}

	public static int CalcHeight() {
		return 120;
	}

	/// <summary>
	/// Does nothing when the param child has not been created.
	/// </summary>
	public void NotifyUpdateParam(int _nAtk, int _nDef) {
		GVChildBtlParam _child = MgrWnd.Find(ID_WND_BTL_PARAM) as GVChildBtlParam;
		if (_child != null) {
			_child.NotifyUpdateParam(_nAtk, _nDef);
		}
	}
	
	/// <summary>
	/// Recreates the effect, drawn at Z one below this window for MAX_TIME, and then the face. Both
	/// are destroyed first so the IDs can be reused on each Rebuild.
	/// </summary>
	public void SkillUpEffect() {
		//エフェクトの再生をしなければならないかも知れないので
		m_bInvalidate = true;

		S_BTL_SHIP _data = GetParam<GVCPBtlDuelUnit>().ALLY;
		
		MgrWnd.FindDestroy(ID_CHILD_SKILL_UP);

		if (_data.SIDE == E_BATTLE_SIDE.ALLY)
		{
			MgrWnd.CreateWindow<GVWnd2DEffect>(new InfoWnd(ID_CHILD_SKILL_UP, 7, 0, W_FACE, H_FACE, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = GetZ()-1, PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.OFFICER_SKILL_2D, MAX_TIME) });
		}
		else if (_data.SIDE == E_BATTLE_SIDE.ENEMY)
		{
			MgrWnd.CreateWindow<GVWnd2DEffect>(new InfoWndR(ID_CHILD_SKILL_UP, 7, 0, W_FACE, H_FACE, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = GetZ()-1, PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.OFFICER_SKILL_2D, MAX_TIME) });
		}

		//顔も再び作る
		MgrWnd.FindDestroy(ID_CHILD_FACE);
		if (_data.SIDE == E_BATTLE_SIDE.ALLY)
		{
			IWOfficerFaceSpr _faceSpr = new IWOfficerFaceSpr(ID_CHILD_FACE, _data.IMAGE_ID, 7, 0, W_FACE, H_FACE, this);
			MgrWnd.CreateSpr(_faceSpr);
		}
		else if (_data.SIDE == E_BATTLE_SIDE.ENEMY)
		{
			IWOfficerFaceSprR _faceSpr = new IWOfficerFaceSprR(ID_CHILD_FACE, _data.IMAGE_ID, 7, 0, W_FACE, H_FACE, this);
			MgrWnd.CreateSpr(_faceSpr);
		}
	}

	/// <summary>
	/// Maps range and side to an icon. An unmatched range leaves INVALID, and no icon is made. The
	/// icon is attached to wndParent as a SLAVE child with an unstored ID, so this class cannot
	/// find it again. Its x is 106 on the ally side and -29 on the enemy side.
	/// </summary>
	protected void MakeShipAttr(E_BATTLE_ATTR eAttr, E_BATTLE_SIDE eSide , WndBase wndParent) {
		
		E_SYS_ICON iconId = E_SYS_ICON.INVALID;
		
		switch (eAttr) {
		
		case E_BATTLE_ATTR.SHORT:
			if (eSide == E_BATTLE_SIDE.ALLY)
				iconId = E_SYS_ICON.BTL_ATTR_SHORT_A;
			else
				iconId = E_SYS_ICON.BTL_ATTR_SHORT_E;
			break;
		case E_BATTLE_ATTR.MIDDLE:
			if (eSide == E_BATTLE_SIDE.ALLY)
				iconId = E_SYS_ICON.BTL_ATTR_MIDDLE_A;
			else
				iconId = E_SYS_ICON.BTL_ATTR_MIDDLE_E;
			break;
		case E_BATTLE_ATTR.LONG:
			if (eSide == E_BATTLE_SIDE.ALLY)
				iconId = E_SYS_ICON.BTL_ATTR_LONG_A;
			else
				iconId = E_SYS_ICON.BTL_ATTR_LONG_E;
			break;
		}
		
		if (iconId == E_SYS_ICON.INVALID) {
			return;
		}
		
		int x = 106;
		if (eSide == E_BATTLE_SIDE.ENEMY)
			x = -29;
		
		WndSprite.CreateFunc(new IWIconSpr(MgrWnd.GetNewWindowID(), (int)iconId, x, -25, 51, 41, wndParent) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
	}

	/// <summary>
	/// Ally layout: the shadow strip at x 135, bars at x 45, right-pivot labels ending at x 210,
	/// and the flag at x 220. The param child sits at y 128, below the 128-high face.
	/// </summary>
	protected void MakeAlly() {
		S_BTL_SHIP m_Ship = GetParam<GVCPBtlDuelUnit>().ALLY;
		IWOfficerFaceSpr _faceSpr = new IWOfficerFaceSpr(ID_CHILD_FACE, m_Ship.IMAGE_ID, 7, 0, W_FACE, H_FACE, this);
		MgrWnd.CreateSpr(_faceSpr);

		InfoWnd _wndBase = new InfoWnd(ID_CHILD_SHADOW, MgrWnd.Inst.ATLAS, MgrWnd.PATH_BTLSAHDOW, 135, 13, W_SHADOW, 57, this);
		WndBase m_ChildShadow = MgrWnd.CreateWindow<WndBase>(_wndBase);
		// Tints the shadow strip to the colour (0, 17, 14)/255.
		m_ChildShadow.SetColor (new Color(0f, (17f/255f), (14f/255f)), true);

		int fontSize = MgrSystem.FS_W12;

		IWTextCGSpr durabilitySpr = new IWTextCGSpr(29, 9, 8, m_ChildShadow);
		MgrWnd.CreateSpr(durabilitySpr);
		
		InfoWndBar _infoB = new InfoWndBar(ID_BAR_DURABILITY, 45, 14, 117, 15, 0, m_Ship.DURABILITY, m_Ship.GetMaxDurability(), m_ChildShadow);
		GVWndBarShip.CreateFunc(_infoB);
		
		string strDurability = string.Format("{0,5}", m_Ship.DURABILITY);
		InfoWndLbl _infoDu = new InfoWndLbl(ID_LBL_DURABILITY, strDurability, DefsCol.SYS, 210, 12, fontSize, m_ChildShadow, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(_infoDu);
		
		IWTextCGSpr _SailorSpr = new IWTextCGSpr(28, 9, 30, m_ChildShadow);
		MgrWnd.CreateSpr(_SailorSpr);
		
		InfoWndBar _infoBS = new InfoWndBar(ID_BAR_SAILOR, 45, 36, 117, 15, 0, (int)m_Ship.CREW, m_Ship.GetMaxCrew(), m_ChildShadow);
		GVWndBarLarge.CreateFunc(_infoBS);
		string strSailor = string.Format("{0,5}", m_Ship.CREW);
		InfoWndLbl _infoS = new InfoWndLbl(ID_LBL_SAILOR, strSailor, DefsCol.SYS, 210, 34, fontSize, m_ChildShadow, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(_infoS);

		IWIconSpr _flag = new IWIconSpr(ID_SPR_FLAG, m_Ship.GetFlagID(), 220, 2, m_ChildShadow);
		MgrWnd.CreateSpr(_flag);

		InfoWnd _param = new InfoWnd(ID_WND_BTL_PARAM, 7, 128, GVChildBtlParam.CalcWidth(), GVChildBtlParam.CalcHeight(), this);
		_param.PARAM = m_Ship;
		WndBase _parentParam = GVChildBtlParam.CreateFunc(_param);

		MakeShipAttr(m_Ship.ATTR, E_BATTLE_SIDE.ALLY, _parentParam);
	}

	/// <summary>
	/// Enemy layout mirrors MakeAlly with the R info classes and shifted offsets: the shadow at x
	/// 141, bars at x 101, labels at x 266, and the flag at x 8. It also reads the ship from ALLY.
	/// </summary>
	protected void MakeEnemy() {
		S_BTL_SHIP m_Ship = GetParam<GVCPBtlDuelUnit>().ALLY;
		IWOfficerFaceSprR _faceSpr = new IWOfficerFaceSprR(ID_CHILD_FACE, m_Ship.IMAGE_ID, 7, 0, W_FACE, H_FACE, this);
		MgrWnd.CreateSpr(_faceSpr);
		
		InfoWndR _wndBase = new InfoWndR(ID_CHILD_SHADOW, MgrWnd.Inst.ATLAS, MgrWnd.PATH_BTLSAHDOW, 141, 13, W_SHADOW, 57, this);
		WndBase m_ChildShadow = MgrWnd.CreateWindow<WndBase>(_wndBase);
		m_ChildShadow.SetColor(new Color(0f, (17f / 255f), (14f / 255f)), true);
		
		int fontSize = MgrSystem.FS_W12;

		IWTextCGSpr durabilitySpr = new IWTextCGSpr(29, 65, 8, m_ChildShadow);
		MgrWnd.CreateSpr(durabilitySpr);
		
		InfoWndBar _infoB = new InfoWndBar(ID_BAR_DURABILITY, 101, 14, 117, 15, 0, m_Ship.DURABILITY, m_Ship.GetMaxDurability(), m_ChildShadow);
		GVWndBarShip.CreateFunc(_infoB);
		
		string strDurability = string.Format("{0,5}", m_Ship.DURABILITY);
		InfoWndLbl _infoDu = new InfoWndLbl(ID_LBL_DURABILITY, strDurability, DefsCol.SYS, 266, 12, fontSize, m_ChildShadow, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(_infoDu);
		
		IWTextCGSpr _SailorSpr = new IWTextCGSpr(28, 65, 30, m_ChildShadow);
		MgrWnd.CreateSpr(_SailorSpr);
		
		InfoWndBar _infoBS = new InfoWndBar(ID_BAR_SAILOR, 101, 36, 117, 15, 0, (int)m_Ship.CREW, m_Ship.GetMaxCrew(), m_ChildShadow);
		GVWndBarLarge.CreateFunc(_infoBS);
		string strSailor = string.Format("{0,5}", m_Ship.CREW);
		InfoWndLbl _infoS = new InfoWndLbl(ID_LBL_SAILOR, strSailor, DefsCol.SYS, 266, 34, fontSize, m_ChildShadow, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(_infoS);

		IWIconSpr _flag = new IWIconSpr(ID_SPR_FLAG, m_Ship.GetFlagID(), 8, 2, m_ChildShadow);
		MgrWnd.CreateSpr(_flag);
		
		InfoWndR _param = new InfoWndR(ID_WND_BTL_PARAM, 7, 128, GVChildBtlParam.CalcWidth(), GVChildBtlParam.CalcHeight(), this);
		_param.PARAM = m_Ship;
		WndBase _parentParam = GVChildBtlParam.CreateFunc(_param);
		
		MakeShipAttr(m_Ship.ATTR, E_BATTLE_SIDE.ENEMY, _parentParam);
	}

}
