/// <summary>
/// Holds one competition reply as flat public fields, split by name prefix into three groups: the
/// event itself, the current player, and the per-force arrays. Each GET_ method reads one group and
/// returns a new S_UT_ object built from it, so callers get grouped values without dealing with the
/// prefixes. The getters only read fields, so they can be called in any order and more than once.
/// No value is checked or converted on the way through.
/// </summary>
public class S_RECV_COMPETITION_JOIN_DATA : JSONPack{
	public ushort COMPETITION_ID;	//陣営争奪戦ID
	public string COMPETITION_NOTICE;	//お知らせ
	/// <summary>
	/// The date fields are kept as strings and nothing here parses them, so any date handling
	/// belongs to whoever reads the S_UT_COMPETITION.
	/// </summary>
	public string COMPETITION_BEGIN;	//開始日時
	public string COMPETITION_END;	//終了日時
	public string COMPETITION_FINAL;	//締切日時
	public byte COMPETITION_IMAGE;	//背景画像
	public byte COMPETITION_FORCE1;	//陣営１（0:使用しない）
	public byte COMPETITION_FORCE2;	//陣営２（0:使用しない）
	public byte COMPETITION_FORCE3;	//陣営３（0:使用しない）
	public byte COMPETITION_FORCE4;	//陣営４（0:使用しない）
	public byte COMPETITION_FORCE5;	//陣営５（0:使用しない）
	public byte COMPETITION_TEXT;	//表示メッセージ
	public byte COMPETITION_AREA;	//開催マップ
	public byte COMPETITION_BONUS_TYPE;	//ボーナスカードの種類
	public ushort COMPETITION_BONUS_NUM;	//支給枚数
	public byte COMPETITION_VICTORY_BONUS_TYPE;	//WIN中のボーナス種類
	public byte COMPETITION_REWARD;	//報酬を受け取れる期間
	public byte COMPETITION_REWARD_TOP;	//総合報酬
	public byte COMPETITION_REWARD_OPEN_FLAG;	//結果発表状態
	public byte COMPETITION_VICTORY_FORCE_ID;	//第一戦終了後の暫定優勝陣営
	public ushort COMPETITION_PLAYER_ID;	//プレイヤーID
	public byte COMPETITION_PLAYER_FORCE;	//所属陣営
	/// <summary>
	/// A uint tops out at 4294967295, while the force totals below are ulong, which is wide enough
	/// for sums of many such values.
	/// </summary>
	public uint COMPETITION_PLAYER_POINT;	//取得完勲ポイント（現在の陣営取得分）
	public byte COMPETITION_PLAYER_REWARD_FLAG;	//報酬受取フラグ
	public string COMPETITION_PLAYER_FORCE_UPDATETIME;	//陣営移籍可能日時
	/// <summary>
	/// The four COMPETITION_FORCE_ arrays go to GET_COMPETITION_FORCE together, and nothing here
	/// checks that their lengths match.
	/// </summary>
	public byte[] COMPETITION_FORCE_FORCE_ID;	//陣営ID
	public uint[] COMPETITION_FORCE_JOINED_NUM;	//陣営参加人数
	public ulong[] COMPETITION_FORCE_TOTAL_POINT;	//陣営総取得完動ポイント
	public byte[] COMPETITION_FORCE_RANK;	//組織順位

	/// <summary>
	/// Builds a new S_UT_COMPETITION from the twenty event fields, leaving out the player and force
	/// data.
	/// </summary>
	public S_UT_COMPETITION GET_COMPETITION(){
		return(new S_UT_COMPETITION(){
			ID				= COMPETITION_ID
		,	NOTICE				= COMPETITION_NOTICE
		,	BEGIN				= COMPETITION_BEGIN
		,	END				= COMPETITION_END
		,	FINAL				= COMPETITION_FINAL
		,	IMAGE				= COMPETITION_IMAGE
		,	FORCE1				= COMPETITION_FORCE1
		,	FORCE2				= COMPETITION_FORCE2
		,	FORCE3				= COMPETITION_FORCE3
		,	FORCE4				= COMPETITION_FORCE4
		,	FORCE5				= COMPETITION_FORCE5
		,	TEXT				= COMPETITION_TEXT
		,	AREA				= COMPETITION_AREA
		,	BONUS_TYPE			= COMPETITION_BONUS_TYPE
		,	BONUS_NUM			= COMPETITION_BONUS_NUM
		,	VICTORY_BONUS_TYPE			= COMPETITION_VICTORY_BONUS_TYPE
		,	REWARD				= COMPETITION_REWARD
		,	REWARD_TOP			= COMPETITION_REWARD_TOP
		,	REWARD_OPEN_FLAG			= COMPETITION_REWARD_OPEN_FLAG
		,	VICTORY_FORCE_ID			= COMPETITION_VICTORY_FORCE_ID
		});
	}
	/// <summary>
	/// Groups the five player fields; because ID is a ushort, it cannot carry values above 65535.
	/// </summary>
	public S_UT_COMPETITION_PLAYER GET_COMPETITION_PLAYER(){
		return(new S_UT_COMPETITION_PLAYER(){
			ID				= COMPETITION_PLAYER_ID
		,	FORCE				= COMPETITION_PLAYER_FORCE
		,	POINT				= COMPETITION_PLAYER_POINT
		,	REWARD_FLAG			= COMPETITION_PLAYER_REWARD_FLAG
		,	FORCE_UPDATETIME			= COMPETITION_PLAYER_FORCE_UPDATETIME
		});
	}
	/// <summary>
	/// Bundles the four force arrays into one S_UT_COMPETITION_FORCE without checking their lengths
	/// or whether they are null.
	/// </summary>
	public S_UT_COMPETITION_FORCE GET_COMPETITION_FORCE(){
		return(new S_UT_COMPETITION_FORCE(){
			FORCE_ID				= COMPETITION_FORCE_FORCE_ID,
			JOINED_NUM				= COMPETITION_FORCE_JOINED_NUM,
			TOTAL_POINT				= COMPETITION_FORCE_TOTAL_POINT,
			RANK				= COMPETITION_FORCE_RANK
		});
	}
}
