// [ Description ] 港出撃時の応答電文
public class S_RECV_DEPT_EXEC_PORT_DATA : JSONPack
{
    /// <summary>
    /// The fleet fields match the explore reply's field for field, and GET_FLEET copies all 14 of
    /// them.
    /// </summary>
    public int FLEET_POINT_ID;
    public byte FLEET_SEAMAP_ID;
    public ushort FLEET_STAY_X;
    public ushort FLEET_STAY_Y;
    public byte FLEET_FORMATION;
    public byte FLEET_ACTIVE;
    /// <summary>
    /// Ship and captain UID arrays; null is kept as null by GET_FLEET.
    /// </summary>
    public ulong[] FLEET_SHIP_UID = null;
    public ulong[] FLEET_CAP_UID_AP = null;
    public ulong[] FLEET_CAP_UID_CP = null;
    public ulong[] FLEET_CAP_UID_BP = null;
    public byte FLEET_MORAL;
    public int FLEET_LAST_PONT_ID;
    public byte FLEET_SNEAK_FLAG;
    public int[] FLEET_OFFICER_COLLECTION_ID = null;

    public string LOG_HEADER_DATE = null;
    public byte LOG_KIND;
    public byte LOG_NUM;
    public byte LOG_TREASURE_BOX_DEFAULT_NUM;
    /// <summary>
    /// GET_LOG copies these log arrays by reference, with no check that their lengths agree.
    /// </summary>
    public byte[] LOG_SEAMAP_START_ID = null;
    public byte[] LOG_SEAMAP_END_ID = null;
    public ushort[] LOG_BEGIN_X = null;
    public ushort[] LOG_BEGIN_Y = null;
    public ushort[] LOG_END_X = null;
    public ushort[] LOG_END_Y = null;
    public byte[] LOG_REPORT_KIND = null;
    public ushort[] LOG_REPORT_ID = null;
    public ushort[] LOG_REPORT_NUM = null;
    public byte[] LOG_REPORT_BATTLE = null;
    public byte[] LOG_REPORT_READ = null;
    public byte[] LOG_REPORT_DAY = null;
    public byte[] LOG_REPORT_FOOD = null;
    public ushort[] LOG_SKILL_ID = null;
    public byte[] LOG_SKILL_ORDER = null;

    /// <summary>
    /// These values are copied by value into the object returned by GET_SYNC_WATER.
    /// </summary>
    public ushort SYNC_WATER_NOW;
    public ushort SYNC_WATER_MAX;
    public int SYNC_WATER_TO_RECOVER;

    public S_RECV_DEPT_EXEC_PORT_DATA() { }

    /// <summary>
    /// Each call returns a new fleet object, but its array fields point at this message's arrays,
    /// so a caller that changes vo.SHIP_UID also changes FLEET_SHIP_UID.
    /// </summary>
    public S_UT_FLEET GET_FLEET()
    {
        S_UT_FLEET vo = new S_UT_FLEET();
        vo.POINT_ID = FLEET_POINT_ID;
        vo.SEAMAP_ID = FLEET_SEAMAP_ID;
        vo.STAY_X = FLEET_STAY_X;
        vo.STAY_Y = FLEET_STAY_Y;
        vo.FORMATION = FLEET_FORMATION;
        vo.ACTIVE = FLEET_ACTIVE;
        vo.SHIP_UID = FLEET_SHIP_UID;
        vo.CAP_UID_AP = FLEET_CAP_UID_AP;
        vo.CAP_UID_CP = FLEET_CAP_UID_CP;
        vo.CAP_UID_BP = FLEET_CAP_UID_BP;
        vo.MORAL = FLEET_MORAL;
        vo.LAST_PONT_ID = FLEET_LAST_PONT_ID;
        vo.SNEAK_FLAG = FLEET_SNEAK_FLAG;
        vo.OFFICER_COLLECTION_ID = FLEET_OFFICER_COLLECTION_ID;
        return vo;
    }

    /// <summary>
    /// Copies all 19 LOG_ fields one to one; a null array here stays null in the returned log.
    /// </summary>
    public S_UT_LOG GET_LOG()
    {
        S_UT_LOG vo = new S_UT_LOG();
        vo.HEADER_DATE = LOG_HEADER_DATE;
        vo.KIND = LOG_KIND;
        vo.NUM = LOG_NUM;
        vo.TREASURE_BOX_DEFAULT_NUM = LOG_TREASURE_BOX_DEFAULT_NUM;
        vo.SEAMAP_START_ID = LOG_SEAMAP_START_ID;
        vo.SEAMAP_END_ID = LOG_SEAMAP_END_ID;
        vo.BEGIN_X = LOG_BEGIN_X;
        vo.BEGIN_Y = LOG_BEGIN_Y;
        vo.END_X = LOG_END_X;
        vo.END_Y = LOG_END_Y;
        vo.REPORT_KIND = LOG_REPORT_KIND;
        vo.REPORT_ID = LOG_REPORT_ID;
        vo.REPORT_NUM= LOG_REPORT_NUM;
        vo.REPORT_BATTLE = LOG_REPORT_BATTLE;
        vo.REPORT_READ = LOG_REPORT_READ;
        vo.REPORT_DAY = LOG_REPORT_DAY;
        vo.REPORT_FOOD = LOG_REPORT_FOOD;
        vo.SKILL_ID = LOG_SKILL_ID;
        vo.SKILL_ORDER = LOG_SKILL_ORDER;
        return vo;
    }

    /// <summary>
    /// Returns a fresh water object holding NOW, MAX and TO_RECOVER.
    /// </summary>
    public S_UT_SYNC_WATER GET_SYNC_WATER()
    {
        S_UT_SYNC_WATER vo = new S_UT_SYNC_WATER();
        vo.NOW = SYNC_WATER_NOW;
        vo.MAX = SYNC_WATER_MAX;
        vo.TO_RECOVER = SYNC_WATER_TO_RECOVER;
        return vo;
    }
}
