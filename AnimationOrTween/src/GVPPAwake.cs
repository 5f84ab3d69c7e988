/*
 * Stores a material ID and an awake count. A count of zero or less is logged as an error but is
 * still stored and returned.
 */
using UnityEngine;

public class GVPPAwake
{
    private int m_nMaterialID;
    private int m_nAwakeCount;

    public GVPPAwake(int nMaterialID, int nAwakeCount)
    {
        m_nMaterialID = nMaterialID;
        m_nAwakeCount = nAwakeCount;
        if (nAwakeCount <= 0) { UnityEngine.Debug.LogError("AwakeCount_Error."); }
    }

    public int MATERIAL_ID { get { return m_nMaterialID; } }
    public int AWAKE_COUNT { get { return m_nAwakeCount; } }
}
