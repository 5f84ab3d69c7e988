/*
 * Data for one row of the event lists, shared by several windows: rankings, defeat rewards, stage
 * selection, guild and PVP ranking rewards, guild boss details and trials. Each row is built with
 * an ID, a display flag naming its list kind and optionally a rank. The window then calls only the
 * setters its list needs, so any field no setter touched keeps its default of 0, false, empty or
 * NONE. The display flag values are the FLAG_ constants at the end.
 */
using UnityEngine;


/*
	イベントランキングアイテム
*/
public class GVSPItemEvent : SelParamItemBase
{
	// ランキングの順位の変動
	public enum E_RANKING_ALERT
	{
		NONE = 0,				// 変動なし
		RANK_UP,				// 上がった
		RANK_DOWN,				// 下がった
		RANK_DOWN_ZERO,			// 下がってゼロ
	}

	//
	// 自身で保持するパラメータ
	//
	private	int				m_nFlag;						// 表示フラグ
	/// <summary>
	/// Stays 0 when the two-argument constructor is used.
	/// </summary>
	private int				m_nRank;						// ランキング
	
	//
	// 状態等を判断するためのパラメータ
	//
	protected bool			m_bRewardFlag		= false;	// 報酬受け取りフラグ
	protected bool			m_bBossExist		= false;	// ボスが存在するかどうか
	protected bool			m_bMyself			= false;	// 自身かどうか
	protected bool			m_bRaidBoss			= false;	// ボスステージかどうか
	/// <summary>
	/// Set together with m_nRankNum by SetRankingAlert; nNum defaults to 0 there, so a call without
	/// a number also resets the stored position to 0.
	/// </summary>
	protected E_RANKING_ALERT m_eRankingAlert	= E_RANKING_ALERT.NONE;	// ランキングの順位の変動
	
	//
	// 描画に必要なパラメータ
	//
	protected string		m_strName			= string.Empty;	// 名前
	protected int			m_nDiff				= 0;			// ステージ難易度
	protected int			m_nStep				= 0;			// ステージステップ
	protected ulong 		m_nDegree			= 0;			// 戦力
	protected int			m_nBossProb			= 0;			// ボス出現率
	protected int			m_nRankNum			= 0;			// ランキング順位変動位置
	protected int			m_nLeague			= 0;			// リーグ
	protected int			m_nRaidBossFixID	= 0;			// レイドボス固有ID
	protected int			m_nRaidBossHelpNum	= 0;			// レイドボスヘルプ数
	protected int			m_nBit				= 0;			// イベント貢献度
	protected int			m_nBadge			= 0;			// バッジ
	
	// 試練関連
	protected int			m_nTrialID			= 0;			// 試練ID
	protected int			m_nTrialProgress	= 0;			// 試練進捗度
	protected int			m_nTrialRequire		= 0;			// 試練ノルマ
	protected int			m_nTrialRewardFlag	= 0;			// 試練報酬フラグ
	
	// コンストラクタ
	public GVSPItemEvent( int nID, int nFlag )
	:base( nID )
	{
		// Flag-only form: RANK stays 0.
		m_nFlag		= nFlag;
	}
	public GVSPItemEvent( int nID, int nRank, int nFlag )
	:base( nID )
	{
		m_nRank		= nRank;
		m_nFlag		= nFlag;
	}

	// フラグ系
	public int FLAG						{ get{ return m_nFlag; } }						// フラグ取得
	public int RANK						{ get{ return m_nRank; } }						// ランキング取得
	public bool REWARD_FLAG				{ get{ return m_bRewardFlag; } }				// 受け取りフラグ取得

	// 状態系
	public bool BOSS_EXIST				{ get{ return m_bBossExist; } }					// ボスが存在するかどうか
	public bool MYSELF					{ get{ return m_bMyself; } }					// 自身かどうか
	public bool RAIDBOSS				{ get{ return m_bRaidBoss; } }					// ボスステージかどうか
	public E_RANKING_ALERT RANKING_ALERT {get{ return m_eRankingAlert; } }				// ランキングの順位の変動
	public string NAME					{ get{ return m_strName; } }					// 名前
	public int DIFF						{ get{ return m_nDiff; } }						// ステージ難易度
	public int STEP						{ get{ return m_nStep; } }						// ステージステップ
	public ulong DEGREE					{ get{ return m_nDegree; } }					// 戦力
	public int BOSS_PROB				{ get{ return m_nBossProb; } }					// ボス出現率
	public int RANK_NUM					{ get{ return m_nRankNum; } }					// ランキング順位変動位置
	public int LEAGUE					{ get{ return m_nLeague; } }					// リーグ
	public int RAIDBOSS_FIXID			{ get{ return m_nRaidBossFixID; } }				// レイドボス固有ID
	public int RAIDBOSS_HELP_NUM		{ get{ return m_nRaidBossHelpNum; } }			// レイドボスヘルプ数
	public int BIT						{ get{ return m_nBit; } }						// イベント貢献度
	public int BADGE					{ get{ return m_nBadge; } }						// バッジ
	
