using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Security;

/// <summary>
/// Result of a hire. The scalars describe the outcome, and the CARD_ arrays carry updated card data
/// in parallel with CARD_UID.
/// </summary>
public class S_RECV_CHARA_BRING_DATA : JSONPack
{
    public UInt64         UID;                    //船員UID

    public byte           NUM;                    //対象船員数
    /// <summary>
    /// NUM gives the count of target crew that goes with this UID list.
    /// </summary>
    public UInt64[]            UIDS;                   //以上起用船員UID配列数（フラグが落ちている船員に対して個別に飲ませるため )


    public ushort      BEFORE_LV;              //起用前レベル
    public ushort      AFTER_LV;               //起用後レベル
    public ushort      BEFORE_EXP;             //起用前経験値
    public ushort      AFTER_EXP;              //起用後経験値
    public byte        SKILL_LV;               //スキルレベル
    public int         SILVER;                 //瞬間手持銀河
    /// <summary>
    /// 0 means failure and 1 means success. Higher codes are the result grades listed in the
    /// comment.
    /// </summary>
    public byte        SUCCESS;                //0:失敗　1:成功　2:爆発（0:失敗　1:成功　2:クリティカル 3:大成功 4:暴走！大成功 5:超越!大成功)
    public byte        SKILL_BEFORE_LV;        // スキル起用前レベル
    public UInt64[]        CARD_UID;          //\0 オリジン
    public int[]       CARD_ID;                   //\0 オリジン
	public byte[]    CARD_LV;             //\ 現レベル　（個別加算レベル）
    public byte[]    CARD_BREAK_COUNT;    //\  限界突破回数 (unused)
    public byte[]    CARD_DEEDS;          //\ 功勲　（成果　個別加算レベル)
	public ushort[] CARD_EXP;            //\     現在の経験値
    public ushort[]  CARD_SKILL;          //\     現在のスキルパワー
    public byte[]    CARD_SKILL_LV;       //\     現在のスキルレベル（マスタレベル含む）
    public byte[]    CARD_FLAG;           //\ 状態(起用、不用。施設（酒場、酒場経営_部長）) 1 使われている船員,2 不使用,3 酒場,4 酒場カウンター前,5 酒場テーブル前,6 事務所)
    public byte[]    CARD_BONUS;          //\ 追加効果（値は、武道大会も含んだ獲得ボーナス）
    public byte[]    CARD_BRING_COST;     //\ 起用コスト（マスタ＋付帯効果）
    public int[]     CARD_AWAKE_COST;     //   awake cost
	public ushort[]  CARD_FIRE_NP;        //\ 解雇金（将来のために・・・ローカルは0)
    public byte[]    CARD_LOCK_FLAG;      //\ ロックフラグ
    public byte[]    CARD_SKILL_POINT;    //\ スキルポイント値 （グラフ表示は、ポイントでなくレベルで行う)
    public byte[]    CARD_PRESET_FLAG;    //\ プリセット時に使う船員を判別するビットフラグ（PRESET01フラグ）
	public int[]     CARD_TMSTAMP;         //\  船員起用時間
    public int[]     SKILL_CARD_ID;        //\ 作成可能な酒場スキル一覧 0オリジン   // new skills
    public ushort[]  SKILL_CARD_NUM;       //\ 酒場スキルをもっている枚数
    public int       NOTICE_BUNDLE_REWARD_NUM;// number of new exp books
    /// <summary>
    /// 0 means incomplete, 1 means complete, and 2 means the reward has already been taken.
    /// </summary>
    public int       BEGINNER_CHALLENGE_NINA_FLAG;// challenge monthly completed or not, 0 - incomplete 1-complete 2-rewarded already
    public int       LOT_POINT;

    /// <summary>
    /// Before-values kept separately for the premium path.
    /// </summary>
    public ushort     PREMIUM_BEFORE_LV;											  //起用前レベル
    public ushort     PREMIUM_BEFORE_EXP;											  //起用前経験値

    public S_RECV_CHARA_BRING_DATA() : base()
    {
    }

    /// <summary>
    /// 元の構造体に直す スキルカード生成のみ対応
    /// </summary>
    /// <returns></returns>
    public S_UT_CARD GET_CARD()
    {
        // The CARD_ arrays are shared with the returned struct, not copied.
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
}
