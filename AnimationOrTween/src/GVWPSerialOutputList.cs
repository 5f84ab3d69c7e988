/*
 * Wraps one S_UT_SERIAL_OUTPUT for a window, either taken as given or filled from a received
 * S_RECV_SERIAL_READY_DATA.
 */
using UnityEngine;


/// <summary>
/// プレゼント受け渡しリストウィンドウ
/// </summary>
public class GVWPSerialOutputList {

    private S_UT_SERIAL_OUTPUT rSerialOutputList = new S_UT_SERIAL_OUTPUT();
    
    public GVWPSerialOutputList( S_UT_SERIAL_OUTPUT _stSerialOutputList )
    {
        // The caller's object replaces the one created by the field initialiser, which is then
        // discarded.
        rSerialOutputList = _stSerialOutputList;
    }

    /// <summary>
    /// ネットワーク通信によって受け取ったプレゼント受け渡しリスト
    /// </summary>
    public GVWPSerialOutputList(S_RECV_SERIAL_READY_DATA s_RECV_SERIAL_READY_DATA)
    {
        // The five SERIAL_OUTPUT_ fields of the received data are copied into the object created
        // by the field initialiser; any other members keep that object's defaults.
        rSerialOutputList.SUBJECT_ID      = s_RECV_SERIAL_READY_DATA.SERIAL_OUTPUT_SUBJECT_ID;
        rSerialOutputList.SERIAL_CODE     = s_RECV_SERIAL_READY_DATA.SERIAL_OUTPUT_SERIAL_CODE;
        rSerialOutputList.RECEIPT         = s_RECV_SERIAL_READY_DATA.SERIAL_OUTPUT_RECEIPT;
        rSerialOutputList.ARCHIVE         = s_RECV_SERIAL_READY_DATA.SERIAL_OUTPUT_ARCHIVE;
        rSerialOutputList.TARGET          = s_RECV_SERIAL_READY_DATA.SERIAL_OUTPUT_TARGET;
    }

    public S_UT_SERIAL_OUTPUT SERIAL_OUTPUT_LIST
    {
        get { return rSerialOutputList; }
    }
}
