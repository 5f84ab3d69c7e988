///	<summary>
///	전투에서 쓸 임시 제독 데이터 (카드 데이터를 새로 만들수 있다기에 일단 이것으로 대체해본다...)
///	</summary>
public class TrdOfficer
{
	protected S_INFO_UID m_rOfficerUID;
	///<summary>선제 스킬</summary>
	protected int m_nSkillID;
	///<summary>선제 스킬 레벨</summary>
	protected int m_nSkillLV;
	///<summary>스킬 ID2</summary>
	protected int m_nSkillID2;
	/// <summary>
	/// 카드Id
	/// </summary>
	protected int m_nCardID;
	///	<summary>
	///	생성자
	///	</summary>
	///	<param name='rInfoCard'>카드 데이터</param>
	public TrdOfficer(S_INFO_CARD rInfoCard, bool bRental = false)
	{
		// A null card leaves every field at its default: UID null and all IDs zero.
		if (rInfoCard != null)
		{
			m_rOfficerUID = rInfoCard.UID;
			m_nSkillID = rInfoCard.SKILL;
			m_nSkillLV = rInfoCard.SKILL_LV;

			// 제독 추가스킬 ID
			m_nSkillID2 = bRental ? rInfoCard.RENTAL_HIDDEN_SKILL : rInfoCard.GetExtraSkillID();
			// 카드 ID
			m_nCardID	= rInfoCard.ID;
		}
	}

	/* -----------------------------------
		GET/SET
	 ----------------------------------*/
	public S_INFO_UID UID 								{ get { return m_rOfficerUID; } }
	public int SKILL_ID 								{ get { return m_nSkillID; } }
	public int SKILL_LV 								{ get { return m_nSkillLV; } }
	public int SKILL_ID2 								{ get { return m_nSkillID2; } }
	public int CARD_ID									{ get { return m_nCardID; } }
}
