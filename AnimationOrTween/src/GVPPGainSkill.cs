/*
 * Pairs a name string with a skill string. Both start empty and are then overwritten by the
 * constructor arguments.
 */
using UnityEngine;


public class GVPPGainSkill
{
    private string m_strName = string.Empty;
    private string m_strSkill = string.Empty;

    public GVPPGainSkill(string strName, string strSkill)
    {
        m_strName = strName;
        m_strSkill = strSkill;
    }

    public string NAME { get { return m_strName; } }
    public string SKILL { get { return m_strSkill; } }
}
