/// <summary>
/// Holds a ship-skill probability reply: SHIP_KIND_ID, paired ID and probability arrays for skill
/// slots 1 to 3 and for CITY and COVERAGE, and CATEGORY_PROB. GET_SHIP_SKILL_PROB copies everything
/// except SHIP_KIND_ID into S_UT_SHIP_SKILL_PROB, so callers that need the ship kind read it from
/// this object.
/// </summary>
public class S_RECV_GET_SHIP_SKILL_PROB_DATA : JSONPack
{
	// 船専用SKILL生成確率
	public ushort SHIP_KIND_ID;
	// 艤装装備スキル1(※詳細はｼｽﾃﾑ各論の船専用ｽｷﾙ仕様の処理ﾌﾛｰ参照)
	public ushort[] SHIP_SKILL_PROB_SKILL1_ID;
	// 艤装装備スキル1生成確率[%]
	public ushort[] SHIP_SKILL_PROB_SKILL1_PROB;
	// 艤装装備スキル2(※詳細はｼｽﾃﾑ各論の船専用ｽｷﾙ仕様の処理ﾌﾛｰ参照)
	public ushort[] SHIP_SKILL_PROB_SKILL2_ID;
	// 艤装装備スキル2生成確率[%]
	public ushort[] SHIP_SKILL_PROB_SKILL2_PROB;
	// 艤装装備スキル3(※詳細はｼｽﾃﾑ各論の船専用ｽｷﾙ仕様の処理ﾌﾛｰ参照)
	public ushort[] SHIP_SKILL_PROB_SKILL3_ID;
	// 艤装装備スキル3生成確率[%]
	public ushort[] SHIP_SKILL_PROB_SKILL3_PROB;
	/// <summary>
	/// Uses the same ID/PROB pairing as the slot arrays; GET_SHIP_SKILL_PROB passes both on as
	/// SKILL_CITY_ID and SKILL_CITY_PROB.
	/// </summary>
	public ushort[] SHIP_SKILL_PROB_SKILL_CITY_ID;
	public ushort[] SHIP_SKILL_PROB_SKILL_CITY_PROB;
	/// <summary>
	/// Passed on as SKILL_COVERAGE_ID and SKILL_COVERAGE_PROB.
	/// </summary>
	public ushort[] SHIP_SKILL_PROB_SKILL_COVERAGE_ID;
	public ushort[] SHIP_SKILL_PROB_SKILL_COVERAGE_PROB;
	// カテゴリ生成確率
	public byte[] SHIP_SKILL_PROB_CATEGORY_PROB;

	public S_RECV_GET_SHIP_SKILL_PROB_DATA()
	{
		// 空コンストラクタ
	}

	/*------------------------------------------------------------------
	前後編構造体構築用関数群
	------------------------------------------------------------------*/

	// S_UT_SHIP_SKILL_PROB構築用関数
	public S_UT_SHIP_SKILL_PROB GET_SHIP_SKILL_PROB()
	{
		// Arrays are handed over without a length check; SKILL1_ID {10, 11} with SKILL1_PROB {60,
		// 40} reads as 40% for skill 11 only if the two arrays line up.
		return new S_UT_SHIP_SKILL_PROB()
		{
			SKILL1_ID = this.SHIP_SKILL_PROB_SKILL1_ID,
			SKILL1_PROB = this.SHIP_SKILL_PROB_SKILL1_PROB,
			SKILL2_ID = this.SHIP_SKILL_PROB_SKILL2_ID,
			SKILL2_PROB = this.SHIP_SKILL_PROB_SKILL2_PROB,
			SKILL3_ID = this.SHIP_SKILL_PROB_SKILL3_ID,
			SKILL3_PROB = this.SHIP_SKILL_PROB_SKILL3_PROB,
			SKILL_CITY_ID = this.SHIP_SKILL_PROB_SKILL_CITY_ID,
			SKILL_CITY_PROB = this.SHIP_SKILL_PROB_SKILL_CITY_PROB,
			SKILL_COVERAGE_ID = this.SHIP_SKILL_PROB_SKILL_COVERAGE_ID,
			SKILL_COVERAGE_PROB = this.SHIP_SKILL_PROB_SKILL_COVERAGE_PROB,
			CATEGORY_PROB = this.SHIP_SKILL_PROB_CATEGORY_PROB,
		};
	}
}
