/*
 * Turns up to three map bonus slots, built from an S_UT_KEYMAP_BONUS record, into stat bonuses for
 * ships. Init must run first, since it creates the lists and pads them to three slots.
 * GetBonusValue walks the first three slots and drops each bonus that is empty, expired, missing
 * from MgrGVFix, of another kind, meant for another situation, or failing its nation or rarity
 * rule. Each remaining bonus adds its value into a 5 by 3 grid of ship rows and AP, BP, CP
 * columns. GetBonusValueForTotalPower and GetBonusValueSingle read totals from that grid, and the
 * private checks take officers from the live fleet or from a supplied organize setting.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//============================================================================
/// <summary>
/// 鬼任務所有のボーナス情報
/// </summary>
//============================================================================
public class S_INFO_KEYMAP_BONUS
{

	//================================================
	/// 変数
	//================================================
	private List<int> m_arBonusID;	// ボーナスID
	private List<DateTime> m_arEndDate;	// 有効期限
	private int m_nBonusMax;	// ボーナスポイント最大
	private int m_nHavePoint;	// 保有ポイント
	private List<int> m_arEnableBonusID;	// ボーナスID

	//================================================
	/// アクセッサ
	//================================================

	//--------------------------------------------------
	/// <summary>
	/// ボーナスID
	/// </summary>
	//--------------------------------------------------
	public List<int> BONUS_ID { get { return m_arBonusID; } }

	//--------------------------------------------------
	/// <summary>
	/// 有効期限
	/// </summary>
	//--------------------------------------------------
	public List<DateTime> END_DATE { get { return m_arEndDate; } }

	//--------------------------------------------------
	/// <summary>
	/// ボーナスポイント最大
	/// </summary>
	//--------------------------------------------------
	public int BONUS_MAX { get { return m_nBonusMax; } }

	//--------------------------------------------------
	/// <summary>
	/// 保有ポイント
	/// </summary>
	//--------------------------------------------------
	public int HAVE_POINT { get { return m_nHavePoint; } }

	//--------------------------------------------------
	/// <summary>
	/// ボーナスID
	/// </summary>
	//--------------------------------------------------
	public List<int> ENABLE_BONUS_ID { get { return m_arEnableBonusID; } }

	//================================================
	/// 公開関数
	//================================================
	//--------------------------------------------------
	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="rUtBonus">UT型ボーナス情報</param>
	//--------------------------------------------------
	public void Init(S_UT_KEYMAP_BONUS rUtBonus)
	{
		m_arBonusID = new List<int>();
		m_arEndDate = new List<DateTime>();
		m_arEnableBonusID = new List<int>();

		// 保有ボーナス情報生成
		for (int i = 0; i < rUtBonus.BONUS_ID.Length; ++i)
		{
			m_arBonusID.Add(rUtBonus.BONUS_ID[i]);
			// END_DATE must have at least as many entries as BONUS_ID. DateTime.Parse throws
			// FormatException on text it cannot read.
			m_arEndDate.Add(DateTime.Parse(rUtBonus.END_DATE[i]));
		}

		// Pads up to three slots with ID 0 and DateTime.MinValue, so one server bonus gives IDs
		// [x, 0, 0]. When there are more than three, all are kept, but GetBonusValue reads only
		// indices 0 to 2.
		for (int i = rUtBonus.BONUS_ID.Length; i < 3; ++i)
		{
			m_arBonusID.Add(0);
			m_arEndDate.Add(DateTime.MinValue);
		}

		// 有効ボーナス情報生成
		for (int i = 0; i < rUtBonus.ENABLE_BONUS_ID.Length; ++i)
		{
			m_arEnableBonusID.Add(rUtBonus.ENABLE_BONUS_ID[i]);
		}

		m_nBonusMax = rUtBonus.BONUS_MAX;
		m_nHavePoint = rUtBonus.HAVE_POINT;
	}

	//--------------------------------------------------
	/// <summary>
	/// 保有ボーナス数取得
	/// </summary>
	/// <returns>保有ボーナス数</returns>
	//--------------------------------------------------
	public int GetActiveBonusNum()
	{
		int nCount = 0;

		foreach (DateTime dtEndTime in m_arEndDate)
		{
			// Counts slots whose end is strictly after the server time. Padded slots hold MinValue
			// and never count, and a slot ending exactly at the server time does not count either.
			if (dtEndTime > MgrGVPlayer.SYSTEM.SERVER_TIME)
			{
				++nCount;
			}
		}

		return nCount;
	}

	//--------------------------------------------------
	/// <summary>
	/// ボーナス値取得
	/// </summary>
	/// <param name="eKind">ボーナス種別</param>
	/// <param name="bIncRental">貸出船を含めて計算</param>
	/// <param name="rSetting">判定に使用する編成情報</param>
	/// <returns>ボーナス値取得</returns>
	//--------------------------------------------------
	public int[,] GetBonusValue(E_KEYMAP_BONUS_KIND eKind, bool bIncRental, S_ORGANIZE_SETTING rSetting = null, bool bIsEvent = false, bool bIsPVP = false)
	{
		// Row 0 receives flagship bonuses, and rows 0–3 receive ally bonuses, plus row 4 when
		// bIncRental is set. Columns 0, 1 and 2 match the AP, BP and CP targets.
		int[,] aBonusValue = new int[5, 3];
		int nLength = 4;
		if (bIncRental) nLength += 1;

		for (int i = 0; i < 3; i++)
		{
			// ID 0 marks a padding slot.
			if (m_arBonusID[i] == 0)
				continue;

			// Only a date strictly before the server time is skipped, so a bonus ending exactly
			// now still applies.
			if (m_arEndDate[i] < MgrGVPlayer.SYSTEM.SERVER_TIME)// 有効期限チェック
				continue;

			S_FIX_KEYMAP_BONUS rBonus = MgrGVFix.FindDataKeyMapBonus(m_arBonusID[i]);

			if (rBonus == null)
				continue;

			E_KEYMAP_BONUS_SITUATION eSituation = (E_KEYMAP_BONUS_SITUATION)rBonus.BONUS_SITUATION;
			E_KEYMAP_BONUS_NATION eNation = (E_KEYMAP_BONUS_NATION)rBonus.BONUS_NATION;
			E_KEYMAP_BONUS_TARGET eTarget = (E_KEYMAP_BONUS_TARGET)rBonus.BONUS_TARGET;
			E_KEYMAP_BONUS_CHECK_TARGET eCheck = (E_KEYMAP_BONUS_CHECK_TARGET)rBonus.BONUS_CHECK_TARGET;
			E_KEYMAP_BONUS_RARITY eRarity = (E_KEYMAP_BONUS_RARITY)rBonus.BONUS_RARITY;

			if (!rBonus.CheckBonusKind(eKind))
				continue;

			switch (eSituation)
			{
				// NORMAL_AREA applies only outside events and PVP, EVENT_AREA applies in any
				// event, and NORMAL_PVP applies only in PVP outside events. Any other situation
				// passes without a check.
				case E_KEYMAP_BONUS_SITUATION.NORMAL_AREA:
					if (bIsEvent || bIsPVP) continue;
					break;

				case E_KEYMAP_BONUS_SITUATION.EVENT_AREA:
					if (!bIsEvent) continue;
					break;

				case E_KEYMAP_BONUS_SITUATION.NORMAL_PVP:
					if (bIsEvent || !bIsPVP) continue;
					break;
			}

			if (!CheckNationSituation(eNation, eCheck, rSetting))   //国条件
				continue;

			if (!CheckRarity(eRarity, eCheck, rSetting))			//レア度条件
				continue;

			// Values from every surviving slot add up. For example, active ALLYSHIP_AP bonuses of
			// 10 and 5 with bIncRental false leave 15 in column 0 of rows 0–3 and 0 in row 4.
			int nValue = rBonus.VALUE;

			switch (eTarget)
			{
				case E_KEYMAP_BONUS_TARGET.FLAGSHIP_ALL:
					aBonusValue[0, 0] += nValue;
					aBonusValue[0, 1] += nValue;
					aBonusValue[0, 2] += nValue;
					break;

				case E_KEYMAP_BONUS_TARGET.FLAGSHIP_AP:
					aBonusValue[0, 0] += nValue;
					break;

				case E_KEYMAP_BONUS_TARGET.FLAGSHIP_BP:
					aBonusValue[0, 1] += nValue;
					break;

				case E_KEYMAP_BONUS_TARGET.FLAGSHIP_CP:
					aBonusValue[0, 2] += nValue;
					break;

				case E_KEYMAP_BONUS_TARGET.ALLYSHIP_ALL:
					for (int j = 0; j < nLength; j++)
					{
						aBonusValue[j, 0] += nValue;
						aBonusValue[j, 1] += nValue;
						aBonusValue[j, 2] += nValue;
					}
					break;

				case E_KEYMAP_BONUS_TARGET.ALLYSHIP_AP:
					for (int j = 0; j < nLength; j++)
					{
						aBonusValue[j, 0] += nValue;
					}
					break;

				case E_KEYMAP_BONUS_TARGET.ALLYSHIP_BP:
					for (int j = 0; j < nLength; j++)
					{
						aBonusValue[j, 1] += nValue;
					}
					break;

				case E_KEYMAP_BONUS_TARGET.ALLYSHIP_CP:
					for (int j = 0; j < nLength; j++)
					{
						aBonusValue[j, 2] += nValue;
					}
					break;

				// A target outside the listed cases still counts and is added to the flagship AP
				// cell.
				default:
					aBonusValue[0, 0] += nValue;
					break;
			}
		}

		return aBonusValue;
	}

	//--------------------------------------------------
	/// <summary>
	/// 戦力値ボーナス値取得
	/// </summary>
	/// <param name="ePow">戦力値種別</param>
	/// <param name="eKind">ボーナス種別</param>
	/// <param name="bIncRental">貸出船を含めて計算</param>
	/// <param name="rSetting">判定に使用する編成情報</param>
	/// <returns>ボーナス値取得</returns>
	//--------------------------------------------------
	public int GetBonusValueForTotalPower(E_OFFICER_POW_KIND ePow, E_KEYMAP_BONUS_KIND eKind, bool bIncRental, S_ORGANIZE_SETTING rSetting = null, bool bIsEvent = false, bool bIsPVP = false)
	{
		int[,] aBonusValue = GetBonusValue(eKind, bIncRental, rSetting, bIsEvent, bIsPVP);
		// The pow kind picks the grid column through Util.IDtoIDX.
		int nPow = Util.IDtoIDX((int)ePow);
		int nResult = 0;

		for (int i = 0; i < 4; i++)
		{
			// A row counts only when the fleet has a captain for this pow kind at that index, so
			// rows whose UID is 0 add nothing.
			S_INFO_UID rUID = MgrGVPlayer.FLEET.GetCaptainUID(ePow, i);

			if (rUID == 0) continue;

			nResult += aBonusValue[i, nPow];
		}

		if (bIncRental)
			nResult += aBonusValue[4, nPow];

		// Logs on every call.
		Debug.Log("GetBonusValueForTotalPower : [POW]=" + ePow + ", [VAL]=" + nResult + ", [Rental]=" + bIncRental);

		return nResult;
	}

	//--------------------------------------------------
	/// <summary>
	/// ボーナス値を一つだけ検出して取得
	/// </summary>
	/// <param name="eKind">ボーナス種別</param>
	/// <param name="bIncRental">貸出船を含めて計算</param>
	/// <param name="rSetting">判定に使用する編成情報</param>
	/// <returns>ボーナス値取得</returns>
	//--------------------------------------------------
	public int GetBonusValueSingle(E_KEYMAP_BONUS_KIND eKind, bool bIncRental, S_ORGANIZE_SETTING rSetting = null, bool bIsEvent = false, bool bIsPVP = false)
	{
		int[,] aBonusValue = GetBonusValue(eKind, bIncRental, rSetting, bIsEvent, bIsPVP);

		// Only cell [0,0] is returned. It collects FLAGSHIP_ALL, FLAGSHIP_AP, ALLYSHIP_ALL,
		// ALLYSHIP_AP and unmatched-target values.
		return aBonusValue[0, 0];
	}

	//--------------------------------------------------
	/// <summary>
	/// 国チェック
	/// </summary>
	/// <param name="eNation">ボーナス条件である国</param>
	/// <param name="eCheck">チェック対象の船</param>
	//--------------------------------------------------
	private bool CheckNationSituation(E_KEYMAP_BONUS_NATION eNation, E_KEYMAP_BONUS_CHECK_TARGET eCheck, S_ORGANIZE_SETTING rSetting)
	{
		// INVALID means the bonus has no nation rule.
		if (eNation == E_KEYMAP_BONUS_NATION.INVALID)
			return true;

		// An eNation that GetCompareNationID does not handle also yields 0 and fails below.
		byte nID = GetCompareNationID(eNation, rSetting);

		if (nID == 0) //変換できなかった。国が取れなかった
			return false;

		List<S_INFO_UID> arrInfoUID = GetTargetList(eCheck, rSetting);
		List<byte> arrNationID = MgrGVPlayer.CARD_LIST.GetNationIDList(arrInfoUID);

		// Every officer in the target list must share the compared nation ID, and an empty list
		// passes.
		foreach (byte nRarity in arrNationID)
		{
			if (nID != nRarity)
				return false;
		}
		return true;
	}

	//--------------------------------------------------
	/// <summary>
	/// レア度チェック
	/// </summary>
	/// <param name="eRarity">ボーナス条件であるレアリティ</param>
	/// <param name="eCheck">チェック対象の船</param>
	//--------------------------------------------------
	private bool CheckRarity(E_KEYMAP_BONUS_RARITY eRarity, E_KEYMAP_BONUS_CHECK_TARGET eCheck, S_ORGANIZE_SETTING rSetting)
	{
		// INVALID means the bonus has no rarity rule.
		if (eRarity == E_KEYMAP_BONUS_RARITY.INVALID)
			return true;

		List<S_INFO_UID> arrInfoUID = GetTargetList(eCheck, rSetting);
		List<byte> arrRarityList = MgrGVPlayer.CARD_LIST.GetRarityList(arrInfoUID);

		// Each officer must fall in the band: N is 1–3, R is 4–6, SR is 7–9. An eRarity outside
		// these three cases matches no branch and lets every officer pass, as does an empty list.
		foreach (byte nRarity in arrRarityList)
		{
			switch (eRarity)
			{
				case E_KEYMAP_BONUS_RARITY.OFFICER_RARITY_N:
					if (nRarity != 1 && nRarity != 2 && nRarity != 3) return false; break;
				case E_KEYMAP_BONUS_RARITY.OFFICER_RARITY_R:
					if (nRarity != 4 && nRarity != 5 && nRarity != 6) return false; break;
				case E_KEYMAP_BONUS_RARITY.OFFICER_RARITY_SR:
					if (nRarity != 7 && nRarity != 8 && nRarity != 9) return false; break;
			}
		}
		return true;
	}

	//--------------------------------------------------
	/// <summary>
	/// 検査対象部隊コレクション取得
	/// </summary>
	/// <param name="eCheck">チェック指定</param>
	/// <param name="rSetting">判定に使用する編成情報</param>
	/// <returns>検査対象部隊のUID</returns>
	//--------------------------------------------------
	private List<S_INFO_UID> GetTargetList(E_KEYMAP_BONUS_CHECK_TARGET eCheck, S_ORGANIZE_SETTING rSetting)
	{
		S_INFO_UID rInfoUID = null;
		List<S_INFO_UID> arInfoUID = null;

		// Without a setting, the live fleet in MgrGVPlayer is inspected; with one, the formation
		// being edited is inspected.
		if (rSetting == null)
		{
			switch (eCheck) //確認対象キャラクターの取得
			{
				case E_KEYMAP_BONUS_CHECK_TARGET.FLAGSHIP_ALL:
					arInfoUID = MgrGVPlayer.FLEET.GetFlagShipOfficerList();
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.FLAGSHIP_AP:
					rInfoUID = MgrGVPlayer.FLEET.GetFlagShipOfficer(E_OFFICER_POW_KIND.AP);
					// Single-kind flagship checks wrap the one officer in a one-element list, so
					// callers handle every case as a list.
					arInfoUID = new List<S_INFO_UID>(); arInfoUID.Add(rInfoUID);
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.FLAGSHIP_BP:
					rInfoUID = MgrGVPlayer.FLEET.GetFlagShipOfficer(E_OFFICER_POW_KIND.BP);
					arInfoUID = new List<S_INFO_UID>(); arInfoUID.Add(rInfoUID);
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.FLAGSHIP_CP:
					rInfoUID = MgrGVPlayer.FLEET.GetFlagShipOfficer(E_OFFICER_POW_KIND.CP);
					arInfoUID = new List<S_INFO_UID>(); arInfoUID.Add(rInfoUID);
					break;

				case E_KEYMAP_BONUS_CHECK_TARGET.ALLYSHIP_ALL:
					arInfoUID = MgrGVPlayer.FLEET.GetAvailableCaptainList();
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.ALLYSHIP_AP:
					arInfoUID = MgrGVPlayer.FLEET.GetAvailableCaptainList(E_OFFICER_POW_KIND.AP);
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.ALLYSHIP_BP:
					arInfoUID = MgrGVPlayer.FLEET.GetAvailableCaptainList(E_OFFICER_POW_KIND.BP);
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.ALLYSHIP_CP:
					arInfoUID = MgrGVPlayer.FLEET.GetAvailableCaptainList(E_OFFICER_POW_KIND.CP);
					break;
			}
		}
		else//編成中にボーナス解析する場合
		{
			switch (eCheck) //確認対象キャラクターの取得
			{
				case E_KEYMAP_BONUS_CHECK_TARGET.FLAGSHIP_ALL:
					arInfoUID = rSetting.GetFlagShipOfficerList();
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.FLAGSHIP_AP:
					rInfoUID = rSetting.GetFlagShipOfficer(E_OFFICER_POW_KIND.AP);
					arInfoUID = new List<S_INFO_UID>(); arInfoUID.Add(rInfoUID);
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.FLAGSHIP_BP:
					rInfoUID = rSetting.GetFlagShipOfficer(E_OFFICER_POW_KIND.BP);
					arInfoUID = new List<S_INFO_UID>(); arInfoUID.Add(rInfoUID);
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.FLAGSHIP_CP:
					rInfoUID = rSetting.GetFlagShipOfficer(E_OFFICER_POW_KIND.CP);
					arInfoUID = new List<S_INFO_UID>(); arInfoUID.Add(rInfoUID);
					break;

				case E_KEYMAP_BONUS_CHECK_TARGET.ALLYSHIP_ALL:
					arInfoUID = rSetting.GetAvailableCaptainList();
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.ALLYSHIP_AP:
					arInfoUID = rSetting.GetAvailableCaptainList(E_OFFICER_POW_KIND.AP);
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.ALLYSHIP_BP:
					arInfoUID = rSetting.GetAvailableCaptainList(E_OFFICER_POW_KIND.BP);
					break;
				case E_KEYMAP_BONUS_CHECK_TARGET.ALLYSHIP_CP:
					arInfoUID = rSetting.GetAvailableCaptainList(E_OFFICER_POW_KIND.CP);
					break;
			}
		}

		// An eCheck matching none of the cases returns null.
		return arInfoUID;
	}

	//--------------------------------------------------
	/// <summary>
	/// 現在の確認したい国のIDを判定する
	/// </summary>
	/// <param name="eNation">ボーナス条件である国</param>
	/// <param name="rSetting">判定に使用する編成情報</param>
	/// <returns>国ID</returns>
	//--------------------------------------------------
	private byte GetCompareNationID(E_KEYMAP_BONUS_NATION eNation, S_ORGANIZE_SETTING rSetting)
	{
		// 0 is the failure value, and any eNation other than the two handled cases returns it.
		byte nNationID = 0;

		switch (eNation)
		{
			// The card nation of the AP flagship officer becomes the value every checked officer
			// must match. A missing card returns 0, which fails the nation check.
			case E_KEYMAP_BONUS_NATION.SAME_ALL_OFFICER:

				S_INFO_UID rInfoUID = null;
				if (rSetting == null)
					rInfoUID = MgrGVPlayer.FLEET.GetFlagShipOfficer(E_OFFICER_POW_KIND.AP);
				else
					rInfoUID = rSetting.GetFlagShipOfficer(E_OFFICER_POW_KIND.AP);

				S_INFO_CARD rCard = MgrGVPlayer.CARD_LIST.Find(rInfoUID);

				if (rCard == null)
					return 0;
				else
					nNationID = rCard.GetNation();
				break;

			case E_KEYMAP_BONUS_NATION.SAME_PLAYER_OFFICER:

				// Compares against the player's own kingdom ID.
				nNationID = MgrGVPlayer.KINGDOM.ID;
				break;
		}

		return nNationID;
	}
}
