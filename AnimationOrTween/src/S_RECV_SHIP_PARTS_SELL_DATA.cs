/// <summary>
/// Holds a ship-part sell result as per-table arrays plus one player value, and regroups them.
/// GET_SHIP_PARTS and GET_BLUEPRINT each build a fresh S_UT_ object whose array fields point at
/// these same arrays, so element edits made through either object show in both, and null arrays
/// come out null. No method carries NP, so callers read it from the pack directly.
/// </summary>
public class S_RECV_SHIP_PARTS_SELL_DATA : JSONPack
{
  //	SHIP_PARTS	テーブル
  public ulong[]	SHIP_PARTS_UID;		//	船パーツUID
  public ushort[]	SHIP_PARTS_ID;		//	船パーツID
  public byte[]		SHIP_PARTS_STATE;	//	転用可能／慣性状態
  public byte[]		SHIP_PARTS_LOCK;	//	パーツのロックフラグ
  public int[]		SHIP_PARTS_UPGRADE_BONUS;	//	パーツ強化値保持変数
  public int[]		SHIP_PARTS_UPGRADE_COUNT;	//	パーツ強化回数
  
  //	PLAYER	テーブル
  public int		NP;					//	プレイヤー品格
  
  //	BLUEPRINT	テーブル
  public ulong[]	BLUEPRINT_UID;		//	ブループリントUID
  public ushort[]	BLUEPRINT_ID;		//	ブループリントID
  public byte[]		BLUEPRINT_LOCKFLAG;	//	ロックフラグ
  
  public S_UT_SHIP_PARTS GET_SHIP_PARTS()
  {
    S_UT_SHIP_PARTS SHIP_PARTS = new S_UT_SHIP_PARTS();
    SHIP_PARTS.UID = this.SHIP_PARTS_UID;
    SHIP_PARTS.ID = this.SHIP_PARTS_ID;
    SHIP_PARTS.STATE = this.SHIP_PARTS_STATE;
    SHIP_PARTS.LOCK = this.SHIP_PARTS_LOCK;
    SHIP_PARTS.UPGRADE_BONUS = this.SHIP_PARTS_UPGRADE_BONUS;
    SHIP_PARTS.UPGRADE_COUNT = this.SHIP_PARTS_UPGRADE_COUNT;
    return SHIP_PARTS;
  }
  public S_UT_BLUEPRINT GET_BLUEPRINT()
  {
    S_UT_BLUEPRINT BLUEPRINT = new S_UT_BLUEPRINT();
    BLUEPRINT.UID = this.BLUEPRINT_UID;
    BLUEPRINT.ID = this.BLUEPRINT_ID;
    BLUEPRINT.LOCKFLAG = this.BLUEPRINT_LOCKFLAG;
    return BLUEPRINT;
  }
}
