/*
 * Holds quest and crew card data as arrays indexed from zero, and turns each group into its own
 * struct. GET_QUEST builds a new S_UT_QUEST from the six QUEST_ arrays. GET_CARD builds a new
 * S_UT_CARD from the seventeen CARD_ arrays, matching each field by its name without the prefix.
 * Neither method checks for null or for equal array lengths, so a missing array is passed on as
 * null in the result.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Security;

/// <summary>
/// チュートリアル
/// 起用はチュートリアル用返答があるので、こちらで受け取る。
/// </summary>
public class S_RECV_CHARA_BRING_TUTORIAL_DATA : JSONPack
{
	/// <summary>
	/// GET_QUEST reads only this quest group, and GET_CARD reads only the card group below.
	/// </summary>
	public int[] QUEST_ID;	    
	public byte[] QUEST_PROC;	    
	public byte[] QUEST_RESULT;	    
	public ushort[] QUEST_PARAM;	    
	public int[] QUEST_CLEAR_ID;	    
	/// <summary>
	/// Kept as strings; no date parsing happens in this class.
	/// </summary>
	public string[] QUEST_ACCEPT_DATE;	    
	public UInt64[]   CARD_UID;                   //\0 オリジン
	public int[]      CARD_ID;                    //\0 オリジン
	public byte[]     CARD_LV;                    //\ 現レベル　（個別加算レベル）
	public byte[]     CARD_BREAK_COUNT;           //\  限界突破回数 (unused)
	public byte[]     CARD_DEEDS;                 //\ 功勲　（成果　個別加算レベル)
	public ushort[]   CARD_EXP;                   //\     現在の経験値
	public ushort[]   CARD_SKILL;                 //\     現在のスキルパワー
	public byte[]     CARD_SKILL_LV;              //\     現在のスキルレベル（マスタレベル含む）
	/// <summary>
	/// GET_CARD passes this to the FLAG field as is; the listed number codes are not checked here.
	/// </summary>
	public byte[]     CARD_FLAG;                  //\ 状態(起用、不用。施設（酒場、酒場経営_部長）) 1 使われている船員,2 不使用,3 酒場,4 酒場カウンター前,5 酒場テーブル前,6 事務所)
	public byte[]     CARD_BONUS;                 //\ 追加効果（値は、武道大会も含んだ獲得ボーナス）
	public byte[]     CARD_BRING_COST;  	       //\ 起用コスト（マスタ＋付帯効果）
	public int[]      CARD_AWAKE_COST;            //   awake cost
	public ushort[]   CARD_FIRE_NP;               //\ 解雇金（将来のために・・・ローカルは0)
	public byte[]     CARD_LOCK_FLAG;             //\ ロックフラグ
	public byte[]     CARD_SKILL_POINT;           //\ スキルポイント値 （グラフ表示は、ポイントでなくレベルで行う)
	public byte[]     CARD_PRESET_FLAG;           //\ プリセット時に使う船員を判別するビットフラグ（PRESET01フラグ）
	public int[]      CARD_TMSTAMP;               //\  船員起用時間

    /// <summary>
    /// Sets no fields, so every array stays null until it is assigned after construction.
    /// </summary>
    public S_RECV_CHARA_BRING_TUTORIAL_DATA() : base()
    {
    }
    /// <summary>
    /// 元の構造体に直す クエスト報告のみ対応
    /// </summary>
    /// <returns></returns>
    public S_UT_QUEST GET_QUEST()
    {
        // Builds a new struct on each call, so calling twice gives two distinct S_UT_QUEST
        // objects.
        S_UT_QUEST newData = new S_UT_QUEST();
        newData.ID = QUEST_ID;
        newData.PROC = QUEST_PROC;
        newData.RESULT = QUEST_RESULT;
        newData.PARAM = QUEST_PARAM;
        newData.CLEAR_ID = QUEST_CLEAR_ID;
        newData.ACCEPT_DATE = QUEST_ACCEPT_DATE;
        return newData;
    }
	        
    /// <summary>
    /// 元の構造体に直す
    /// </summary>
    /// <returns></returns>
    public S_UT_CARD GET_CARD()
    {
        // Assigns every one of the seventeen CARD_ fields, including those marked unused.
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
