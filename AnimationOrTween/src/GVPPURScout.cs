/// <summary>
/// モデルデータ：ユニーク武将スカウト.
/// </summary>
public class GVPPURScout
{
    //! 武将ID.
    private int m_nUROfficerID = 0;

    //! 素材武将ID.
    private int m_nMaterialID = 0;

    //! アウェイク回数.
    private int m_nAwakeCount = 0;


    public GVPPURScout( int nUROfficerID, int nMaterialID, int nAwakeCount )
    {
        m_nUROfficerID = nUROfficerID;
        m_nMaterialID  = nMaterialID;
        m_nAwakeCount  = nAwakeCount;

        // A zero or negative awake count is only logged as an error. The object is still built,
        // and all three values are stored exactly as given.
        if ( nAwakeCount <= 0 )
        {
            UnityEngine.Debug.LogError( "AwakeCount_Error." );
        }
    }


    /// <summary> ユニーク武将ID. </summary>
    public int UR_OFFICER_ID { get { return m_nUROfficerID; } }

    /// <summary> 素材武将ID. </summary>
    public int MATERIAL_ID { get { return m_nMaterialID; } }

    /// <summary> アウェイク回数 </summary>
    public int AWAKE_COUNT { get { return m_nAwakeCount; } }
}
