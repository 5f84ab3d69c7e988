/*
 * Defines plain data holders whose public fields hold event, profile, system, asset-version,
 * village, excursion and deck-point values. Some fields are single numbers or strings and others
 * are arrays. No class here fills its own fields, so callers must set them. Each class has an
 * empty constructor and a Print method that sends every field to Unity's Debug.Log in declaration
 * order. Print reads fields only and changes nothing.
 */
using UnityEngine;

//----- Begin UT_STRUCT -----
public class S_UT_EVENT_LIST
{
	public ushort[]	ID;	//!< イベントID
	public string[]	NAME;	//!< イベント名称
	public string[]	NOTICE;	//!< イベント告知文
	public string[]	BEGIN;	//!< イベント開始日
	public string[]	END;	//!< イベント終了日
	public string[]	FINAL;	//!< イベント最終日
	public byte[]	TYPE;	//!< イベント種別
	public byte[]	IMAGE;	//!< イベント画像ID
	public byte[]	REWARD_OPEN;	//!< 報告ボタンを、表示するか(0=非表示 1=表示)
	public string[]	COOLDOWN_BEGIN;	//!< クールダウン開始日時
	public string[]	COOLDOWN_END;	//!< クールダウン終了日時
	public byte[]	GUILD_REWARD_OPEN;	//!< ギルド報告ボタンを、表示するか(0=非表示 1=表示)
	public string[]	NEXT_ROUND;	//!< イベント次ラウンド開始日取得用
	public string[]	END_TIME_CURRENT_ROUND;	//!< イベントラウンド終了日取得用
	/// <summary>
	/// Only the three listed byte values have a meaning written here. No code in this class checks
	/// the value or limits it to them.
	/// </summary>
	public byte[]	RESTRICTION;	//!< イベント解放 [0x00:未開放 0x01:開放 0x02:クールダウン]

	/// <summary>
	/// The constructor sets nothing, so every field keeps the C# default until a caller assigns it.
	/// Array and string fields start as null, and numeric fields start at 0.
	/// </summary>
	public S_UT_EVENT_LIST()
	{
	}

	/// <summary>
	/// Debug.Log receives each array field as a whole. A C# array's ToString returns its type name,
	/// such as System.UInt16[], so the log line shows that name and not the array's elements.
	/// </summary>
	public void Print()
	{
		Debug.Log(ID);
		Debug.Log(NAME);
		Debug.Log(NOTICE);
		Debug.Log(BEGIN);
		Debug.Log(END);
		Debug.Log(FINAL);
		Debug.Log(TYPE);
		Debug.Log(IMAGE);
		Debug.Log(REWARD_OPEN);
		Debug.Log(COOLDOWN_BEGIN);
		Debug.Log(COOLDOWN_END);
		Debug.Log(GUILD_REWARD_OPEN);
		Debug.Log(NEXT_ROUND);
		Debug.Log(END_TIME_CURRENT_ROUND);
		Debug.Log(RESTRICTION);
	}
}

public class S_UT_NOTICE_TWEET
{
	public string[]	CONTENT;	//!< 記事
	public string[]	END_DATE;	//!< いつまで表示するか

	public S_UT_NOTICE_TWEET()
	{
	}

	public void Print()
	{
		Debug.Log(CONTENT);
		Debug.Log(END_DATE);
	}
}

public class S_UT_ALBUM_BONUS
{
	public int[]	ID;	//!< 効果ID
	public byte[]	FLAG;	//!< 解放フラグ

	public S_UT_ALBUM_BONUS()
	{
	}

	public void Print()
	{
		Debug.Log(ID);
		Debug.Log(FLAG);
	}
}

public class S_UT_EVENT_REWARD
{
	public ushort[]	DEFEAT;	//!< 各撃破報酬
	public ushort[]	RANKING;	//!< ランキング報酬
	/// <summary>
	/// Unlike DEFEAT and RANKING, this is a single ushort, so it starts at 0 rather than null.
	/// </summary>
	public ushort	LIMITED_ITEM;	//!< 限定アイテム報酬

	public S_UT_EVENT_REWARD()
	{
	}

	public void Print()
	{
		Debug.Log(DEFEAT);
		Debug.Log(RANKING);
		Debug.Log(LIMITED_ITEM);
	}
}

