/*
 * Sends game milestones and purchases to the Adjust analytics SDK. Inst resolves a single shared
 * component and parents it under a "Managers" object. Init must then be called once to build the
 * jewel price table and start the SDK; every static Track method returns silently until it has
 * run. Each Track method maps its input to an E_TRACK value, and Send looks up that value's event
 * token by ordinal, attaching revenue for priced jewel events.
 */
using System.Collections.Generic;
using UnityEngine;
using com.adjust.sdk;

public class MgrGVAdjust : MonoBehaviour
{
	/// <summary>
	/// Ordinals matter: GetEventToken indexes STR_TOKEN_ANDROID by them, and the Track methods add
	/// offsets to LV10, JEWEL10, SCOUT_N and SCOUT10_N, so these runs must stay contiguous and in
	/// this order.
	/// </summary>
	public enum E_TRACK
	{
		TUTORIAL,
		ENTER_GUILD,
		LEAVE_GUILD,
		LV10,
		LV20,
		LV30,
		LV40,
		LV50,
		LV60,
		LV70,
		LV80,
		LV90,
		LV100,
		LV110,
		LV120,
		LV130,
		LV140,
		LV150,
		JEWEL10,
		JEWEL30,
		JEWEL50,
		JEWEL100,
		JEWEL300,
		JEWEL500,
		SCOUT_N,
		SCOUT_R,
		SCOUT_SR,
		SCOUT10_N,
		SCOUT10_R,
		SCOUT10_SR,
		LOT,
	}

	const string	APP_TOKEN_ANDROID = "YOUR_ADJUST_APP_TOKEN";
	/// <summary>
	/// One token per E_TRACK value, in enum order; the 31 entries match the enum's 31 members.
	/// </summary>
	string[]		STR_TOKEN_ANDROID	=
	{
		"EVENT_TOKEN_00","EVENT_TOKEN_01","EVENT_TOKEN_02","EVENT_TOKEN_03","EVENT_TOKEN_04","EVENT_TOKEN_05","EVENT_TOKEN_06","EVENT_TOKEN_07","EVENT_TOKEN_08","EVENT_TOKEN_09","EVENT_TOKEN_10","EVENT_TOKEN_11","EVENT_TOKEN_12",
		"EVENT_TOKEN_13","EVENT_TOKEN_14","EVENT_TOKEN_15","EVENT_TOKEN_16","EVENT_TOKEN_17","EVENT_TOKEN_18","EVENT_TOKEN_19","EVENT_TOKEN_20","EVENT_TOKEN_21","EVENT_TOKEN_22","EVENT_TOKEN_23","EVENT_TOKEN_24","EVENT_TOKEN_25",
		"EVENT_TOKEN_26","EVENT_TOKEN_27","EVENT_TOKEN_28","EVENT_TOKEN_29","EVENT_TOKEN_30",
	};
	
	bool							m_bInitialized;
	/// <summary>
	/// Maps jewel events to prices and is filled only by Init; events absent from it are sent
	/// without revenue.
	/// </summary>
	Dictionary<E_TRACK, int>		m_htPay;

	private static MgrGVAdjust instance = null;

	public static MgrGVAdjust Inst
	{
		get
		{
			if( instance == null )
			{
				// Lookup order is an existing component in the scene, then the prefab loaded from
				// Resources, then a bare GameObject with the component added.
				instance = FindObjectOfType( typeof(MgrGVAdjust) ) as MgrGVAdjust;
				if( instance == null )
				{
					GameObject	rPrefab	= Instantiate( Resources.Load( "MgrApp/MgrGVAdjust" ) ) as GameObject;
					if( rPrefab != null )
					{
						instance	= rPrefab.GetComponent<MgrGVAdjust>();
					}
					
					if( instance == null )
					{
						rPrefab			= new GameObject( "MgrGVAdjust" );
						instance		= rPrefab.AddComponent<MgrGVAdjust>();
					}
					
					GameObject	rManagers	= GameObject.Find ( "Managers" );
					if( rManagers == null )
					{
						// Only a Managers object created here is marked DontDestroyOnLoad, which
						// keeps the manager parented under it across scene loads.
						rManagers			= new GameObject( "Managers" );	
						DontDestroyOnLoad( rManagers );
					}
					
					instance.transform.parent				= rManagers.transform;
				}

				// Runs on the first resolution even when an existing instance was found; it does
				// not call Init.
				instance.InitInternal();
			}

			return instance;
		}
	}

	///-----------------------------------------------
	/// <summary>
	/// Start
	/// </summary>
	public void Start()
	{
	}

	///-----------------------------------------------
	/// <summary>
	/// Update
	/// </summary>
	public void Update()
	{
	}

	///-----------------------------------------------
	/// <summary>
	/// Init
	/// </summary>
	public bool Init()
	{
		// Repeat calls are no-ops, so the table is built and the SDK started only once.
		if ( m_bInitialized )	return true;

		MgrGVAdjust	rInst	= this;
		AdjustConfig			rConfig;
		
		rInst.m_htPay		= new Dictionary<E_TRACK, int>();
		rInst.m_htPay.Add( E_TRACK.JEWEL10, 100 );
		rInst.m_htPay.Add( E_TRACK.JEWEL30, 300 );
		rInst.m_htPay.Add( E_TRACK.JEWEL50, 500 );
		rInst.m_htPay.Add( E_TRACK.JEWEL100, 1000 );
		rInst.m_htPay.Add( E_TRACK.JEWEL300, 3000 );
		rInst.m_htPay.Add( E_TRACK.JEWEL500, 5000 );
		
		rConfig = new AdjustConfig(GetAppToken(), GetEnviroment());
		rConfig.setLogLevel(AdjustLogLevel.Info);
		Adjust.start(rConfig);

		m_bInitialized	= true;
		return true;
	}

