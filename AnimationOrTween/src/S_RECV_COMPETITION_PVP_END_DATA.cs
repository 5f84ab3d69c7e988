/// <summary>
/// Holds the reply that ends a competition battle as flat public fields grouped by name prefix:
/// items, system values, battle points, the competition event, the player's standing and the points
/// just earned. Five GET_ methods each build a new S_UT_ object from one prefix group.
/// GET_COMPETITION and GET_COMPETITION_PLAYER map their fields exactly as in
/// S_RECV_COMPETITION_JOIN_DATA, so a change to either mapping has to be made in both classes.
/// BTL_PT and BTL_PT_RECOVER have no getter and are read directly from the fields.
/// </summary>
public class S_RECV_COMPETITION_PVP_END_DATA : JSONPack{
	public ushort[] ITEM_ID;	//アイテムID
	public ushort[] ITEM_NUM;	//アイテム数
	/// <summary>
	/// These three SYSTEM_ fields are the only ones GET_SYSTEM reads.
	/// </summary>
	public string SYSTEM_SERVER_TIME;	// = ADD_SYSTEM
	public byte SYSTEM_SERIAL_ENABLE;	// = ADD_SYSTEM
	public byte SYSTEM_CPU_32BIT_LIMIT;	// = ADD_SYSTEM
	/// <summary>
	/// A byte has room for the stated maximum of 20, and nothing here enforces that limit.
	/// </summary>
	public byte BTL_PT;	//バトルポイント	(max 20)
	/// <summary>
	/// This is a signed int, so a caller that converts it to a duration should decide how to handle
	/// zero or a negative value.
	/// </summary>
	public int BTL_PT_RECOVER;	//バトルポイント、全快状態までにかかる秒数
	public ushort COMPETITION_ID;	//陣営争奪戦ID
	public string COMPETITION_NOTICE;	//お知らせ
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
	public uint COMPETITION_PLAYER_POINT;	//取得完勲ポイント（現在の陣営取得分）
	public byte COMPETITION_PLAYER_REWARD_FLAG;	//報酬受取フラグ
	public string COMPETITION_PLAYER_FORCE_UPDATETIME;	//陣営移籍可能日時
	/// <summary>
	/// These four point fields feed GET_COMPETITION_POINT, and TOTAL is a uint while the others are
	/// narrower.
	/// </summary>
	public ushort COMPETITION_POINT_BASE;	//獲得元部隊ポイント
	public byte COMPETITION_POINT_BONUS;	//ボーナス
	public ushort COMPETITION_POINT_GET;	//獲得完勲ポイント
	public uint COMPETITION_POINT_TOTAL;	//現在の陣営獲得分取得完勲ポイント

	/// <summary>
	/// Pairs the ITEM_ID and ITEM_NUM arrays in one S_UT_ITEM without checking their lengths.
	/// </summary>
	public S_UT_ITEM GET_ITEM(){
		return(new S_UT_ITEM(){
			ID				= ITEM_ID,
			NUM				= ITEM_NUM
		});
	}
	public S_UT_SYSTEM GET_SYSTEM(){
		return(new S_UT_SYSTEM(){
			SERVER_TIME			= SYSTEM_SERVER_TIME,
			SERIAL_ENABLE			= SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT			= SYSTEM_CPU_32BIT_LIMIT
		});
	}
	/// <summary>
	/// Builds the same twenty-field event object as the join reply.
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
	/// Returns the points from this battle as one S_UT_COMPETITION_POINT; no sum or product of the
	/// fields is computed here.
	/// </summary>
	public S_UT_COMPETITION_POINT GET_COMPETITION_POINT(){
		return(new S_UT_COMPETITION_POINT(){
			BASE				= COMPETITION_POINT_BASE
		,	BONUS				= COMPETITION_POINT_BONUS
		,	GET				= COMPETITION_POINT_GET
		,	TOTAL				= COMPETITION_POINT_TOTAL
		});
	}
}