public class S_UT_EVENT_STATE
{
	public ushort	EVENT_ID;	//!< イベントID
	public int	RANK_TOTAL;	//!< 総順位
	public int	RANK_DEFEAT;	//!< 各撃破順位
	public int	RANK_TREASURE;	//!< 宝順位
	public int	RANK_INVEST;	//!< 出撃順位
	public int	RANK_CATE;	//!< キャティア順位
	public int	POINT_DEFEAT;	//!< 各撃破順位ポイント
	public int	POINT_TREASURE;	//!< 宝順位ポイント
	public int	POINT_INVEST;	//!< 出撃順位ポイント
	public int	POINT_CATE;	//!< キャティア順位ポイント
	/// <summary>
	/// Each bit of these four bytes is read on its own. For example, 5 is binary 101, so bits 0 and
	/// 2 are set, and a mask test such as (REWARD_DEFEAT &amp; 4) != 0 is true.
	/// </summary>
	public byte	REWARD_DEFEAT;	//!< 各撃破素材報酬獲得状態,bit演算
	public byte	REWARD_TREASURE;	//!< 宝素材報酬獲得状態,bit演算
	public byte	REWARD_INVEST;	//!< 出撃素材報酬獲得状態,bit演算
	public byte	REWARD_CATE;	//!< キャティア素材報酬獲得状態,bit演算
	/// <summary>
	/// This field is an array of ushort. S_UT_EVENT_ENEMY declares a field with the same name as a
	/// single ushort, so code moving data between the two classes cannot assign one directly to the
	/// other.
	/// </summary>
	public ushort[]	CLEAR_STEP;	//!< 各ステージで[帰還、撤退]
	public byte[]	CLEAR_DEGREE;	//!< ステージ達成度
	public byte	REWARD_RANKING;	//!< ランキング報酬
	public byte	V_COUNTER;	//!< 遠征VIC
	public ushort	EVENT_LOT_POINT;	//!< 抽選ポイント
	public byte	BOX_STEP;	//!< ポイントBOX
	public ushort	LIMITED_ITEM_NUM;	//!< 限定イベントアイテムの累積獲得数
	public byte	RAID_BOSS_REWARD;	//!< 獲得レアリティ
	public byte	ENHANCE_FLAG;	//!< エンハンススキル飽和通知フラグ

	public S_UT_EVENT_STATE()
	{
	}

	public void Print()
	{
		Debug.Log(EVENT_ID);
		Debug.Log(RANK_TOTAL);
		Debug.Log(RANK_DEFEAT);
		Debug.Log(RANK_TREASURE);
		Debug.Log(RANK_INVEST);
		Debug.Log(RANK_CATE);
		Debug.Log(POINT_DEFEAT);
		Debug.Log(POINT_TREASURE);
		Debug.Log(POINT_INVEST);
		Debug.Log(POINT_CATE);
		Debug.Log(REWARD_DEFEAT);
		Debug.Log(REWARD_TREASURE);
		Debug.Log(REWARD_INVEST);
		Debug.Log(REWARD_CATE);
		Debug.Log(CLEAR_STEP);
		Debug.Log(CLEAR_DEGREE);
		Debug.Log(REWARD_RANKING);
		Debug.Log(V_COUNTER);
		Debug.Log(EVENT_LOT_POINT);
		Debug.Log(BOX_STEP);
		Debug.Log(LIMITED_ITEM_NUM);
		Debug.Log(RAID_BOSS_REWARD);
		Debug.Log(ENHANCE_FLAG);
	}
}

public class S_UT_PROFILE
{
	public string	NAME;	//!< ユーザー名
	public ushort	WORLD_ID;	//!< ワールドID
	public byte	LEVEL;	//!< 提督レベル
	/// <summary>
	/// BTL_RECORD is the only array field in this class, so it is the only one here that can be
	/// null.
	/// </summary>
	public int[]	BTL_RECORD;	//!< 戦績
	public int	TOTAL_LOGIN_DAY;	//!< 累積ログイン日数
	public byte	CHART_DOMINATE_NUM;	//!< 制圧チャートランク
	public string	SELF_INTRODUCE;	//!< 自己紹介
	public byte	NATION;	//!< 国
	public byte	GUILD_FLAG;	//!< ギルド所属状態 0:未所属 1:所属中

