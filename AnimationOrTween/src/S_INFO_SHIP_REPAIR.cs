using UnityEngine;

public class S_INFO_SHIP_REPAIR
{
    protected S_INFO_UID m_rUID = new S_INFO_UID(0);


    protected int m_nCost = 0;
    //回復後の貨物度
    protected ushort m_nAfterRepairCargo = 0; //Cast
    //回復後の乗組員数
    protected byte m_nAfterReparCruse = 0; //Cast


    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_INFO_SHIP_REPAIR()
    {
    }

    /// <summary>
    /// ユニークID
    /// </summary>
    public S_INFO_UID UID { get { return m_rUID; } }

    /// <summary>
    /// 金額
    /// </summary>
    public int COST { get { return m_nCost; } }

    /// <summary>
    /// 修理後の戦利品
    /// </summary>
    public ushort AFTER_REPAIR_CARGO { get { return m_nAfterRepairCargo; } }

    /// <summary>
    /// 修理後の船員数
    /// </summary>
    public byte AFTER_REPAIR_CRUSE { get { return m_nAfterReparCruse; } }

    /// <summary>
    /// 初期化
    /// ユーザテーブルからデータをセットする
    /// </summary>
    /// <param name="rUTRepair"></param>
    /// <param name="nIndex"></param>
    public void Init( S_UT_SHIP_REPAIR rUTRepair, int nIndex )
    {
        // An index past the end leaves every field at its default, a UID of 0 and a cost of 0. A
        // negative index is not checked here and throws on the array access.
        if( nIndex >= rUTRepair.UID.Length )
        { return; }

        m_rUID = new S_INFO_UID( rUTRepair.UID[ nIndex ] );
        m_nCost = rUTRepair.COST[ nIndex ];
        // The source arrays must be as long as UID; only UID's length is checked.
        m_nAfterRepairCargo = rUTRepair.AFTER_REPAIR_CARGO[ nIndex ];
        m_nAfterReparCruse = rUTRepair.AFTER_REPAIR_CRUSE[ nIndex ];
    }
}
