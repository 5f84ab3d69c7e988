using System.Collections.Generic;
using UnityEngine;

///	<summary>
///	전투 함선 리스트
///	</summary>
public class S_LIST_BTL_SHIP : List<S_BTL_SHIP>
{
	/// <summary>
	/// 모두 표시 / 숨김
	/// </summary>
	public void VisibleAll(bool bVisible)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.Visible(bVisible);
	}
	///	<summary>
	///	관리Id로 전투 함선 찾기
	///	</summary>
	///	<returns>'S_BTL_SHIP' 전투 함선</returns>
	///	<param name='nManagerID'>관리Id</param>
	public S_BTL_SHIP FindByManageID(int nManagerID) { return Find(k => k.MANAGE_ID == nManagerID); }

	///	<summary>
	///	순서로 전투 함선 찾기
	///	</summary>
	///	<returns>'S_BTL_SHIP' 전투 함선</returns>
	///	<param name='nOrder'>순서</param>
	public S_BTL_SHIP FindByOrder(int nOrder) { return Find(k => k.ORDER == nOrder); }

	/// <summary>
	/// 사기 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioMoralAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioMoral(nRatio);
	}
	/// <summary>
	/// 명중 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioAtkAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioAtk(nRatio);
	}
	/// <summary>
	/// 회피 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioDefAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioDef(nRatio);
	}
	/// <summary>
	/// 화살표 높임 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioTroubleAtkAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioTroubleAtk(nRatio);
	}
	/// <summary>
	/// 화살표 낮춤 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioTroubleDefAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioTroubleDef(nRatio);
	}
	/// <summary>
	/// 함선 선체 대미지량 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioDmgBodyAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioDmgBody(nRatio);
	}
	/// <summary>
	/// 함선 승조원 대미지량 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioDmgCrewAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioDmgCrew(nRatio);
	}
	/// <summary>
	/// 함선 선체 받는 대미지량 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioRecvDmgBodyAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioRecvDmgBody(nRatio);
	}
	/// <summary>
	/// 함선 승조원 받는 대미지량 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioRecvDmgCrewAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioRecvDmgCrew(nRatio);
	}
	/// <summary>
	/// 함선 선체 회복율 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioRecoverBodyAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioRecoverBody(nRatio);
	}
	/// <summary>
	/// 함선 승조원 회복율 변경 비율 세트
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddRatioRecoverCrewAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddRatioRecoverCrew(nRatio);
	}
	/// <summary>
	/// 사기 저하 취소
	/// </summary>
	public void CancelMoralDown()
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.ResetMoralDown();
	}
	/// <summary>
	/// 트러블 예약
	/// </summary>
	/// <param name="eTrouble">E_SHIP_TROUBLE 함선의 상태이상</param>
	public void ReserveTroubleAll(E_SHIP_TROUBLE eTrouble)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.RESERVER_TROUBLE = eTrouble;
	}
	/// <summary>
	/// 트러블 리셋
	/// </summary>
	public void RecoverTroubleAll()
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.ResetTrouble();
	}
	/// <summary>
	/// 트러블 강제 변경
	/// </summary>
	/// <param name="eTrouble">E_SHIP_TROUBLE 함선의 상태이상</param>
	public void ChangeTroubleAll(E_SHIP_TROUBLE eTrouble)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.ChangeTrouble(eTrouble);
	}
	/// <summary>
	/// 장갑 무력화
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void IgnoreShipPartArmorAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.IgnoreShipPartArmor(nRatio);
	}
	/// <summary>
	/// 포탑 무력화
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void IgnoreShipPartCannonAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.IgnoreShipPartCannon(nRatio);
	}
	/// <summary>
	/// 사기 변경 비율 세트 (함재기 대전시)
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddHBRatioMoralAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddHBRatioMoral(nRatio);
	}
	/// <summary>
	/// 명중 변경 비율 세트 (함재기 대전시)
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddHBRatioAtkAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddHBRatioAtk(nRatio);
	}
	/// <summary>
	/// 회피 변경 비율 세트 (함재기 대전시)
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddHBRatioDefAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddHBRatioDef(nRatio);
	}
	/// <summary>
	/// 함선 선체 대미지량 변경 비율 세트 (함재기 대전시)
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddHBRatioDmgBodyAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddHBRatioDmgBody(nRatio);
	}
	/// <summary>
	/// 함선 승조원 대미지량 변경 비율 세트 (함재기 대전시)
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddHBRatioDmgCrewAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddHBRatioDmgCrew(nRatio);
	}
	/// <summary>
	/// 함선 선체 받는 대미지량 변경 비율 세트 (함재기 대전시)
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddHBRatioRecvDmgBodyAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddHBRatioRecvDmgBody(nRatio);
	}
	/// <summary>
	/// 함선 승조원 받는 대미지량 변경 비율 세트 (함재기 대전시)
	/// </summary>
	/// <param name="nRatio">비율</param>
	public void AddHBRatioRecvDmgCrewAll(int nRatio)
	{
		foreach (S_BTL_SHIP rShip in this)
			rShip.AddHBRatioRecvDmgCrew(nRatio);
	}
	/// <summary>
	/// 함대 구성 함선 중 임의의 함선 취득
	/// </summary>
	/// <returns>함선</returns>
	public S_BTL_SHIP GetRand()
	{
		// Throws on an empty list because Range(0, 0) returns 0 and index 0 is out of range; dead
		// ships can be returned.
		int nRand = Random.Range(0, this.Count);
		return this[nRand];
	}
	/// <summary>
	/// 함대 구성 함선 중 살아있는 함선 임의 취득
	/// </summary>
	/// <returns>함선</returns>
	public S_BTL_SHIP GetRandAlive()
	{
		List<S_BTL_SHIP> vAliveShipList = new List<S_BTL_SHIP> ();

		// 살아있는 함선만 골라낸다
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.IsAlive() == false)
				continue;

			vAliveShipList.Add (rShip);
		}
		// Returns null when every ship is sunk or the list is empty, so callers must check.
		if (vAliveShipList.Count == 0)
			return null;

		int nRand = Random.Range(0, vAliveShipList.Count);
		return vAliveShipList[nRand];
	}
	/// <summary>
	/// 모두 살아있는지 아닌지
	/// </summary>
	public bool IsAllAlive()
	{
		// An empty list counts as all alive, and IsAllDead also returns true for it.
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.IsAlive() == false)
				return false;
		}
		return true;
	}
	/// <summary>
	/// 모두 죽었는지 아닌지
	/// </summary>
	public bool IsAllDead()
	{
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.IsAlive() == true)
				return false;
		}
		return true;
	}
	/// <summary>
	/// 침몰한 함선수
	/// </summary>
	public int GetSinkCount()
	{
		int nCount = 0;
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.IsAlive() == false)
				nCount++;
		}
		return nCount;
	}
	/// <summary>
	/// 살아있는 함선수
	/// </summary>
	public int GetAliveCount()
	{
		int nCount = 0;
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.IsAlive())
				nCount++;
		}
		return nCount;
	}
	/// <summary>
	/// 행동 카운트 증가
	/// </summary>
	public void AddAlgoCount(int nManageID)
	{
		S_BTL_SHIP rBtlShip = this.Find (k=>k.MANAGE_ID == nManageID);
		if (rBtlShip != null)
			rBtlShip.ALGO_COUNT++;
	}
	/// <summary>
	/// 타겟 카운트 증가
	/// </summary>
	public void AddTargetCount(int nManageID)
	{
		S_BTL_SHIP rBtlShip = this.Find (k=>k.MANAGE_ID == nManageID);
		if (rBtlShip != null)
			rBtlShip.TARGET_COUNT++;
	}
	/// <summary>
	/// 다음 행동해야하는 함선(행동 수가 가장 적은 함선들 중 가장 먼저 출전된 함선 반환)
	/// </summary>
	/// <returns>함선</returns>
	public int GetNextAlgoShip()
	{
		// With no living ships the minimum is int.MaxValue, which exceeds 2 and yields -1.
		int nMinCount = GetMinAlgoCount ();
		if (nMinCount > 2)
			return -1;		// 다 2턴씩 행동했어~

		// List order decides ties, so the earliest ship in the list with the lowest count acts
		// next.
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.IsAlive() == false)
				continue;
			// Each ship acts at most twice, so a count of 2 or more is skipped even if it equals
			// the minimum.
			if (rShip.ALGO_COUNT >= 2)
				continue;		// 2턴 행동한 함선은 즉시 패스

			if (rShip.ALGO_COUNT == nMinCount)
				return rShip.MANAGE_ID;
		}
		return -1;
	}
	/// <summary>
	/// 대상 적 함선이 전부 타겟이 되었을 경우 타겟이 적게 된 함선
	/// </summary>
	/// <returns>함선</returns>
	public int GetNextTargetShip()
	{
		// int.MaxValue means no living ship was seen, as GetMinTargetCount starts from that value.
		int nMinCount = GetMinTargetCount ();
		if (nMinCount == int.MaxValue)
			return -1;		// 모든 적이 사망

		// Ties go to the first living ship in list order with the lowest target count.
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.IsAlive() == false)
				continue;
			if (rShip.TARGET_COUNT != nMinCount)
				continue;		// 타겟이 적은 적

			return rShip.MANAGE_ID;
		}
		return -1;
	}
	/// <summary>
	/// 행동 함선이 선택한 타겟
	/// </summary>
	/// <param name="nManageID">행동 함선 ID</param>
	/// <returns>타겟 함선</returns>
	public int GetSelectTargetShip(int nManageID)
	{
		// A sunk acting ship reports -1 rather than its stored target.
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.IsAlive() == false)
				continue;

			if (rShip.MANAGE_ID == nManageID)
				return rShip.TARGET_MANAGE_ID;
		}
		return -1;
	}
	/// <summary>
	/// 함선이 살아있는가
	/// </summary>
	/// <param name="nManageID">함선 ID</param>
	/// <returns>True - 살아 있다, False - 침몰</returns>
	public bool IsActive(int nManageID)
	{
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.MANAGE_ID == nManageID)
			{
				if (rShip.IsAlive())
					return true;
				else
					return false;
			}
		}
		return false;
	}
	/// <summary>
	/// 현재 턴
	/// </summary>
	/// <returns>턴</returns>
	public int GetTurn()
	{
		// Turn is one more than the lowest action count among living ships; for example counts 1,
		// 1, 2 give turn 2. With no living ships this overflows to int.MinValue.
		int nMin = GetMinAlgoCount ();
		return nMin + 1;
	}
	/// <summary>
	/// 함대에 지정 제독이 배치되었는지
	/// </summary>
	/// <param name="nOfficerID">제독 ID</param>
	/// <returns>배치유무</returns>
	public bool IsDeployOfficerInFleet(int nOfficerID)
	{
		foreach (S_BTL_SHIP rShip in this)
		{
			// Checks both officers and then the ship's own card; any one match returns true.
			if (rShip.ADV_OFFICER != null)
			{
				S_FIX_CARD rFixF = MgrGVFix.FindDataCard(rShip.ADV_OFFICER.CARD_ID);
				if (rFixF != null)
				{
					if (rFixF.OFFICER_ID == nOfficerID)
						return true;
				}
			}
			if (rShip.TRD_OFFICER != null)
			{
				S_FIX_CARD rFixT = MgrGVFix.FindDataCard(rShip.TRD_OFFICER.CARD_ID);
				if (rFixT != null)
				{
					if (rFixT.OFFICER_ID == nOfficerID)
						return true;
				}
			}
			// Ships with image 2014 or no card skip the ship-card lookup, but their officers were
			// already checked above.
			if (rShip.IMAGE_ID == 2014 || rShip.CARD_ID == 0)
				continue;
			{
				S_FIX_CARD rFixT = MgrGVFix.FindDataCard(rShip.CARD_ID);
				if (rFixT != null)
				{
					if (rFixT.OFFICER_ID == nOfficerID)
						return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// 함대에 지정 성별의 제독이 배치되었는지
	/// </summary>
	/// <param name="nGender">성별</param>
	/// <returns>배치유무</returns>
	public bool IsDeployGenderInFleet(int nGender)
	{
		foreach (S_BTL_SHIP rShip in this)
		{
			// Same three sources as IsDeployOfficerInFleet, matched on the officer's SEX field.
			if (rShip.ADV_OFFICER != null)
			{
				S_FIX_CARD rFixF = MgrGVFix.FindDataCard(rShip.ADV_OFFICER.CARD_ID);
				if (rFixF != null)
				{
					S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer (rFixF.OFFICER_ID);
					if (rFixOfficer != null && rFixOfficer.SEX == nGender)
						return true;
				}
			}
			if (rShip.TRD_OFFICER != null)
			{
				S_FIX_CARD rFixT = MgrGVFix.FindDataCard(rShip.TRD_OFFICER.CARD_ID);
				if (rFixT != null)
				{
					S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer (rFixT.OFFICER_ID);
					if (rFixOfficer != null && rFixOfficer.SEX == nGender)
						return true;
				}
			}
			// Same exclusion as in IsDeployOfficerInFleet: image 2014 or card 0 skips the
			// ship-card check.
			if (rShip.IMAGE_ID == 2014 || rShip.CARD_ID == 0)
				continue;
			{
				S_FIX_CARD rFixT = MgrGVFix.FindDataCard(rShip.CARD_ID);
				if (rFixT != null)
				{
					S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer (rFixT.OFFICER_ID);
					if (rFixOfficer != null && rFixOfficer.SEX == nGender)
						return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// 가장 적게 행동한 함선 행동카운트
	/// </summary>
	protected int GetMinAlgoCount()
	{
		// Sunk ships are ignored, so int.MaxValue survives only when none is alive.
		int nMin = int.MaxValue;
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.IsAlive() == false)
				continue;

			if (nMin > rShip.ALGO_COUNT)
				nMin = rShip.ALGO_COUNT;
		}
		return nMin;
	}
	/// <summary>
	/// 가장 덜 타겟이 된 함선 타겟카운트
	/// </summary>
	/// <returns>타겟카운트</returns>
	protected int GetMinTargetCount()
	{
		int nMin = int.MaxValue;
		foreach (S_BTL_SHIP rShip in this)
		{
			if (rShip.IsAlive() == false)
				continue;
			if (nMin > rShip.TARGET_COUNT)
				nMin = rShip.TARGET_COUNT;
		}
		return nMin;
	}
}