	public S_UT_PROFILE()
	{
	}

	public void Print()
	{
		Debug.Log(NAME);
		Debug.Log(WORLD_ID);
		Debug.Log(LEVEL);
		Debug.Log(BTL_RECORD);
		Debug.Log(TOTAL_LOGIN_DAY);
		Debug.Log(CHART_DOMINATE_NUM);
		Debug.Log(SELF_INTRODUCE);
		Debug.Log(NATION);
		Debug.Log(GUILD_FLAG);
	}
}

public class S_UT_SYSTEM
{
	/// <summary>
	/// The server time is kept as text, and this class does not parse or check its format.
	/// </summary>
	public string	SERVER_TIME;	//!< サーバー時刻
	public byte	SERIAL_ENABLE;	//!< 連撃有効　0:無効　1:有効
	public byte	CPU_32BIT_LIMIT;	//!< CPU32bit版総合戦力制限　0:なし　1:あり

	public S_UT_SYSTEM()
	{
	}

	public void Print()
	{
		Debug.Log(SERVER_TIME);
		Debug.Log(SERIAL_ENABLE);
		Debug.Log(CPU_32BIT_LIMIT);
	}
}

public class S_UT_EVENT_BATTLE_RESULT
{
	/// <summary>
	/// GAIN_POINT is a ushort, so it ranges from 0 to 65535. TOTAL_POINT and TOTAL_ASTRAL_POINT are
	/// int, so they can hold much larger totals.
	/// </summary>
	public ushort	GAIN_POINT;	//!< 獲得ポイント
	public byte	CONSECUTIVE_WIN;	//!< 連勝数
	public byte	CONSECUTIVE_LOSE;	//!< 連敗数
	public int	TOTAL_POINT;	//!< 総獲得ポイント
	public byte	BOSS_CLEAR;	//!< ボス討伐数
	public byte	EVENT_LEVEL;	//!< 難易度レベル
	public byte	EVENT_DEGREE;	//!< 難易度ディグリー
	public ushort	GAIN_ASTRAL_POINT;	//!< 総力戦獲得アストラルポイント
	public int	TOTAL_ASTRAL_POINT;	//!< 総力戦累積アストラルポイント
	public ushort	LIMITED_ITEM_NUM;	//!< 限定イベントアイテム獲得数

	public S_UT_EVENT_BATTLE_RESULT()
	{
	}

	public void Print()
	{
		Debug.Log(GAIN_POINT);
		Debug.Log(CONSECUTIVE_WIN);
		Debug.Log(CONSECUTIVE_LOSE);
		Debug.Log(TOTAL_POINT);
		Debug.Log(BOSS_CLEAR);
		Debug.Log(EVENT_LEVEL);
		Debug.Log(EVENT_DEGREE);
		Debug.Log(GAIN_ASTRAL_POINT);
		Debug.Log(TOTAL_ASTRAL_POINT);
		Debug.Log(LIMITED_ITEM_NUM);
	}
}

public class S_UT_EVENT_ENEMY
{
	public int	DECKID;	//!< デッキID
	public ushort[]	DURABILITY;	//!< 旗艦の耐久力
	public ushort[]	CREW;	//!< 乗組員の現在数
	public ushort	CLEAR_STEP;	//!< 遠征ルートで敵デッキ参照

	public S_UT_EVENT_ENEMY()
	{
	}

	public void Print()
	{
		Debug.Log(DECKID);
		Debug.Log(DURABILITY);
		Debug.Log(CREW);
		Debug.Log(CLEAR_STEP);
	}
}

