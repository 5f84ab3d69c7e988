/*
 * Carries the data for the reward-confirmation screens as flat public fields: personal ranking,
 * album bonus, guild ranking, PVP ranking reward and level rewards. Each GET_ method gathers one
 * prefix group into a new S_UT_ object under the same names without the prefix.
 */
using System;

public class S_RECV_BUNDLE_REWARD_READY_DATA : JSONPack								/* 各種報酬確認演出用情報取得通知 */
{
public Int32[] RANKING_CUR_RANK;								/* へき地推推海戦バトル-ランキング */
public Int32[] RANKING_BEFORE_RANK;
public byte[] RANKING_REWARD_FLAG;
public UInt64[] RANKING_CUR_POINT;
/// <summary>
/// Update dates stay strings here; nothing in this class parses them.
/// </summary>
public string RANKING_HOUR_UPDATE_DATE;
public string RANKING_WEEK_UPDATE_DATE;
public Int32[] ALBUM_BONUS_ID;								/* アルバムボーナス情報 */
public byte[] ALBUM_BONUS_FLAG;
public Int32[] GUILD_RANKING_CUR_RANK;								/* ギルドランキング情報 */
public Int32[] GUILD_RANKING_BEFORE_RANK;
public UInt64[] GUILD_RANKING_CUR_POINT;
/// <summary>
/// Unlike RANKING_REWARD_FLAG, the guild reward flag is a single byte, not a per-entry array.
/// </summary>
public byte GUILD_RANKING_REWARD_FLAG;
public string GUILD_RANKING_HOUR_UPDATE_DATE;
public string GUILD_RANKING_WEEK_UPDATE_DATE;
public byte PVP_RANKING_REWARD_FLAG;								/* ギルドランキング情報(PVP) */
public Int32 PVP_RANKING_REWARD_LAST_WEEK_RANKING;
/// <summary>
/// Has no GET_ method, so callers read this array directly.
/// </summary>
public Int32[] LEVEL_REWARD_ENABLE;								/* レベル報酬 */

	/// <summary>
	/// Builds a fresh object on every call, so two calls give two separate instances.
	/// </summary>
	public S_UT_RANKING GET_RANKING()
	{
		S_UT_RANKING __item = new S_UT_RANKING ();
		__item.CUR_RANK = RANKING_CUR_RANK;
		__item.BEFORE_RANK = RANKING_BEFORE_RANK;
		__item.REWARD_FLAG = RANKING_REWARD_FLAG;
		__item.CUR_POINT = RANKING_CUR_POINT;
		__item.HOUR_UPDATE_DATE = RANKING_HOUR_UPDATE_DATE;
		__item.WEEK_UPDATE_DATE = RANKING_WEEK_UPDATE_DATE;
		return __item;
	}

	public S_UT_ALBUM_BONUS GET_ALBUM_BONUS()
	{
		S_UT_ALBUM_BONUS __item = new S_UT_ALBUM_BONUS ();
		__item.ID = ALBUM_BONUS_ID;
		__item.FLAG = ALBUM_BONUS_FLAG;
		return __item;
	}

	public S_UT_GUILD_RANKING GET_GUILD_RANKING()
	{
		S_UT_GUILD_RANKING __item = new S_UT_GUILD_RANKING ();
		__item.CUR_RANK = GUILD_RANKING_CUR_RANK;
		__item.BEFORE_RANK = GUILD_RANKING_BEFORE_RANK;
		__item.CUR_POINT = GUILD_RANKING_CUR_POINT;
		__item.REWARD_FLAG = GUILD_RANKING_REWARD_FLAG;
		__item.HOUR_UPDATE_DATE = GUILD_RANKING_HOUR_UPDATE_DATE;
		__item.WEEK_UPDATE_DATE = GUILD_RANKING_WEEK_UPDATE_DATE;
		return __item;
	}

	/// <summary>
	/// Both PVP values are scalars, copied as they are.
	/// </summary>
	public S_UT_PVP_RANKING_REWARD GET_PVP_RANKING_REWARD()
	{
		S_UT_PVP_RANKING_REWARD __item = new S_UT_PVP_RANKING_REWARD ();
		__item.FLAG = PVP_RANKING_REWARD_FLAG;
		__item.LAST_WEEK_RANKING = PVP_RANKING_REWARD_LAST_WEEK_RANKING;
		return __item;
	}


}
