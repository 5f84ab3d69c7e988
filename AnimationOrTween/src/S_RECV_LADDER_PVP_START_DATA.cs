// 래더 PVP 시작
public class S_RECV_LADDER_PVP_START_DATA : JSONPack
{
    /// <summary>
    /// Each PVP_BASIC_INFO_ field is copied one-to-one by GET_PVP_BASIC_INFO into the target field
    /// with the same name minus the prefix, so a field added here must also be added to that
    /// initializer.
    /// </summary>
    public int PVP_BASIC_INFO_PLAYER_RATING;
    public int PVP_BASIC_INFO_TARGET_RATING;
    /// <summary>
    /// The byte fields here, and likewise CHANGE_CNT, BTL_PT and HINT_FLAG, hold only 0 to 255.
    /// </summary>
    public byte PVP_BASIC_INFO_PLAYER_RANK;
    public byte PVP_BASIC_INFO_TARGET_RANK;
    public byte PVP_BASIC_INFO_CHANGE_CNT;
    public int PVP_BASIC_INFO_PLAYER_RANKING;
    public int PVP_BASIC_INFO_TARGET_RANKING;
    public byte PVP_BASIC_INFO_BTL_PT;
    public int PVP_BASIC_INFO_BTL_PT_RECOVER;
    public int PVP_BASIC_INFO_BTL_COUNT;
    public int PVP_BASIC_INFO_BTL_WIN;
    public int PVP_BASIC_INFO_BTL_LOSE;
    public int PVP_BASIC_INFO_BTL_DRAW;
    public byte PVP_BASIC_INFO_HINT_FLAG;
    public int PVP_BASIC_INFO_CHANGE_DAILY_LIMIT;

    /// <summary>
    /// Builds a new S_UT_PVP_BASIC_INFO on every call from all fifteen fields, with no checks or
    /// conversion, so a field never set passes through as 0.
    /// </summary>
    public S_UT_PVP_BASIC_INFO GET_PVP_BASIC_INFO()
    {

        return new S_UT_PVP_BASIC_INFO
        {
            PLAYER_RATING = PVP_BASIC_INFO_PLAYER_RATING,
            TARGET_RATING = PVP_BASIC_INFO_TARGET_RATING,
            PLAYER_RANK = PVP_BASIC_INFO_PLAYER_RANK,
            TARGET_RANK = PVP_BASIC_INFO_TARGET_RANK,
            CHANGE_CNT = PVP_BASIC_INFO_CHANGE_CNT,
            PLAYER_RANKING = PVP_BASIC_INFO_PLAYER_RANKING,
            TARGET_RANKING = PVP_BASIC_INFO_TARGET_RANKING,
            BTL_PT = PVP_BASIC_INFO_BTL_PT,
            BTL_PT_RECOVER = PVP_BASIC_INFO_BTL_PT_RECOVER,
            BTL_COUNT = PVP_BASIC_INFO_BTL_COUNT,
            BTL_WIN = PVP_BASIC_INFO_BTL_WIN,
            BTL_LOSE = PVP_BASIC_INFO_BTL_LOSE,
            BTL_DRAW = PVP_BASIC_INFO_BTL_DRAW,
            HINT_FLAG = PVP_BASIC_INFO_HINT_FLAG,
            CHANGE_DAILY_LIMIT = PVP_BASIC_INFO_CHANGE_DAILY_LIMIT,
        };

    }

}