public class S_UT_ASSET_VERSION
{
	public int	STATIC;	//!< スタティックデータバージョン
	public int	IMAGE;	//!< 画像アセットバージョン
	public int	DATA;	//!< データアセットバージョン
	public int	SOUND;	//!< サウンドアセットバージョン
	public string[]	IMAGEC_NAME;	//!< 新規バンドル名(IMAGE_C)
	/// <summary>
	/// Each group of bundle names and bundle versions is stored as two separate arrays. Nothing in
	/// this class checks that the two arrays have the same length or keeps them in step.
	/// </summary>
	public int[]	IMAGEC_VERSION;	//!< 新規バンドルのバージョン(IMAGE_C)
	public string[]	DATA_NAME;	//!< 新規バンドル名(DATA)
	/// <summary>
	/// Any code that reads or sets this field must use the field name exactly as it is spelled.
	/// </summary>
	public int[]	DATA_VERISON;	//!< 新規バンドルのバージョン(DATA)
	public string[]	IMAGEL_NAME;	//!< 新規バンドル名(IMAGE_L)
	public int[]	IMAGEL_VERSION;	//!< 新規バンドルのバージョン(IMAGE_L)
	public string[]	SOUND_NAME;	//!< 新規バンドル名(SOUND)
	public int[]	SOUND_VERSION;	//!< 新規バンドルのバージョン(SOUND)

	public S_UT_ASSET_VERSION()
	{
	}

	public void Print()
	{
		Debug.Log(STATIC);
		Debug.Log(IMAGE);
		Debug.Log(DATA);
		Debug.Log(SOUND);
		Debug.Log(IMAGEC_NAME);
		Debug.Log(IMAGEC_VERSION);
		Debug.Log(DATA_NAME);
		Debug.Log(DATA_VERISON);
		Debug.Log(IMAGEL_NAME);
		Debug.Log(IMAGEL_VERSION);
		Debug.Log(SOUND_NAME);
		Debug.Log(SOUND_VERSION);
	}
}

public class S_UT_VILLAGE
{
	/// <summary>
	/// INDEX, BUILD_ID and BUILD_LV are byte arrays, so each element lies between 0 and 255.
	/// </summary>
	public byte[]	INDEX;	//!< スロットインデックス
	public byte[]	BUILD_ID;	//!< ビルドID
	public byte[]	BUILD_LV;	//!< ビルドレベル
	public string[]	ACTIVE_TIME;	//!< アクティブに戻す時刻
	public byte[]	STATE;	//!< 稼働状態
	public string[]	ACTON_TIME;	//!< 稼働開始時刻

	public S_UT_VILLAGE()
	{
	}

	public void Print()
	{
		Debug.Log(INDEX);
		Debug.Log(BUILD_ID);
		Debug.Log(BUILD_LV);
		Debug.Log(ACTIVE_TIME);
		Debug.Log(STATE);
		Debug.Log(ACTON_TIME);
	}
}

public class S_UT_EXCURSION
{
	public int[]	SUBJECT_ID;	//!< 依頼ID
	public byte[]	TARGET;	//!< 可能な遠征
	public byte[]	ARCHIVE;	//!< 達成状態
	public byte[]	RECEIPT;	//!< 報酬状態
	/// <summary>
	/// ID and SUBJECT_ID are separate fields with different element types, ushort and int. Code
	/// must not treat them as the same list.
	/// </summary>
	public ushort[]	ID;	//!< 到達したパス
	public string[]	SUBJECT_NAME;	//!< 依頼名称
	public ushort[]	SUBJECT_REWARD_ID;	//!< 報酬ID
	public ushort[]	SUBJECT_SBJ_ID;	//!< 依頼ID

	public S_UT_EXCURSION()
	{
	}

	public void Print()
	{
		Debug.Log(SUBJECT_ID);
		Debug.Log(TARGET);
		Debug.Log(ARCHIVE);
		Debug.Log(RECEIPT);
		Debug.Log(ID);
		Debug.Log(SUBJECT_NAME);
		Debug.Log(SUBJECT_REWARD_ID);
		Debug.Log(SUBJECT_SBJ_ID);
	}
}

public class S_UT_SYNC_DP
{
	/// <summary>
	/// NOW is a byte, so it ranges from 0 to 255. TO_RECOVER is an int and may be as large as int
	/// allows. Neither field is checked against any limit here.
	/// </summary>
	public byte	NOW;	//!< 現在のデッキポイント.
	public int	TO_RECOVER;	//!< デッキポイント回復するまでの秒数

	public S_UT_SYNC_DP()
	{
	}

	public void Print()
	{
		Debug.Log(NOW);
		Debug.Log(TO_RECOVER);
	}
}

//----- End UT_STRUCT -----
