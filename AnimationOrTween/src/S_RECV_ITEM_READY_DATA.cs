/// <summary>
/// Carries an item-ready payload of four field groups, told apart by the prefixes BLUEPRINT_,
/// ITEM_, SHIP_PARTS_ and SEASON_CP_. Each group has a getter that builds a new S_UT_ object whose
/// members are that group's fields without the prefix. The getters only read fields, so the order
/// in which they are called does not matter.
/// </summary>
public class S_RECV_ITEM_READY_DATA : JSONPack
{
	public ulong[] BLUEPRINT_UID; //	ブループリント固有ID
	public ushort[] BLUEPRINT_ID; //	ブループリントID
	public byte[] BLUEPRINT_LOCKFLAG; //	ブループリントロックフラグ
	public ushort[] ITEM_ID; //	アイテムのID
	public ushort[] ITEM_NUM; //	アイテムの所持数
	public ulong[] SHIP_PARTS_UID; //	船部品固有ID
	public ushort[] SHIP_PARTS_ID; //	船部品の種類
	/// <summary>
	/// STATE, LOCK, UPGRADE_BONUS and UPGRADE_COUNT are separate arrays kept beside SHIP_PARTS_UID
	/// and SHIP_PARTS_ID, and GET_SHIP_PARTS passes all six on as they are.
	/// </summary>
	public byte[] SHIP_PARTS_STATE; //	船部品の状態(0:通 1:強化済)
	public byte[] SHIP_PARTS_LOCK; //	ロックされているか(0:通常 1:ロック)
	public int[] SHIP_PARTS_UPGRADE_BONUS; //	アップグレードのON-OFF情報
	public int[] SHIP_PARTS_UPGRADE_COUNT; //	強化回数
	public string SEASON_CP_BEGIN_DATE; //	シーズンの開始日時
	public string SEASON_CP_END_DATE; //	シーズンの終了日時
	public uint SEASON_CP_ITEM_NUM; //	シーズンコインの所持数
	public byte SEASON_CP_FIRST_CHARGE_FLAG; //	初回課金受け取りフラグ
	public uint SEASON_CP_PROB; //	シーズンコイン確率調整（遺跡）
	public uint SEASON_CP_FREE_ITEM_COUNT; //	無料のシーズンコイン残数
	/// <summary>
	/// These three end-time arrays hold raw strings. GET_SEASON_CP forwards them unparsed, together
	/// with the scalar season fields.
	/// </summary>
	public string[] SEASON_CP_INSURANCE_END_TIME; //	スクラップ保険の切れる時間
	public string[] SEASON_CP_MERCHANT_END_TIME; //	商人たちの残り契約時間
	public string[] SEASON_CP_REPAIR_END_TIME; //	修理_ため役の残り時間

	public S_RECV_ITEM_READY_DATA()
	{
	}

	public S_UT_BLUEPRINT GET_BLUEPRINT()
	{
		return new S_UT_BLUEPRINT()
		{
			UID = BLUEPRINT_UID,
			ID = BLUEPRINT_ID,
			LOCKFLAG = BLUEPRINT_LOCKFLAG,
		};
	}

	public S_UT_ITEM GET_ITEM()
	{
		return new S_UT_ITEM()
		{
			ID = ITEM_ID,
			NUM = ITEM_NUM,
		};
	}

	public S_UT_SHIP_PARTS GET_SHIP_PARTS()
	{
		return new S_UT_SHIP_PARTS()
		{
			UID = SHIP_PARTS_UID,
			ID = SHIP_PARTS_ID,
			STATE = SHIP_PARTS_STATE,
			LOCK = SHIP_PARTS_LOCK,
			UPGRADE_BONUS = SHIP_PARTS_UPGRADE_BONUS,
			UPGRADE_COUNT = SHIP_PARTS_UPGRADE_COUNT,
		};
	}

	public S_UT_SEASON_CP GET_SEASON_CP()
	{
		return new S_UT_SEASON_CP()
		{
			BEGIN_DATE = SEASON_CP_BEGIN_DATE,
			END_DATE = SEASON_CP_END_DATE,
			ITEM_NUM = SEASON_CP_ITEM_NUM,
			FIRST_CHARGE_FLAG = SEASON_CP_FIRST_CHARGE_FLAG,
			PROB = SEASON_CP_PROB,
			FREE_ITEM_COUNT = SEASON_CP_FREE_ITEM_COUNT,
			INSURANCE_END_TIME = SEASON_CP_INSURANCE_END_TIME,
			MERCHANT_END_TIME = SEASON_CP_MERCHANT_END_TIME,
			REPAIR_END_TIME = SEASON_CP_REPAIR_END_TIME,
		};
	}

}
