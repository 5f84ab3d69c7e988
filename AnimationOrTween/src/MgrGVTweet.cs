/*
 * S_INFO_TR_COLLIDER classifies the terrain around a point and picks a direction toward it;
 * MgrGVTweet and S_MESSAGE keep the rotating list of tweets shown in game. CheckCol samples eight
 * points in a ring around a position against the chart found through MgrWnd, sets a flag and
 * weights for each ground hit, and turns the hit count into a model. GetCoastPos and GetCoastRot
 * then offset and turn toward the heaviest-weighted direction. MgrGVTweet is a lazily created
 * singleton: SetComment rebuilds the list from announcements, random help tips and player
 * comments, GetNextTweetMsg cycles through it, and Update removes player comments once five
 * minutes pass without a new SetComment.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Flags and weights are zeroed only by the constructor, so repeated CheckCol calls on one instance
/// add into the same arrays.
/// </summary>
public class S_INFO_TR_COLLIDER
{
	public const int NUM_DIR = 8;

	protected bool[]		m_bCol;
	protected int[]			m_nWeight;

	public S_INFO_TR_COLLIDER()
	{
		m_bCol = new bool[NUM_DIR];
		m_nWeight = new int[NUM_DIR];
	}

	/// <summary>
	/// Only the length of vDir is used, as the ring radius; its direction is ignored. The result
	/// comes from JudgeModel, and the weights it leaves behind feed GetHeavyCol.
	/// </summary>
	public E_TR_MODEL CheckCol( Vector3 vBegin, Vector3 vDir )
	{
		float fLen = vDir.magnitude;
		
		GVChildChart chart = MgrWnd.Find(45) as GVChildChart;
		// With no chart found, INVALID is returned before any flag or weight changes.
		if( chart == null )
		{
			return E_TR_MODEL.INVALID;
		}

		Vector3 vLine = new Vector3( 0.0f, 0.0f, -fLen ); 

		for(int i=0; i<NUM_DIR; ++i)
		{
			Vector3 vTarget = (vBegin + vLine);
			if( chart.IsGroundLocal( new Vector2( vTarget.x, vTarget.z ) ) )
			{
				m_bCol[i] = true;
                // A hit adds one to its own slot and spreads to neighbours: slots 1 to 6 also
                // raise both sides, slot 0 also raises 7, and slot 7 also raises 0.
                m_nWeight[i]++;

                if (i == 0)
                {
					// 北
					m_nWeight[NUM_DIR - 1]++;
                }
                else if (i == 7)
                {
					// 北東
					m_nWeight[0]++;
                }
                else
                {
                    m_nWeight[i - 1]++;
                    m_nWeight[i + 1]++;
                }
			}

			// Each pass turns the sample offset by 45 degrees, so the eight passes cover a full
			// turn and i lines up with the E_DIR values.
			vLine = MathVector.RotY( vLine, 45.0f );
		}

		return JudgeModel();
	}

	/// <summary>
	/// 海岸地形判定で海岸になった際の、海までの距離
	/// </summary>
	/// <returns></returns>
	public static float GetDistanceToCoast()
	{
		// Fixed length of the offset that GetCoastPos builds.
		return 4500.0f;
	}

	public Vector3 GetCoastPos()
	{
		// Example: if W (2) is heaviest, this vector is turned by -90 degrees.
		Vector3 vLine = new Vector3( 0.0f, 0.0f, GetDistanceToCoast() );

		// 移動先の方向
		E_DIR eDir = GetHeavyCol();

		// 元の地形の座標から海岸までの方向での座標を取得する
		Vector3 vMove = MathVector.RotY( vLine, -45.0f*(int)eDir );

		return vMove;
	}
	public Vector3 GetCoastRot()
	{
		// デフォルト向き(北)
		float fRotY = 90.0f;

		// 移動した方向
		E_DIR eDir = GetHeavyCol();
		
		// 移動方向に回転値を増やす
		fRotY += -45.0f*(int)eDir;

		// Example: if SW (3) is heaviest, fRotY is 90 - 135 = -45.
		return new Vector3( 0.0f, fRotY, 0.0f );
	}
	public E_DIR GetHeavyCol()
	{
		// 最もあったてた方向を返す
		int nHeavyWeight = 0;
		int nId = 0;

		for(int i=0; i<NUM_DIR; ++i)
		{
			// The strict comparison keeps the lowest index on ties, and when every weight is zero
			// the result is N.
			if( nHeavyWeight < m_nWeight[i] )
			{
				nHeavyWeight = m_nWeight[i];
				nId = i;
			}
		}

		return (E_DIR)nId;
	}

	protected E_TR_MODEL JudgeModel()
	{
		int nCount = 0;

		for(int i=0; i<NUM_DIR; ++i)
		{
			if( m_bCol[i] )
			{
				nCount++;
			}
		}

		// Hit counts map as 6 to 8 STRAIT, 5 ISLAND, 1 to 4 COAST, 0 INVALID; for example, five
		// ground samples give ISLAND.
		if( nCount >= 6)
		{
			return E_TR_MODEL.STRAIT;
		}
		else if(nCount >= 5)
		{
			return E_TR_MODEL.ISLAND;
		}
		else if(nCount >= 1)
		{
			return E_TR_MODEL.COAST;
		}

		return E_TR_MODEL.INVALID;
	}

	/// <summary>
	/// The order must match the sampling order in CheckCol, because GetCoastPos and GetCoastRot
	/// multiply the integer value by -45 degrees.
	/// </summary>
	public enum E_DIR : int
	{
        N = 0,
        NW,
        W,
        SW,
        S,
        SE,
        E,
        NE,
	}
}
/// <summary>
/// ゲーム内のTWEETを管理
/// </summary>
public class MgrGVTweet : MonoBehaviour
{
	/// <summary>
	/// Also the wrap point for m_nArrayIndex and the number of slots filled when hints are on.
	/// </summary>
	public const int			TOTAL_COMMENT = 40;	// このコメント数を超える場合、ハインとは表示させない

	protected const int			IXDALOR_TIMELIMIT = 5;	// 自動更新までの時間

	protected int				m_nArrayIndex;			// 何番目のメッセージを表示中か

	protected bool				m_bInit;
	protected bool				m_bLimit;
	/// <summary>
	/// Starts at midnight of the current day, so until SetComment runs, Update can reach the time
	/// limit on its first frames.
	/// </summary>
	protected System.DateTime	m_dtUpdated		= System.DateTime.Today;		// 最後に更新したデータの時間
	protected List<S_MESSAGE>	m_arMessage		= new List<S_MESSAGE>();		// メッセージリスト
	protected List<S_MESSAGE>	m_arAnnounce	= new List<S_MESSAGE>();	// アナウンス用リスト

    //-------------------------------------------
    // グローバル変数.

    private static MgrGVTweet instance = null;

	/// <summary>
	/// Resolution order is an existing component in the scene, then the prefab from Resources, then
	/// a bare GameObject. Only the last two are put under "Managers", which is kept across scene
	/// loads only when it is created here.
	/// </summary>
	public static MgrGVTweet	Inst {
     get
        {
            if (instance == null)
            {
                instance = (MgrGVTweet)GameObject.FindObjectOfType(typeof(MgrGVTweet));

                if ( instance == null )
                {
                    // about Prefab.
                    GameObject g = (GameObject) GameObject.Instantiate( Resources.Load("MgrApp/MgrGVTweet") );
                    if ( g != null )
                    {
                        instance = g.GetComponent<MgrGVTweet>();
                    }

                    if ( instance == null )
                    {
                        g = new GameObject( "MgrGVTweet" );
                        instance = g.AddComponent< MgrGVTweet >();
                    }

                    // allway into "Managers".
                    GameObject gManagers = GameObject.Find( "Managers" );
                    if ( gManagers == null )
                    {
                        gManagers = new GameObject( "Managers" );
                        GameObject.DontDestroyOnLoad( gManagers );
                    }
                    instance.transform.parent = gManagers.transform;
                }

                // Runs only on the call that first resolves the instance.
                instance.InitInternal();
            }
            return instance;
        }
	}

	public	int			ARRAY_INDEX {
		get {
			return m_nArrayIndex;
		} set {
			m_nArrayIndex = value;
		}
	}

    public void Start()
    {
	}
	
	public void Update()
	{
		// 更新時間経過したら更新待ち状態にする
		if(!m_bLimit)
		{
			// Whole minutes elapsed since the last update.
			int nMinute =(int)(System.DateTime.Now - m_dtUpdated).TotalMinutes;

			// Uses whole minutes, so 4 minutes 59 seconds still counts as 4.
			if(nMinute >= IXDALOR_TIMELIMIT)
			{
				ProcessLimitTime();
				// Stays set until the next SetComment, so the trim runs once per load.
				m_bLimit = true;
			}
		}
	}

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init()
	{
		m_bInit = true;

		InitAll();
	}

	/// <summary>
	/// すべての状態を初期化
	/// </summary>
	public void InitAll()
	{
		m_nArrayIndex = 0;

		m_arMessage.Clear();
		m_arAnnounce.Clear();
	}

	/// <summary>
	/// データを取得してインデックスを増やす
	/// </summary>
	/// <returns></returns>
	public S_MESSAGE GetNextTweetMsg()
	{
		// Allows Count + 1 steps so every slot can be checked once before giving up; an expired
		// announcement costs one step.
		for (int nTry = 0; nTry <= m_arMessage.Count; nTry++)
		{
		m_nArrayIndex++;

		// Example: with 3 messages and index 2, the step makes 3, which wraps to 0. After InitAll
		// the first call returns slot 1 when there are at least two messages.
		if(m_nArrayIndex >= TOTAL_COMMENT || m_arMessage.Count <= m_nArrayIndex)
		{
			m_nArrayIndex = 0;
		}

        if (m_arMessage.Count > 0)
        {
            // Only announcements are skipped, and only once their end time has passed; other types
            // keep the default end time and are never checked.
            if (m_arMessage[m_nArrayIndex].IsAnnounce())
            {
                if (m_arMessage[m_nArrayIndex].m_rEndTime < System.DateTime.Now)
                {
                    continue;
                }
            }
        }

		return GetTweetMsg(m_nArrayIndex);
		}

		// Reached only when every slot checked was an expired announcement.
		return null;
	}
	public S_MESSAGE GetTweetMsg( int nIdx )
	{
		// Gives null for indices at or beyond TOTAL_COMMENT or the list size.
		if(nIdx >= TOTAL_COMMENT || m_arMessage.Count <= nIdx)
		{
			return null;
		}

		return m_arMessage[nIdx];
	}
	public S_MESSAGE GetCurTweet()
	{
		// Also returns null when the list is empty, and before the first line (-1, after a reset).
		if(m_nArrayIndex < 0 || m_nArrayIndex > m_arMessage.Count - 1) return null;

		return m_arMessage[m_nArrayIndex];
	}
	
	/// <summary>
	/// The announcement and end-date arrays are read by the same index, so _arEndDate must be at
	/// least as long as _asAnnounce, and each date must parse or DateTime.Parse throws.
	/// </summary>
	public	void	SetComment(
        ulong[]     _asTargetID,
    	string[]    _asComment,
		string[] _asAnnounce,
        string[]    _arEndDate)
	{
		InitAll();

		int nIndex = 0;

		// GMからのお知らせを登録
		for(int i=0, iMax=_asAnnounce.Length; i < iMax; i++ )
		{
			m_arMessage.Add(new S_MESSAGE(E_TWEET_MES_TYPE.MANAGE_TYPA_A, _asAnnounce[i], System.DateTime.Parse(_arEndDate[i])));
			// The list was just cleared, so index i is the announcement just added.
			m_arAnnounce.Add(m_arMessage[i]);

			nIndex++;
		}
		
		// ハイント押下で切り替わるメッセージを登録
		if(MgrGVApp.SHOW_PLAY_HINT)
		{
			for( int i=nIndex; i < TOTAL_COMMENT; ++i)
			{
				// The integer overload excludes the upper bound, so nId runs 0 to 96.
				int		nId = UnityEngine.Random.Range( 0, 97 );

                string  strBuf = MgrGVFix.GetMes( E_SYS_MES.HELP_CMT_01 + nId );

				m_arMessage.Add(new S_MESSAGE(E_TWEET_MES_TYPE.TIPS_TYPA_A, strBuf));
			}
		}
		

		// みんなの一言ツイートを続きに登録
		if(MgrGVApp.SHOW_PLAYER_COMMENT)
		{
			for( int i=0; i < _asTargetID.Length; ++i)
			{
				// ユーザブロックしている場合は弾く
				if( !MgrGVPlayer.BLOCK_LIST.IsBlock( (int)_asTargetID[ i ]) )
				{
					// ハイント付きの場合、空いているインデックスに入れる
					if(MgrGVApp.SHOW_PLAY_HINT)
					{
						// Picks a slot from the first non-announcement index up to TOTAL_COMMENT -
						// 2, replacing a tip; two comments can land on the same slot and the later
						// one wins.
						int nAddIdx = UnityEngine.Random.Range( _asAnnounce.Length, TOTAL_COMMENT-1 );

						m_arMessage[nAddIdx] = new S_MESSAGE(E_TWEET_MES_TYPE.USER_TWEET_A, _asComment[i], _asTargetID[i]);
					}
					else
					{
						m_arMessage.Add(new S_MESSAGE(E_TWEET_MES_TYPE.USER_TWEET_A, _asComment[i], _asTargetID[i]));
					}
				}

				// Leaving the loop here still runs the timestamp and limit reset below.
				if(nIndex >= 30) break;
				// nIndex continues from the announcement count and grows for every comment
				// checked, blocked or not. Example: with 2 announcements, comments 0 to 28 are
				// checked (29 in all); with none, 31.
				nIndex++;
			}
		}

		// Restarts the five-minute window that Update watches.
		m_dtUpdated = System.DateTime.Now;
		m_bLimit = false;
	}

    //-------------------------------------------
    // protected.

    protected	void	InitInternal()
    {
    }

	/// <summary>
	/// 制限時間経過時の処理
	/// </summary>
	protected void ProcessLimitTime()
	{
		// ユーザツイートを制限
		List<S_MESSAGE> tmpMesList = new List<S_MESSAGE>();

		// Keeps announcements and tips in their original order; m_arAnnounce is left as it is.
		for(int i=0; i < m_arMessage.Count; ++i)
		{
			// ユーザのコメントじゃないデータを擦り替える（アナウンスとハインとデータを残るように）
			if( !m_arMessage[ i ].IsComment() )
			{
				tmpMesList.Add( m_arMessage[ i ] );
			}
		}
		
		// 一度クリアしてから中身を入れなおす
		m_arMessage.Clear();
		m_arMessage = tmpMesList;
	}

}

/// <summary>
/// メッセージの種類
/// </summary>
public class S_MESSAGE
{
	public E_TWEET_MES_TYPE	m_eType;
	public ulong			m_TargetID;					// ユーザのID
	public string			m_strMessage		= "";	// メッセージ
	public System.DateTime	m_rEndTime			= System.DateTime.Parse( "2000/01/01" );

	public S_MESSAGE( E_TWEET_MES_TYPE _type, string _mes, ulong _id = 0 )
	{
		m_eType = _type;
		m_strMessage = _mes;
		m_TargetID = _id;
	}
	public S_MESSAGE( E_TWEET_MES_TYPE _type, string _mes, System.DateTime _endtime )
	{
		m_eType = _type;
		m_strMessage = _mes;
		m_TargetID = 0;
		m_rEndTime = _endtime;
	}

	public Color GetLabelColor()
	{
		// Types not listed below keep the header colour.
		Color	fRes = DefsCol.HEADER;

		switch(m_eType)
		{
		case E_TWEET_MES_TYPE.TIPS_TYPA_A:
		case E_TWEET_MES_TYPE.TIPS_TYPA_B:
		case E_TWEET_MES_TYPE.TIPS_TYPA_C:
			fRes = DefsCol.TWEET_TIPS;
			break;
			
		case E_TWEET_MES_TYPE.USER_TWEET_A:
		case E_TWEET_MES_TYPE.USER_TWEET_B:
		case E_TWEET_MES_TYPE.USER_TWEET_C:
			fRes = DefsCol.HEADER;
			break;

		case E_TWEET_MES_TYPE.MANAGE_TYPA_A:
		case E_TWEET_MES_TYPE.MANAGE_TYPA_B:
		case E_TWEET_MES_TYPE.MANAGE_TYPA_C:
			fRes = DefsCol.TWEET_MANAGE;
			break;
		}

		return fRes;
	}

	/// <summary>
	/// 管理人からのお知らせか
	/// </summary>
	/// <returns></returns>
	public bool IsAnnounce()
	{
		switch(m_eType)
		{
		case E_TWEET_MES_TYPE.MANAGE_TYPA_A:
		case E_TWEET_MES_TYPE.MANAGE_TYPA_B:
		case E_TWEET_MES_TYPE.MANAGE_TYPA_C:
			return true;
			
		default:
			return false;
		}
	}

	/// <summary>
	/// ユーザコメントか
	/// </summary>
	/// <returns></returns>
	public bool IsComment()
	{
		switch(m_eType)
		{
		case E_TWEET_MES_TYPE.USER_TWEET_A:
		case E_TWEET_MES_TYPE.USER_TWEET_B:
		case E_TWEET_MES_TYPE.USER_TWEET_C:
			return true;
		default:
			return false;
		}
	}
}
