/*
 * Holds the login response as public fields. The name, token, access-time and regulation values
 * are read directly as fields. Three GET_ methods regroup the PREMIUM_SERVICE_, ACCOUNT_ and
 * LOGIN_BONUS_ fields into new S_UT_ objects, copying each field to the member named without the
 * prefix.
 */
using UnityEngine;
using LitJson;
using Ionic.Zlib;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

//-----------------------------------
// ログイン要求時の戻り
//-----------------------------------
public class S_RECV_LOGIN_DATA : JSONPack
{
    public string   LOGIN_NAME;                         // ログイン名
    public byte[]   BONUS_RECV;                         // ボーナス受け取り可能かどうか。
    public string   SESSION_TOKEN;                      // 認証キー(クライアント・サーバ間通信排他用)
	public string	LASTACCESSDATE;						// 最終アクセス日時(yyyy-mm-dd hh:mm:ss)
	/// <summary>
	/// OFFLINETIME and ONLINETIME are whole seconds in an int, so values up to 2147483647 seconds
	/// fit.
	/// </summary>
	public int		OFFLINETIME;						// 現在の状態でのログアウトしていた時間(秒数) 戦闘中/強制送還中ならば現在から計算した総時間
	public int		ONLINETIME;							// 最終アクセスからの経過時間(秒数)
	public byte		UNDERAGE;							// 未成年の対処
	public string	REGULATION;							// 規制情報
	public int		PLATFORM_MEMBER_GRADE;				// プラットフォーム側から送られる会員ランク (1:FREE会員、2:STANDARD会員、3:PREMIUM会員)
	public byte		DERIVATION;							// 派生ID
	public string	ENCRYPTED_PLAYERID;					// 暗号化されたPlayerID 派生がターミネーターの場合のみ送信される
	public string	INVITE_CODE;						// 招待コード

	public byte[]	PREMIUM_SERVICE_ID;					// プレミアムサービスID
	public byte[]	PREMIUM_SERVICE_COUNT;				// プレミアムサービスの残日数(-1でなし)
	public string[]	PREMIUM_SERVICE_START_TIME;			// プレミアムサービス開始日付
	public string[]	PREMIUM_SERVICE_END_TIME;			// プレミアムサービス終了日付
	public byte[]	PREMIUM_SERVICE_BONUS_RECV;			// プレミアムサービスの今日分の報酬獲得済みかどうか

	public string	ACCOUNT_CREATE_DATE;				// アカウントの作成日。ログイン以外のアクセスには基本的に含まれない

	public int[]	LOGIN_BONUS_ID;						// ログインボーナスID
	public byte[]	LOGIN_BONUS_CNT;					// ログインボーナス取得状態

	/// <summary>
	/// The five PREMIUM_SERVICE_ arrays pass through unchanged into ID, COUNT, START_TIME, END_TIME
	/// and BONUS_RECV; the date strings are not parsed.
	/// </summary>
	public S_UT_PREMIUM_SERVICE GET_PREMIUM_SERVICE(){ return new S_UT_PREMIUM_SERVICE { ID = PREMIUM_SERVICE_ID, COUNT = PREMIUM_SERVICE_COUNT, START_TIME = PREMIUM_SERVICE_START_TIME, END_TIME = PREMIUM_SERVICE_END_TIME, BONUS_RECV = PREMIUM_SERVICE_BONUS_RECV }; }
	/// <summary>
	/// If ACCOUNT_CREATE_DATE was never set, this still returns an object, holding null.
	/// </summary>
	public S_UT_ACCOUNT GET_ACCOUNT(){ return new S_UT_ACCOUNT { CREATE_DATE = ACCOUNT_CREATE_DATE }; }
	/// <summary>
	/// LOGIN_BONUS_ID and LOGIN_BONUS_CNT become ID and CNT, with no check that their lengths
	/// agree.
	/// </summary>
	public S_UT_LOGIN_BONUS GET_LOGIN_BONUS(){ return new S_UT_LOGIN_BONUS { ID = LOGIN_BONUS_ID, CNT = LOGIN_BONUS_CNT }; }

}
