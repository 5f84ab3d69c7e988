/*
 * Bundles a list of skill-emit parameters into one value. The list reference is kept as given, so
 * later changes by the caller show through PARAM_LIST.
 */
using System.Collections.Generic;

/// <summary>
/// 技の発動のマルチパラメータ.
/// </summary>
public class GVPPSkillEmitMulti
{
    //! 技発動パラメータリスト.
    private List<GVPPSkillEmit> m_arParamList;


    public GVPPSkillEmitMulti( List<GVPPSkillEmit> arParamList )
    {
        m_arParamList = arParamList;
    }


    /// <summary> 技発動パラメータリスト. </summary>
    public List<GVPPSkillEmit> PARAM_LIST { get { return m_arParamList; } }
}
