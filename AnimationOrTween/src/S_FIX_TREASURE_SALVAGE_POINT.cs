/*
 * Reads a salvage point row of ID, grade and eight point kinds, and keeps rows for lookup by ID.
 * Each value comes from the next column in order and is exposed through its own read-only
 * property.
 */
using UnityEngine;

#region S_FIX
public class S_FIX_TREASURE_SALVAGE_POINT : S_FIX_BASE
{
    private const byte RANK_NUM = 7; // 生成確率表の数


    // 等級
    private byte m_nGrade;
    
    // ポイント種類リスト
    private ushort m_nPointKind1;
    private ushort m_nPointKind2;
    private ushort m_nPointKind3;
    private ushort m_nPointKind4;
    private ushort m_nPointKind5;
    private ushort m_nPointKind6;
    private ushort m_nPointKind7;
    private ushort m_nPointKind8;
    

    public S_FIX_TREASURE_SALVAGE_POINT(string _line, string _line_local)
    {
        if (_line != null)
        {
            // Split keeps empty fields, so "5,,3" gives three values with an empty middle one;
            // column positions stay aligned as long as no field contains a comma.
            string[] values = _line.Split(',');

            int cnt = 0;

            // Layout: 0 ID, 1 grade, 2 to 9 point kinds 1 to 8.
            m_nID = ParseINT(values, cnt++);

            // The grade is a byte, so 0 to 255.
            m_nGrade = ParseBYTE(values, cnt++);
            
            // Point kinds are ushort, 0 to 65535; kind 1 is column 2 and kind 8 is column 9.
            m_nPointKind1 = ParseUSHORT(values, cnt++);
            m_nPointKind2 = ParseUSHORT(values, cnt++);
            m_nPointKind3 = ParseUSHORT(values, cnt++);
            m_nPointKind4 = ParseUSHORT(values, cnt++);
            m_nPointKind5 = ParseUSHORT(values, cnt++);
            m_nPointKind6 = ParseUSHORT(values, cnt++);
            m_nPointKind7 = ParseUSHORT(values, cnt++);
            m_nPointKind8 = ParseUSHORT(values, cnt++);
        }
    }

    public byte GRADE { get { return m_nGrade; } }
    public ushort POINT_KIND_1 { get { return m_nPointKind1; } }
    public ushort POINT_KIND_2 { get { return m_nPointKind2; } }
    public ushort POINT_KIND_3 { get { return m_nPointKind3; } }
    public ushort POINT_KIND_4 { get { return m_nPointKind4; } }
    public ushort POINT_KIND_5 { get { return m_nPointKind5; } }
    public ushort POINT_KIND_6 { get { return m_nPointKind6; } }
    public ushort POINT_KIND_7 { get { return m_nPointKind7; } }
    public ushort POINT_KIND_8 { get { return m_nPointKind8; } }
}
#endregion

#region S_FIX_ARRAY
public class S_FIX_ARRAY_TREASURE_SALVAGE_POINT : S_FIX_ARRAY_BASE
{
    public S_FIX_TREASURE_SALVAGE_POINT FindByID(int _id)
    {
        // Unknown IDs and entries of another type both give null.
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_TREASURE_SALVAGE_POINT;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TREASURE_SALVAGE_POINT(_line, _line_local);
    }
}
#endregion
