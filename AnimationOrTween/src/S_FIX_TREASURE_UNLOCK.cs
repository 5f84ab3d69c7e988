/*
 * Reads a treasure unlock row of ID, durability and seven pry probabilities, plus a treasure box
 * name from the optional localized row. Values come from fixed columns, and each probability is
 * exposed through its own property.
 */
using UnityEngine;

#region S_FIX
public class S_FIX_TREASURE_UNLOCK : S_FIX_BASE
{
    /// <summary>
    /// Sizes the buffer and sets the number of probability columns; the seven fields are filled by
    /// position, so it must stay 7.
    /// </summary>
    private const byte RANK_NUM = 7; // 挑戦回数の数

    protected byte m_nDurability;		// 耐久度
    protected ushort m_nPryProb1;		// スキル習得済み時:１つの宝箱確保確率
    protected ushort m_nPryProb2;		// スキル習得済み時:２つの宝箱確保確率
    protected ushort m_nPryProb3;		// スキル習得済み時:３つの宝箱確保確率
    protected ushort m_nPryProb4;		// スキル習得済み時:４つの宝箱確保確率
    protected ushort m_nPryProb5;		// スキル習得済み時:５つの宝箱確保確率
    protected ushort m_nPryProb6;		// スキル習得済み時:６つの宝箱確保確率
    protected ushort m_nPryProb7;		// スキル習得済み時:７つの宝箱確保確率

    protected string m_strTreasureBoxName = string.Empty;	// 宝箱名

    public S_FIX_TREASURE_UNLOCK(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] values = _line.Split(','); // コンマ区切りで分割

            int cnt = 0;

            // ID
            m_nID = ParseINT(values, cnt);
            ++cnt;
            // Durability
            m_nDurability = ParseBYTE(values, cnt);
            ++cnt;
            // PryProb1～PryProb7
            ushort[] params_PryProb = new ushort[RANK_NUM];
            // Columns are addressed as 2 + i rather than through cnt, which holds 2 at this point;
            // probability 1 is column 2 and probability 7 is column 8.
            for (int i = 0; i < RANK_NUM; i++)
            {
                params_PryProb[i] = ParseUSHORT(values, 2 + i);
            }

            // Moves cnt to 9, past the last probability column.
            cnt += RANK_NUM;

            int cnt_param = 0;
            m_nPryProb1 = params_PryProb[cnt_param++];
            m_nPryProb2 = params_PryProb[cnt_param++];
            m_nPryProb3 = params_PryProb[cnt_param++];
            m_nPryProb4 = params_PryProb[cnt_param++];
            m_nPryProb5 = params_PryProb[cnt_param++];
            m_nPryProb6 = params_PryProb[cnt_param++];
            m_nPryProb7 = params_PryProb[cnt_param++];
        }

        if (_line_local != null && _line_local != string.Empty)
        {
            string[] values = _line_local.Split(','); // コンマ区切りで分割
            // Column 0 of the localized row must parse as an integer and is checked against the
            // ID; column 1, up to the next comma, is the box name.
            CheckLocalizeIndex(m_nID, int.Parse(values[0]));
            m_strTreasureBoxName = values[1];
        }
    }

    public byte DURABILITY { get { return m_nDurability; } }
    public ushort PRY_PROB1 { get { return m_nPryProb1; } }
    public ushort PRY_PROB2 { get { return m_nPryProb2; } }
    public ushort PRY_PROB3 { get { return m_nPryProb3; } }
    public ushort PRY_PROB4 { get { return m_nPryProb4; } }
    public ushort PRY_PROB5 { get { return m_nPryProb5; } }
    public ushort PRY_PROB6 { get { return m_nPryProb6; } }
    public ushort PRY_PROB7 { get { return m_nPryProb7; } }

    public string NAME { get { return m_strTreasureBoxName; } }
}
#endregion
