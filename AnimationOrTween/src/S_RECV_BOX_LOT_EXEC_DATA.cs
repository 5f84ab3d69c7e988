/// <summary>
/// Holds one box-lot execution reply as flat public fields. GET_BOX_LOT_RESULT and GET_BOX_LOT_LIST
/// each build a new grouped object from the fields with their prefix every time they are called.
/// TYPE and the point, present, material, silver and lapis counts belong to neither group and are
/// read straight from the fields.
/// </summary>
public class S_RECV_BOX_LOT_EXEC_DATA : JSONPack
{
    public S_RECV_BOX_LOT_EXEC_DATA()
    {
    }

    public S_UT_BOX_LOT_RESULT GET_BOX_LOT_RESULT()
    {
        return new S_UT_BOX_LOT_RESULT { 
            BoxItemID = this.BOX_LOT_RESULT_BoxItemID
         };
    }

    public S_UT_BOX_LOT_LIST GET_BOX_LOT_LIST()
    {
        return new S_UT_BOX_LOT_LIST { 
            BOX_NO = this.BOX_LOT_LIST_BOX_NO, 
            IN_BOX_NO = this.BOX_LOT_LIST_IN_BOX_NO, 
            COUNT = this.BOX_LOT_LIST_COUNT
        };
    }

    public ushort TYPE;

    public int[] BOX_LOT_RESULT_BoxItemID;

    public ushort BOX_LOT_LIST_BOX_NO;

    public byte[] BOX_LOT_LIST_IN_BOX_NO;

    public byte[] BOX_LOT_LIST_COUNT;

    public ushort BOX_LOT_POINT;

    public int BOX_TOTAL_LOT_POINT;

    public int PRESENT_NUM;

    public int MATERIAL;

    public int LOT_POINT;

    public int SILVER;

    public ushort LAPIS;
}
