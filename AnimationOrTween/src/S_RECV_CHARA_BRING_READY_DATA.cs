using UnityEngine;
using System;
using System.Security.Cryptography;

/// <summary>
/// 酒場経営　膨大なデータが返ってくるのをごまかす
/// バブル売り上げがあるため、シルバーの減算が発生する。そのためシルバー情報を返している。
/// </summary>
public class S_RECV_CHARA_BRING_READY_DATA : JSONPack
{
    /// <summary>
    /// Silver is returned because night bubble sales can reduce it.
    /// </summary>
    public int SILVER;                //\ 獲得した赤字銀
    /// <summary>
    /// The CARD_ arrays are parallel, index by index, with CARD_UID.
    /// </summary>
    public UInt64[] CARD_UID;          //\0 オリジン
    public int[] CARD_ID;              //\0 オリジン
    public byte[] CARD_LV;             //\ 現レベル　（個別加算レベル）
    public byte[] CARD_BREAK_COUNT;    //\  限界突破回数 (unused)
    public byte[] CARD_DEEDS;          //\ 功勲　（成果　個別加算レベル)
    public ushort[] CARD_EXP;            //\     現在の経験値
    public ushort[] CARD_SKILL;          //\     現在のスキルパワー
    public byte[] CARD_SKILL_LV;       //\     現在のスキルレベル（マスタレベル含む）
    public byte[] CARD_FLAG;           //\ 状態(起用、不用。施設（酒場、酒場経営_部長）) 1 使われている船員,2 不使用,3 酒場,4 酒場カウンター前,5 酒場テーブル前,6 事務所)
    public byte[] CARD_BONUS;          //\ 追加効果（値は、武道大会も含んだ獲得ボーナス）
    public byte[] CARD_BRING_COST;     //\ 起用コスト（マスタ＋付帯効果）
    public int[] CARD_AWAKE_COST;      //   awake cost
    public ushort[] CARD_FIRE_NP;        //\ 解雇金（将来のために・・・ローカルは0)
    public byte[] CARD_LOCK_FLAG;      //\ ロックフラグ
    public byte[] CARD_SKILL_POINT;    //\ スキルポイント値 （グラフ表示は、ポイントでなくレベルで行う)
    public byte[] CARD_PRESET_FLAG;    //\ プリセット時に使う船員を判別するビットフラグ（PRESET01フラグ）
    public int[] CARD_TMSTAMP;         //\  船員起用時間
    /// <summary>
    /// A percentage, for example 25 means a quarter.
    /// </summary>
    public byte CP_RATIO;              //\ how much bubble or cooler taken at night, percentage number
    /// <summary>
    /// SKILL_CARD_ID and SKILL_CARD_NUM are parallel: the count at index i belongs to the ID at
    /// index i.
    /// </summary>
    public int[] SKILL_CARD_ID;        //\ 作成可能な酒場スキル一覧 0オリジン  　
    public ushort[] SKILL_CARD_NUM;      //\ 酒場スキルをもっている枚数
    /// <summary>
    /// ITEM_ID and ITEM_NUM are parallel and are passed together by GET_ITEM.
    /// </summary>
    public UInt16[] ITEM_ID;             //\ bubble use info
    public UInt16[] ITEM_NUM;

    public S_RECV_CHARA_BRING_READY_DATA() : base()
    {
    }
    
    /// <summary>
    /// 元の構造体に直す
    /// </summary>
    /// <returns></returns>
    public S_UT_CARD GET_CARD()
    {
        S_UT_CARD newData = new S_UT_CARD();
        newData.UID = CARD_UID;
        newData.ID = CARD_ID;
        newData.LV = CARD_LV;
        newData.BREAK_COUNT = CARD_BREAK_COUNT;
        newData.DEEDS = CARD_DEEDS;
        newData.EXP = CARD_EXP;
        newData.SKILL = CARD_SKILL;
        newData.SKILL_LV = CARD_SKILL_LV;
        newData.FLAG = CARD_FLAG;
        newData.BONUS = CARD_BONUS;
        newData.BRING_COST = CARD_BRING_COST;
        newData.AWAKE_COST = CARD_AWAKE_COST;
        newData.FIRE_NP = CARD_FIRE_NP;
        newData.LOCK_FLAG = CARD_LOCK_FLAG;
        newData.SKILL_POINT = CARD_SKILL_POINT;
        newData.PRESET_FLAG = CARD_PRESET_FLAG;
        newData.TMSTAMP = CARD_TMSTAMP;
        return newData;
    }

    public S_UT_ITEM GET_ITEM()
    {
        // Both arrays are shared with the returned struct, not copied.
        return new S_UT_ITEM() { ID = ITEM_ID, NUM = ITEM_NUM };
    }

}
