/*
 * Builds a two-row panel of four fleet totals for the S_ORGANIZE_SETTING passed as this window's
 * parameter: cruising range and cargo on the first row, crew and battle power on the second. Each
 * total adds the setting's active ships and, when active, the rental ship. Each value is compared
 * with the same total for the player's current fleet. It is drawn blue when the setting is higher,
 * red when it is lower and in the default UI colour when they are equal.
 */
using UnityEngine;

public class GVChildFleetInfo : ChildBase
{
	public GVChildFleetInfo()
		: base()
	{
	}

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
		string cruseTitle = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET_CRUSING_RANGE);
		// Only the displayed cruising range is multiplied by 100. The difference below uses the
		// unscaled total, so only its sign affects the colour. For example, a setting total of 12
		// against a fleet total of 10 shows "1200" in blue.
		int cruseVal = 100 * this.GetTotalCruseVal();
		string cruseText = cruseVal.ToString();
		Color cruseColor = DefsCol.UI;
		int cruseDiff = this.CalcDiffTotalCruseRange();
		if (cruseDiff != 0)
		{
			// The difference is non-zero here, so "<= 0" only catches negative values, which turn
			// red. Positive values turn blue. The other three totals use the same rule.
			cruseColor = ((cruseDiff <= 0) ? DefsCol.UI_RED : DefsCol.UI_BLUE);
		}
		InfoWndLbl lblCruseTitle = new InfoWndLbl(cruseTitle, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblCruseVal = new InfoWndLbl(cruseText, cruseColor, MgrSystem.FS_W16, this);
		string crewTitle = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET_SAILOR_NUM);
		string crewText = this.GetTotalCrewVal().ToString();
		Color crewColor = DefsCol.UI;
		int crewDiff = this.CalcDiffTotalCrew();
		if (crewDiff != 0)
		{
			crewColor = ((crewDiff <= 0) ? DefsCol.UI_RED : DefsCol.UI_BLUE);
		}
		InfoWndLbl lblCrewTitle = new InfoWndLbl(crewTitle, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblCrewVal = new InfoWndLbl(crewText, crewColor, MgrSystem.FS_W16, this);
		string cargoTitle = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET_LOADAGE);
		string cargoText = this.GetTotalCargoVal().ToString();
		Color cargoColor = DefsCol.UI;
		int cargoDiff = this.CalcDiffTotalCargo();
		if (cargoDiff != 0)
		{
			cargoColor = ((cargoDiff <= 0) ? DefsCol.UI_RED : DefsCol.UI_BLUE);
		}
		InfoWndLbl lblCargoTitle = new InfoWndLbl(cargoTitle, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblCargoVal = new InfoWndLbl(cargoText, cargoColor, MgrSystem.FS_W16, this);
		string powerTitle = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET_WAR_POTENTIAL);
		string powerText = this.GetTotalBattlePower().ToString();
		Color powerColor = DefsCol.UI;
		int powerDiff = this.CalcDiffTotalBattlePower();
		if (powerDiff != 0)
		{
			powerColor = ((powerDiff <= 0) ? DefsCol.UI_RED : DefsCol.UI_BLUE);
		}
		InfoWndLbl lblPowerTitle = new InfoWndLbl(powerTitle, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblPowerVal = new InfoWndLbl(powerText, powerColor, MgrSystem.FS_W16, this);
		this.m_Sizer = new WndSizer();
		this.m_Sizer.BeginVertical();
		this.m_Sizer.BeginHorizontal();
		// Each row pairs a title label with a value placed by InsertFlexR, using 150 for the left
		// pair and 320 for the right pair. A 20-pixel blank separates the two pairs.
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCruseTitle);
		this.m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCruseVal, 150);
		this.m_Sizer.InsertHBlank(20);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCargoTitle);
		this.m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCargoVal, 320);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCrewTitle);
		this.m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCrewVal, 150);
		this.m_Sizer.InsertHBlank(20);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblPowerTitle);
		this.m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblPowerVal, 320);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.EndVertical();
		this.m_Sizer.Create(6, 6);
		base.OnCreate();
	}

	/// <summary>
	/// The size is fixed and does not depend on the label contents, so callers can size the window
	/// before it is created.
	/// </summary>
	public static int CalcWidth()
	{
		return 332;
	}

	public static int CalcHeight()
	{
		return 56;
	}

	/// <summary>
	/// UIDs that are not in the ship list are skipped. With no active ships and no rental, the
	/// result is 0.
	/// </summary>
	protected int GetTotalCruseVal()
	{
		S_ORGANIZE_SETTING param = base.GetParam<S_ORGANIZE_SETTING>();
		int total = 0;
		foreach (S_INFO_UID uid in param.GetActiveShipList())
		{
			S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(uid);
			if (ship != null)
			{
				total += ship.CRUSE_RANGE;
			}
		}
		if (MgrGVPlayer.RENTAL.IsACTIVE)
		{
			total += MgrGVPlayer.RENTAL.SHIP.CRUSE_RANGE;
		}
		return total;
	}

	/// <summary>
	/// A positive result means the setting's cruising range is larger than that of the current
	/// fleet.
	/// </summary>
	protected int CalcDiffTotalCruseRange()
	{
		int totalCruseRange = MgrGVPlayer.FLEET.GetTotalCruseRange(true);
		int totalCruseVal = this.GetTotalCruseVal();
		return totalCruseVal - totalCruseRange;
	}

	/// <summary>
	/// The returned value is the sum of MAX_CREW, not of current crew, so the displayed crew figure
	/// is a capacity.
	/// </summary>
	protected int GetTotalCrewVal()
	{
		S_ORGANIZE_SETTING param = base.GetParam<S_ORGANIZE_SETTING>();
		int crew = 0;
		int maxCrew = 0;
		foreach (S_INFO_UID uid in param.GetActiveShipList())
		{
			S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(uid);
			if (ship != null)
			{
				crew += ship.CREW;
				maxCrew += ship.MAX_CREW;
			}
		}
		if (MgrGVPlayer.RENTAL.IsACTIVE)
		{
			crew += MgrGVPlayer.RENTAL.SHIP.MAX_CREW;
			maxCrew += MgrGVPlayer.RENTAL.SHIP.MAX_CREW;
		}
		return maxCrew;
	}

	protected int CalcDiffTotalCrew()
	{
		int totalCrewMax = MgrGVPlayer.FLEET.GetTotalCrewMax();
		// The rental ship's maximum crew is added here because GetTotalCrewVal also adds it. When
		// a rental is active, its 50 crew (for example) appears on both sides and cancels out.
		if (MgrGVPlayer.RENTAL.IsACTIVE)
		{
			totalCrewMax += MgrGVPlayer.RENTAL.SHIP.MAX_CREW;
		}
		int totalCrewVal = this.GetTotalCrewVal();
		return totalCrewVal - totalCrewMax;
	}

	protected int GetTotalCargoVal()
	{
		S_ORGANIZE_SETTING param = base.GetParam<S_ORGANIZE_SETTING>();
		int total = 0;
		foreach (S_INFO_UID uid in param.GetActiveShipList())
		{
			S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(uid);
			if (ship != null)
			{
				total += ship.MAX_CARGO;
			}
		}
		if (MgrGVPlayer.RENTAL.IsACTIVE)
		{
			total += MgrGVPlayer.RENTAL.SHIP.MAX_CARGO;
		}
		return total;
	}

	protected int CalcDiffTotalCargo()
	{
		int totalCargoMax = MgrGVPlayer.FLEET.GetTotalCargoMax(true);
		int totalCargoVal = this.GetTotalCargoVal();
		return totalCargoVal - totalCargoMax;
	}

	/// <summary>
	/// When the current view is MILLIONAIRE or PVP, or an active event is a match event, the bonus
	/// table is looked up with isMatch true.
	/// </summary>
	protected int GetTotalBattlePower()
	{
		S_ORGANIZE_SETTING param = base.GetParam<S_ORGANIZE_SETTING>();
		if (param == null)
		{
			Debug.LogError("S_ORGANIZE_SETTING IS NULL");
			return 0;
		}
		bool isMatch = false;
		GVWndViewBase view = MgrGVApp.GetView();
		if (view != null)
		{
			switch (view.VIEW_TYPE)
			{
			case GVWndViewBase.E_VIEW_TYPE.MILLIONAIRE:
			case GVWndViewBase.E_VIEW_TYPE.PVP:
				isMatch = true;
				break;
			}
		}
		bool isActive = MgrGVPlayer.EVENT_LIST.IsActive();
		if (isActive && MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			isMatch = true;
		}
		int[,] bonusValue = MgrGVPlayer.KEYMAP_BONUS.GetBonusValue(E_KEYMAP_BONUS_KIND.POWER_BP, MgrGVPlayer.RENTAL.IsACTIVE, param, isActive, isMatch);
		int[] collectionBonus = MgrGVPlayer.FLEET.FLEET_COLLECTION.getPowerBonusByCollectionSkill(param, E_OFFICER_POW_KIND.BP);
		// The collection bonus is split evenly across active ships using integer division. For
		// example, 10 spread over 3 ships gives 3 each. With every ship in support there is none.
		int collectionBonusPerShip = param.m_nActive > 0 ? collectionBonus[1] / param.m_nActive : 0;
		int total = 0;
		// Only the first m_nActive slots are summed. Slots with UID 0 and ships missing from the
		// ship list add nothing. Each ship's bonus is its slot's row in the bonus table plus its
		// share of the collection bonus. For example, a table value of 5 and a share of 3 give 8.
		// That bonus is passed to both GetAttack and GetDefense, together with the card found at
		// the same slot of m_arCapBPUID.
		for (int i = 0; i < param.m_nActive; i++)
		{
			if (param.m_arShipUID[i] > 0uL)
			{
				int bonus = bonusValue[i, Util.IDtoIDX(2)];
				bonus += collectionBonusPerShip;
				S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(param.m_arShipUID[i]);
				if (ship == null)
				{
					continue;
				}
				int attack = ship.GetAttack(MgrGVPlayer.CARD_LIST.Find(param.m_arCapBPUID[i]), true, bonus);
				int defense = ship.GetDefense(MgrGVPlayer.CARD_LIST.Find(param.m_arCapBPUID[i]), true, bonus);
				total += attack + defense;
			}
		}
		if (MgrGVPlayer.RENTAL.IsACTIVE)
		{
			// The rental ship takes its bonus from row 4 of the table and gets no share of the
			// collection bonus.
			int rentalBonus = bonusValue[4, Util.IDtoIDX(2)];
			int rentalAttack = MgrGVPlayer.RENTAL.SHIP.GetAttack(MgrGVPlayer.RENTAL.GetBtlCap(), true, rentalBonus);
			int rentalDefense = MgrGVPlayer.RENTAL.SHIP.GetDefense(MgrGVPlayer.RENTAL.GetBtlCap(), true, rentalBonus);
			total += rentalAttack + rentalDefense;
		}
		return total;
	}

	protected int CalcDiffTotalBattlePower()
	{
		// The fleet total is subtracted from the setting total, so a stronger setting gives a
		// positive difference and a blue value.
		int fleetBattlePower = MgrGVPlayer.FLEET.GetTotalBattlePower(true);
		int settingBattlePower = this.GetTotalBattlePower();
		return settingBattlePower - fleetBattlePower;
	}
}
