/*
 * Keeps one target S_FIX_CARD and copies the material array's entries into a list of its own,
 * whose reference AR_FIX_MAT hands out directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVPPBring
{
    private S_FIX_CARD m_rFixTgt;
    private List<S_FIX_CARD> m_arFixMat;

    public GVPPBring(S_FIX_CARD nTargetID, S_FIX_CARD[] arMaterialID)
    {
        m_arFixMat = new List<S_FIX_CARD>(); m_rFixTgt = nTargetID;
        for (int i = 0; i < arMaterialID.Length; ++i) { m_arFixMat.Add(arMaterialID[i]); }
    }
    public S_FIX_CARD FIX_TGT { get { return m_rFixTgt; } }
    public List<S_FIX_CARD> AR_FIX_MAT { get { return m_arFixMat; } }
}