	// 試練系
	public int TRIAL_ID					{ get{ return m_nTrialID; } }					// 試練ID
	public int TRIAL_PROGRESS			{ get{ return m_nTrialProgress; } }				// 試練進捗度
	public int TRIAL_REQUIRE			{ get{ return m_nTrialRequire; } }				// 試練ノルマ
	public int TRIAL_REWARD_FLAG		{ get{ return m_nTrialRewardFlag; } }			// 試練報酬フラグ
	

	// 受け取りフラグ設定 0:受け取り不可 1:受け取り可
	public void SetRewardFlag( bool bFlag ) { m_bRewardFlag = bFlag; }
	// 順位変動状態設定 0:変動なし 1:上がった 2:下がった 3:下がってゼロ
	public void SetRankingAlert( E_RANKING_ALERT eAlert, int nNum = 0 ) { m_eRankingAlert = eAlert; m_nRankNum = nNum; }

	// リストに必要な情報登録の明確化
	public void SetLevel( string strLabel, int nDiff, int nStep, ulong nDegree, int nBossProb, bool bBossExist = false )
	{
		// SetLevel and SetName both write m_strName and m_nDegree, so whichever runs last wins;
		// SetLevel also sets BOSS_EXIST back to false unless true is passed.
		m_strName		= strLabel;
		m_nDiff			= nDiff;
		m_nStep			= nStep;
		m_nDegree		= nDegree;
		m_nBossProb		= nBossProb;
		m_bBossExist	= bBossExist;
	}

	public void SetBit( int nBit )
	{
		m_nBit = nBit;
	}
	// リストに必要な情報登録
	public void SetName( string strName, ulong nDegree, bool bMyself = false )
	{
		// bMyself defaults to false, so calling SetName again without it clears MYSELF.
		m_strName	= strName;
		m_nDegree	= nDegree;
		m_bMyself	= bMyself;
	}
	// リーグ登録
	public void SetLeague( int nLeague )
	{
		m_nLeague = nLeague;
	}
	// ボスステージかどうかの登録
	public void SetRaidBoss( int nFixID, int nHelpNum )
	{
		// Marks the row as a raid boss stage; nothing in this class sets RAIDBOSS back to false.
		m_bRaidBoss			= true;
		m_nRaidBossFixID	= nFixID;
		m_nRaidBossHelpNum	= nHelpNum;
	}
	public void SetBadge( int nBadge )
	{
		m_nBadge = nBadge;
	}
	// 登録：試練用
	public void SetEventCateTrial( int nTrialID, string strName, int nProgress, int nRequire, int nRewardFlag )
	{
		// Also overwrites m_strName, the same field that SetLevel and SetName write, this time
		// with the trial name.
		m_nTrialID = nTrialID;
		m_strName = strName;
		m_nTrialProgress = nProgress;
		m_nTrialRequire = nRequire;
		m_nTrialRewardFlag = nRewardFlag;
	}

	// 表示フラグ (リストの種類。値は各ウィンドウが渡す数と同じ)
	public const int FLAG_RANKING							= 1;		// ランキング
	/// <summary>
	/// Each flag, like FLAG_RANKING above, is a single power of two, for example FLAG_GUILD_RANKING
	/// is 32 = 1 &lt;&lt; 5 and FLAG_CATE_TRIAL is 262144 = 1 &lt;&lt; 18, so each can be tested as
	/// its own bit.
	/// </summary>
	public const int FLAG_DEFEAT							= 2;		// 討伐報酬
	public const int FLAG_COMPLETE							= 4;		// 完了
	public const int FLAG_STEP								= 8;		// ステージ選択
	public const int FLAG_DETAIL							= 16;		// 履歴詳細
	public const int FLAG_GUILD_RANKING						= 32;		// ギルドランキング
	public const int FLAG_GUILD_REWARD						= 64;		// ギルド報酬
	public const int FLAG_FRIEND_RANKING					= 128;		// フレンドランキング
	/// <summary>
	/// The sequence skips 256, going from FLAG_FRIEND_RANKING at 128 to 512 here.
	/// </summary>
	public const int FLAG_DAILY_ALERT						= 512;		// デイリー順位変動
	public const int FLAG_DAILY_ALERT_ADD					= 1024;		// デイリー順位変動(追加)
	public const int FLAG_PVP_RANKING_REWARD				= 2048;		// PVPランキング報酬
	public const int FLAG_LADDER_PVP_RANKING_REWARD			= 4096;		// ラダーPVPランキング報酬
	public const int FLAG_GUILD_BOSS						= 8192;		// ギルドボス
	public const int FLAG_GUILD_BOSS_TOTAL_REWARD_DETAIL	= 16384;	// ギルドボス累計報酬詳細
	public const int FLAG_GUILD_BOSS_DAILY_REWARD_DETAIL	= 32768;	// ギルドボスデイリー報酬詳細
	public const int FLAG_GUILD_BOSS_LOGIN_REWARD_DETAIL	= 65536;	// ギルドボスログイン報酬詳細
	public const int FLAG_GUILD_BOSS_NEWBIE					= 131072;	// ギルドボス(新規)
	public const int FLAG_CATE_TRIAL						= 262144;	// 試練
}
