/// <summary>
/// Each entry names which extra condition a skill parameter checks; values follow on from INVALID =
/// 0, so append rather than insert.
/// </summary>
public enum E_SKILL_EXTRA_PARAM_TYPE
{
	INVALID = 0,

	 /// <summary>
	/// 性別
	/// </summary>
	GENDER,

	/// <summary>
	/// 国籍
	/// </summary>
	NATION,

	/// <summary>
	/// 船や船隊の将校
	/// </summary>
	OFFICER,

	/// <summary>
	/// 船
	/// </summary>
	ATTRIBUTE,

	/// <summary>
	/// 都市種類
	/// </summary>
	CITY_KIND,

	/// <summary>
	/// エリア
	/// </summary>
	AREA,

	/// <summary>
	/// 戦闘種別（対海賊戦など）
	/// </summary>
	BATTLE_KIND,

	/// <summary>
	/// 船隊
	/// </summary>
	OFFICER_FLEET,

	/// <summary>
	/// 船隊内の性別数
	/// </summary>
	GENDER_FLEET,

	/// <summary>
	/// 追加効果
	/// </summary>
	ADD_STATUS,

	/// <summary>
	/// イベント制限
	/// </summary>
	EVENT_RESTRICT,

	/// <summary>
	/// 宝の地図のレア度
	/// </summary>
	TREASUREMAP_RANK,
};
