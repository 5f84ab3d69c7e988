/*
 * Holds the escape response as flat public fields with a LOG_ prefix, and GET_LOG regroups them
 * into an S_UT_LOG by copying each field to the member of the same name without the prefix. No
 * field is checked or converted on the way, so a field that was never set reaches the result as
 * its default: null for the string and the arrays, zero for the bytes.
 */
using UnityEngine;
using LitJson;
using Ionic.Zlib;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

//--------------------------------------------
//  逃走処理
//--------------------------------------------
public class S_RECV_BATTLE_ESCAPE_DATA : JSONPack
{
	public string           LOG_HEADER_DATE;    // ログ生成日時
	public byte             LOG_KIND;           // ログ移動種別
	public byte             LOG_NUM;            // ログ情報数
	public byte             LOG_TREASURE_BOX_DEFAULT_NUM;   // 宝箱表示数
	public byte[] 			LOG_SEAMAP_START_ID;// 有効海域ID(開始位置)
	public byte[] 			LOG_SEAMAP_END_ID;  // 有効海域ID(終了位置)
	public ushort[] 		LOG_BEGIN_X;       	// 開始位置 X
	public ushort[] 		LOG_BEGIN_Y;       	// 開始位置 Y
	public ushort[] 		LOG_END_X;       	// 終了位置 X
	public ushort[] 		LOG_END_Y;       	// 終了位置 Y
	public byte[] 			LOG_REPORT_KIND;    // レポート種別
	public ushort[] 		LOG_REPORT_ID;		// ID
	public ushort[] 		LOG_REPORT_NUM;		// レポート種別が素材だった場合、所得数
	public byte[] 			LOG_REPORT_BATTLE;	// 戦闘有無
	public byte[] 			LOG_REPORT_READ;	// 既読フラグ
	public byte[] 			LOG_REPORT_DAY;		// レポート日付(第X日目)
	public byte[] 			LOG_REPORT_FOOD;	// レポート消費食料
	public ushort[] 		LOG_SKILL_ID;		// スキルID
	public byte[] 			LOG_SKILL_ORDER;	// スキル使用順

	/// <summary>
	/// Each call builds a new S_UT_LOG from the field values at that moment, so it should run after
	/// the fields are filled. GET_LOG in S_RECV_BATTLE_MANUAL_END_DATA maps the same nineteen
	/// fields in the same way, so a change to one mapping needs the same change in the other.
	/// </summary>
	public S_UT_LOG GET_LOG() { return new S_UT_LOG { HEADER_DATE = LOG_HEADER_DATE, KIND = LOG_KIND, NUM = LOG_NUM, TREASURE_BOX_DEFAULT_NUM = LOG_TREASURE_BOX_DEFAULT_NUM, SEAMAP_START_ID = LOG_SEAMAP_START_ID, SEAMAP_END_ID = LOG_SEAMAP_END_ID, BEGIN_X = LOG_BEGIN_X, BEGIN_Y = LOG_BEGIN_Y, END_X = LOG_END_X, END_Y = LOG_END_Y, REPORT_KIND = LOG_REPORT_KIND, REPORT_ID = LOG_REPORT_ID, REPORT_NUM = LOG_REPORT_NUM, REPORT_BATTLE = LOG_REPORT_BATTLE, REPORT_READ = LOG_REPORT_READ, REPORT_DAY = LOG_REPORT_DAY, REPORT_FOOD = LOG_REPORT_FOOD, SKILL_ID = LOG_SKILL_ID, SKILL_ORDER = LOG_SKILL_ORDER }; }
}
