// [ Description ] 海図情報切り替え データ
public class S_RECV_CHART_CHANGE_DATA : JSONPack
{
    /// <summary>
    /// Stays null until assigned, and GET_SEAMAP passes that null on unchanged.
    /// </summary>
    public byte[] SEAMAP_SLOT = null;

    public S_RECV_CHART_CHANGE_DATA() { }

    public S_UT_SEAMAP GET_SEAMAP()
    {
        // Every call builds a new map object, but SLOT points at this same array.
        S_UT_SEAMAP vo = new S_UT_SEAMAP(); vo.SLOT = SEAMAP_SLOT; return vo;
    }
}