	///-----------------------------------------------
	/// <summary>
	/// TrackEvent
	/// </summary>
	static public void TrackEvent( E_TRACK eTrack )
	{
		if ( Inst.m_bInitialized == false ) return;

		Inst.Send( eTrack );
	}

	///-----------------------------------------------
	/// <summary>
	/// TrackEventJewel
	/// </summary>
	static public void TrackEventJewel( int nProductID )
	{
		if ( Inst.m_bInitialized == false ) return;

		int	nPay			= 0;
		// Product IDs count from 1: ID 3 gives JEWEL10 + 2 = JEWEL50, which is priced 500.
		E_TRACK	eTrack		= E_TRACK.JEWEL10 + nProductID - 1;
		
		if( Inst.m_htPay.ContainsKey( eTrack ) )
		{
			nPay	= Inst.m_htPay[ eTrack ];
		}
		
		Inst.Send( eTrack, nPay );
	}

	///-----------------------------------------------
	/// <summary>
	/// TrackEventLevel
	/// </summary>
	static public void TrackEventLevel( int nAfter )
	{
		if ( Inst.m_bInitialized == false ) return;
		
		if( (nAfter % 10) != 0 )
		{//10刻み以外は無視
			return;
		}
		
		// Level 30 gives index 3 and LV10 + 2 = LV30; level 0 or a negative multiple of ten gives
		// an index of 0 or less and is dropped.
		int	nIndex	= (nAfter / 10);
		if( nIndex <= 0 )
		{
			return;
		}

		E_TRACK	eTrack	= E_TRACK.LV10 + nIndex - 1;
		
		Inst.Send( eTrack );
	}

	///-----------------------------------------------
	/// <summary>
	/// TrackEventScout
	/// </summary>
	static public void TrackEventScout( E_LOTTERY_KIND eKind, int[] arGainCard )
	{
		if ( Inst.m_bInitialized == false ) return;
		if( arGainCard == null || arGainCard.Length == 0 ) return;
		// Only the OFFICER_SP lottery kind is reported.
		if( eKind != E_LOTTERY_KIND.OFFICER_SP ) return;
		
		int			nHighest	= 0;
		foreach( int nCard in arGainCard )
		{
			S_FIX_CARD rFix		= MgrGVFix.FindDataCard( nCard );
			// Unknown cards are skipped, so if none are found the rank stays 0 and the N event is
			// sent.
			if( rFix == null ) continue;
			
			int nRank	= rFix.GetCardRank();
			nHighest	= nRank > nHighest? nRank: nHighest;
		}
		
		// A one-card draw sends SCOUT_N + rank (rank 2 gives SCOUT_SR); any larger draw uses the
		// SCOUT10 run the same way.
		if( arGainCard.Length == 1 )
		{
			E_TRACK	eTrack	= E_TRACK.SCOUT_N + nHighest;

			Inst.Send( eTrack );
		}
		else
		{
			E_TRACK	eTrack	= E_TRACK.SCOUT10_N + nHighest;

			Inst.Send( eTrack );
		}
	}

	///-----------------------------------------------
	/// <summary>
	/// Private : InitInternal
	/// </summary>
	protected void InitInternal()
	{
	}

	///-----------------------------------------------
	/// <summary>
	/// Private : GetAppToken
	/// </summary>
	protected string GetAppToken()
	{
		return APP_TOKEN_ANDROID;
	}

	///-----------------------------------------------
	/// <summary>
	/// Private : GetEnviroment
	/// </summary>
	protected AdjustEnvironment GetEnviroment()
	{
		return AdjustEnvironment.Production;
	}

	///-----------------------------------------------
	/// <summary>
	/// Private : GetEventToken
	/// </summary>
	protected string GetEventToken( E_TRACK eTrack )
	{
		int	nIndex	= (int)eTrack;
		// An ordinal past the table yields an empty string, which Send treats as nothing to send.
		if( nIndex < STR_TOKEN_ANDROID.Length )
		{
			return STR_TOKEN_ANDROID[nIndex];
		}
		
		return string.Empty;
	}

	///-----------------------------------------------
	/// <summary>
	/// Private : Send
	/// </summary>
	protected void Send( E_TRACK eTrack, int nPay = 0 )
	{
		string	strToken	= GetEventToken( eTrack );
		if( string.IsNullOrEmpty( strToken ) == false )
		{
			AdjustEvent	rEvent = new AdjustEvent( strToken );
			// Only a non-zero amount is attached as revenue, in JPY.
			if( nPay != 0 )
			{
				rEvent.setRevenue( (double)nPay, "JPY");
			}
			
			Adjust.trackEvent(rEvent);
			Debug.Log( "SEND ADJUST:" + eTrack + "[" + strToken + "] REV:[" + nPay + "]" );
		}
	}
}
