/*
 * Plays background music on two AudioSource channels, one for an optional intro and one for the
 * looping body, with a half-second linear volume fade. A lazily created singleton holds the state:
 * the static Play, Stop, FadeIn and FadeOut calls only set the fade state and the current or
 * reserved track, and Update advances the fade each frame, applies volume and starts a reserved
 * track once a fade-out reaches zero. When a track has an intro, both channels start together at
 * zero volume; after half a second the loop channel is stopped and rescheduled to begin just
 * before the intro ends. Clips come from a path table and are loaded from a bundle and cached in
 * static fields, or else loaded from Resources.
 */
using UnityEngine;

public class MgrGVBGM : MonoBehaviour
{
	/// <summary>
	/// NONE is the silent state and the only one in which Update starts a reserved track; PLAY
	/// means a fade-in has finished at full level.
	/// </summary>
	protected enum E_FADE{
		NONE,
		IN,
		OUT,
		PLAY,
	}

	/// <summary>
	/// Values are used as the column index into STR_PATH and to pick the channel in GetChanel.
	/// </summary>
	protected enum E_STATE{
		INTRO,
		LOOP,
	}
	/// <summary>
	/// The sequence. Max = 0.5f
	/// Intro   Fade-In
	///        |------------|
	/// Intro  |------------------------|
	/// Loop                 |-----------|-----------|-----------|
	/// </summary>
	protected const float FADE_TIME = 0.5f;
	// skip
	private const float m_waitFakeLoop = FADE_TIME;
	/// <summary>
	/// Base lead, in seconds, by which the loop is scheduled before the intro ends; GetDelayRate
	/// scales it per track.
	/// </summary>
	private const float m_skipTime = 0.1f;

	public AudioSource CH_INTRO;
	public AudioSource CH_LOOP;

	/// <summary>
	/// Set to INVALID by Stop, while the channels keep sounding until the fade-out reaches zero.
	/// </summary>
	private E_BGM m_eBGM;
	private E_BGM m_eReserve;
	// フェード用.
	protected E_FADE m_eFade;
	protected float m_fFadeTime;	// 0.0f - 0.5fで収まる. フェードインは+Dt, フェードアウトは-Dt.
	/// <summary>
	/// Divided by 10 in ApplyVolume, so 10 gives full channel volume; 0 makes IsSoundOff true.
	/// </summary>
	protected int m_nVolume = 5;

	private bool m_isLoopFake;		// intro使用中か.

	/// <summary>
	/// インスタンスを取得.
	/// </summary>
	private static MgrGVBGM instance = null;
	/// <summary>
	/// Looks first for an object in the scene, then instantiates the Resources prefab, then adds a
	/// bare component. A bare component has no channels, so PlayInternal returns -1 for it. New
	/// instances go under a persistent "Managers" object, and InitInternal loads the saved volume.
	/// </summary>
	public static MgrGVBGM Inst
	{
		get{
			if(instance == null){
				instance = (MgrGVBGM)FindObjectOfType(typeof(MgrGVBGM));
				if(instance == null){
					GameObject res = (GameObject)GameObject.Instantiate(Resources.Load("MgrApp/MgrGVBGM"));
					if(res != null){
						instance = res.GetComponent<MgrGVBGM>();
					}

					if(instance == null){
						GameObject member = new GameObject("MgrGVBGM");
						instance = member.AddComponent<MgrGVBGM>();
					}
					GameObject managers = GameObject.Find("Managers");
					if(managers == null){
						managers = new GameObject("Managers");
						DontDestroyOnLoad (managers);
					}
					instance.transform.parent = managers.transform;
				}
				instance.InitInternal();
			}
			return instance;
		}
	}

	// Use this for initialization
	public void Start()
	{

	}
	
	// Update is called once per frame
	public void Update()
	{
		// フェードイベント.
		switch(m_eFade){
		// Clamps at FADE_TIME and moves to PLAY, which stops further increments.
		case E_FADE.IN:
			m_fFadeTime += MgrSystem.DeltaTime();
			if( m_fFadeTime > FADE_TIME ){
				m_fFadeTime = FADE_TIME;
				m_eFade = E_FADE.PLAY;
			}
			break;
		// Reaching zero sets NONE, which lets the reserve check below start the next track.
		case E_FADE.OUT:
			m_fFadeTime -= MgrSystem.DeltaTime();
			if( m_fFadeTime < 0.0f ){
				m_fFadeTime = 0.0f;
				m_eFade = E_FADE.NONE;
			}
			break;
		}
		// Apply Volume.
		ApplyVolume();
		// Reserve.
		if(m_eFade == E_FADE.NONE && m_eReserve != E_BGM.INVALID  ){
			// The reserve always differs from m_eBGM here, so Play reaches PlayInternal; the
			// reserve is cleared first, so a failed load is not retried every frame.
			Play( m_eReserve );
		}
	}

	/// <summary>
	/// Returns 0 when the request is handled or deferred and -1 when PlayInternal finds no loop
	/// clip or channel. With sound off, the fade stops and the track is left unchanged.
	/// </summary>
	public static int Play(E_BGM eBGM)
	{
		if( IsSoundOff() ){
			Inst.m_eFade = E_FADE.NONE;
			return 0;
		}

		// Asking for the current track during a pending switch cancels the switch and fades back
		// in from the current fade level; otherwise nothing changes.
		if( Inst.m_eBGM == eBGM ){
			// Drop a pending switch and bring the current track back in.
			if( Inst.m_eReserve != E_BGM.INVALID ){
				Inst.m_eReserve = E_BGM.INVALID;
				Inst.m_eFade = E_FADE.IN;
			}
			return 0;
		}

		// Any state other than NONE, PLAY included, is audible, so the new track waits for a
		// fade-out; a newer request overwrites an older reserve.
		if( Inst.m_eFade != E_FADE.NONE ){
			// Reserve && Fade Out.
			Inst.m_eReserve = eBGM;
			Inst.m_eFade = E_FADE.OUT;
			CacheAudioClip();
			return 0;
		}

		// Play
		Inst.m_eReserve = E_BGM.INVALID;
		return Inst.PlayInternal( eBGM );
	}

	/// <summary>
	/// メイン画面の場所からフィールドBGMを再生.
	/// </summary>
	/// <returns></returns>
	public static int PlayMain()
	{
		// Regions are tested in order and the first match wins; an unknown point or no match falls
		// back to TOWN.
		S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
		if(point != null){
			if( point.IsAfrica() )	return Play( E_BGM.NEW );
			if( point.IsCarib() )	return Play( E_BGM.CARIB );
			if( point.IsIndia() )	return Play( E_BGM.INDIA );
			if( point.IsTaiwan() || point.IsChina() || point.IsKorea() || point.IsJapan() )	return Play( E_BGM.ORIENT );
		}
		return Play( E_BGM.TOWN );
	}

	public static void Stop()
	{
		if( Inst.m_eBGM == E_BGM.INVALID ){
			return;
		}
		Inst.m_eBGM = E_BGM.INVALID;
		Inst.m_eFade = E_FADE.OUT;
	}

	public static void FadeOut()
	{
		if( Inst.m_eBGM != E_BGM.INVALID ){		// 再生中のみフェードアウトさせる.
			Inst.m_eFade = E_FADE.OUT;
		}
	}
	public static void FadeIn()
	{
		if( Inst.m_eBGM != E_BGM.INVALID ){		// 再生中のみフェードインをさせる.
			Inst.m_eFade = E_FADE.IN;
		}
	}

	/// <summary>
	/// Subtracts one for the INVALID entry.
	/// </summary>
	public static int GetCount(){
		int nNum = System.Enum.GetValues(typeof(E_BGM)).Length;
		return nNum - 1;
	}
	/// <summary>
	/// The value is not clamped and is applied on the next Update; passing false keeps it only for
	/// this session.
	/// </summary>
	public static void SetVolume(int nVolume, bool bUpdatePrefs=true)
	{
		Inst.m_nVolume = nVolume;
		if( bUpdatePrefs ){
			PlayerPrefs.SetInt("BGMVolume", nVolume);
			PlayerPrefs.Save();
		}
	}
	public static int GetVolume()
	{
		return Inst.m_nVolume;
	}
	public static bool IsSoundOff()
	{
		return Inst.m_nVolume == 0 ? true : false;
	}

	/// <summary>
	/// Rows follow E_BGM order and columns follow E_STATE order. An empty intro, as for SEA and
	/// CARIB, means the loop channel plays alone.
	/// </summary>
	static string[,] STR_PATH = new string[,]{
		{ string.Empty,								string.Empty			},		// INVALID,   
		{ "DataBGM/M01_INTRO",						"DataBGM/M01_LOOP"		},		// TOWN
		{ string.Empty,								"DataBGM/M02_LOOP"		},		// SEA,       
		{ "DataBGM/M03_INTRO",						"DataBGM/M03_LOOP"		},		// BATTLE,    
		{ "DataBGM/M04_INTRO",						"DataBGM/M04_LOOP"		},		// NEW,       
		{ string.Empty,								"DataBGM/M05_LOOP"		},		// CARIB,     
		{ "DataBGM/M06_INTRO",						"DataBGM/M06_LOOP"		},		// INDIA,     
		{ "DataBGM/M07_INTRO",						"DataBGM/M07_LOOP"		},		// ORIENT,    
	};

	/// <summary>
	/// The loop clip is required and the intro is optional. The fade level is not reset here, so it
	/// normally starts from zero after a fade-out.
	/// </summary>
	protected int PlayInternal(E_BGM eBGM)
	{
		AudioClip intro = GetAudioClip( eBGM, E_STATE.INTRO );
		AudioClip loop = GetAudioClip( eBGM, E_STATE.LOOP );
		if( loop == null ){
			return -1;
		}

		AudioSource rChIntro = GetChanel( E_STATE.INTRO );
		AudioSource rChLoop = GetChanel( E_STATE.LOOP );
		if( rChIntro == null || rChLoop == null ){
			return -1;
		}

		m_eBGM = eBGM;
		// Intro
		PreparePlay(rChIntro, intro);
		PreparePlay(rChLoop, loop);
		m_isLoopFake = intro != null ? true : false;

		if( IsSoundOff() == false ){
			m_eFade = E_FADE.IN;
		}
		return 0;
	}

	/// <summary>
	/// Static cache with one intro and one loop clip per track, filled by GetAudioClip and never
	/// cleared here.
	/// </summary>
	public static AudioClip rAudioClip01_INTRO = null;
	public static AudioClip rAudioClip01_LOOP = null;
	public static AudioClip rAudioClip02_INTRO = null;
	public static AudioClip rAudioClip02_LOOP = null;
	public static AudioClip rAudioClip03_INTRO = null;
	public static AudioClip rAudioClip03_LOOP = null;
	public static AudioClip rAudioClip04_INTRO = null;
	public static AudioClip rAudioClip04_LOOP = null;
	public static AudioClip rAudioClip05_INTRO = null;
	public static AudioClip rAudioClip05_LOOP = null;
	public static AudioClip rAudioClip06_INTRO = null;
	public static AudioClip rAudioClip06_LOOP = null;
	public static AudioClip rAudioClip07_INTRO = null;
	public static AudioClip rAudioClip07_LOOP = null;
	
	protected AudioClip GetAudioClip(E_BGM eBGM, E_STATE eState)
	{
		string path = STR_PATH[ (int)eBGM, (int)eState ];
		// An empty path returns null without any load.
		if(path == string.Empty){
			return null;
		}

		switch(eBGM){
		case E_BGM.TOWN:
			if( eState == E_STATE.INTRO && rAudioClip01_INTRO != null )	return rAudioClip01_INTRO;
			else if( eState == E_STATE.LOOP && rAudioClip01_LOOP != null )	return rAudioClip01_LOOP;	break;
		case E_BGM.SEA:
			if( eState == E_STATE.INTRO && rAudioClip02_INTRO != null )	return rAudioClip02_INTRO;
			else if( eState == E_STATE.LOOP && rAudioClip02_LOOP != null )	return rAudioClip02_LOOP;	break;
		case E_BGM.BATTLE:
			if( eState == E_STATE.INTRO && rAudioClip03_INTRO != null )	return rAudioClip03_INTRO;
			else if( eState == E_STATE.LOOP && rAudioClip03_LOOP != null )	return rAudioClip03_LOOP;	break;
		case E_BGM.NEW:
			if( eState == E_STATE.INTRO && rAudioClip04_INTRO != null )	return rAudioClip04_INTRO;
			else if( eState == E_STATE.LOOP && rAudioClip04_LOOP != null )	return rAudioClip04_LOOP;	break;
		case E_BGM.CARIB:
			if( eState == E_STATE.INTRO && rAudioClip05_INTRO != null )	return rAudioClip05_INTRO;
			else if( eState == E_STATE.LOOP && rAudioClip05_LOOP != null )	return rAudioClip05_LOOP;	break;
		case E_BGM.INDIA:
			if( eState == E_STATE.INTRO && rAudioClip06_INTRO != null )	return rAudioClip06_INTRO;
			else if( eState == E_STATE.LOOP && rAudioClip06_LOOP != null )	return rAudioClip06_LOOP;	break;
		case E_BGM.ORIENT:
			if( eState == E_STATE.INTRO && rAudioClip07_INTRO != null )	return rAudioClip07_INTRO;
			else if( eState == E_STATE.LOOP && rAudioClip07_LOOP != null )	return rAudioClip07_LOOP;	break;
		default:
			break;
		}

		// The path is split into folder and name, so "DataBGM/M01_LOOP" becomes "DataBGM/" and
		// "M01_LOOP". Only bundle results are cached; Resources loads are not.
		AudioClip rClip = MgrGVBundle.GetSound<AudioClip>("DataBGM/", path.Replace("DataBGM/", string.Empty));
		if(rClip != null){
			// キャッシュ.
			switch(eBGM){
			case E_BGM.TOWN:
				if( eState == E_STATE.INTRO )	rAudioClip01_INTRO = rClip;
				else if( eState == E_STATE.LOOP )	rAudioClip01_LOOP = rClip;	break;
			case E_BGM.SEA:
				if( eState == E_STATE.INTRO )	rAudioClip02_INTRO = rClip;
				else if( eState == E_STATE.LOOP )	rAudioClip02_LOOP = rClip;	break;
			case E_BGM.BATTLE:
				if( eState == E_STATE.INTRO )	rAudioClip03_INTRO = rClip;
				else if( eState == E_STATE.LOOP )	rAudioClip03_LOOP = rClip;	break;
			case E_BGM.NEW:
				if( eState == E_STATE.INTRO )	rAudioClip04_INTRO = rClip;
				else if( eState == E_STATE.LOOP )	rAudioClip04_LOOP = rClip;	break;
			case E_BGM.CARIB:
				if( eState == E_STATE.INTRO )	rAudioClip05_INTRO = rClip;
				else if( eState == E_STATE.LOOP )	rAudioClip05_LOOP = rClip;	break;
			case E_BGM.INDIA:
				if( eState == E_STATE.INTRO )	rAudioClip06_INTRO = rClip;
				else if( eState == E_STATE.LOOP )	rAudioClip06_LOOP = rClip;	break;
			case E_BGM.ORIENT:
				if( eState == E_STATE.INTRO )	rAudioClip07_INTRO = rClip;
				else if( eState == E_STATE.LOOP )	rAudioClip07_LOOP = rClip;	break;
			default:
				break;
			}
			return rClip;
		}
		return Resources.Load(path) as AudioClip;
	}

	protected AudioSource GetChanel(E_STATE eState)
	{
		switch(eState){
		case E_STATE.INTRO:		return CH_INTRO;
		case E_STATE.LOOP:		return CH_LOOP;
		}
		return null;
	}

	protected void InitInternal()
	{
		if(PlayerPrefs.HasKey("BGMVolume")){
			m_nVolume = PlayerPrefs.GetInt("BGMVolume");
		}
	}

	/// <summary>
	/// 音量を計算します. 計算した値を適応する.
	/// </summary>
	private void ApplyVolume()
	{
		// For example, a fade time of 0.25 at volume 5 gives 0.25 / 0.5 × 0.5 = 0.25. The volume
		// is 0 whenever the app is inactive.
		float fVolume = m_fFadeTime / FADE_TIME * ( m_nVolume / 10.0f );
		if(MgrGVApp.IS_ACTIVE == false)
			fVolume = 0f;
		AudioSource intro = Inst.GetChanel( E_STATE.INTRO );
		if( intro != null ){
			intro.volume = fVolume;
		}
		AudioSource loop = Inst.GetChanel( E_STATE.LOOP );
		if( loop == null ){
			return;
		}
		// While the loop is only pre-started, its channel is left at the zero volume set by
		// PreparePlay.
		if( m_isLoopFake ){
			ReOrderLoop();
		}else{
			loop.volume = fVolume;
		}
	}
	/// <summary>
	/// ループの再計算.
	/// </summary>
	private void ReOrderLoop()
	{
		// After the loop channel has run at least m_waitFakeLoop seconds, it is restarted once to
		// line up with the intro, and from then on it follows the fade.
		AudioSource loop = GetChanel( E_STATE.LOOP );
		// 再生が早すぎる場合は待つ.
		if( m_waitFakeLoop > loop.time ) return;
		
		m_isLoopFake = false;
		loop.Stop();
		AudioSource intro = GetChanel( E_STATE.INTRO );
		// 遅延を設定.
		float rate = GetDelayRate();
		PreparePlayDelay( loop, intro, rate );
	}

	/// <summary>
	/// TOWN, NEW, INDIA and ORIENT get a lead of 0.1 × 0.375 = 0.0375 s and BATTLE gets 0.05 s.
	/// Other tracks get 0, so the loop would start exactly at the intro's end.
	/// </summary>
	private float GetDelayRate()
	{
		float rate = 0f;
		// 曲の後半にループする際, ループ始まりはWAVファイルの終わりではない(フェードアウトが顕著な音源はタイミングよくループするように書き出してある)ので、ループ位置を算出する際に補正値を算出する.
		if( m_eBGM == E_BGM.TOWN || m_eBGM == E_BGM.NEW || m_eBGM == E_BGM.INDIA || m_eBGM == E_BGM.ORIENT ){
			rate = 0.375f;
		}else if( m_eBGM == E_BGM.BATTLE ){
			rate = 0.5f;
		}
		return rate;
	}

	/// <summary>
	/// Loads the reserved track's clips during the fade-out, so starting it later reads the cache.
	/// </summary>
	private static void CacheAudioClip()
	{
		Inst.GetAudioClip( Inst.m_eReserve, E_STATE.INTRO );
		Inst.GetAudioClip( Inst.m_eReserve, E_STATE.LOOP );
	}

	/// <summary>
	/// Zeroing the volume hands level control to ApplyVolume; a null clip clears the channel
	/// without playing it.
	/// </summary>
	private void PreparePlay(AudioSource rSource, AudioClip rClip)
	{
		rSource.clip = rClip;
		if(rClip != null){
			rSource.PlayDelayed(0f);
			rSource.volume = 0.0f;
		}
	}
	private float PreparePlayDelay(AudioSource rPrepare, AudioSource rPlaying, float skipRate=1f)
	{
		// For example, a 30 s intro at time 0.5 with rate 0.375 gives a delay of 30 − 0.5 − 0.0375
		// = 29.4625 s. The intro clip is present here because m_isLoopFake needs it.
		float res = rPlaying.clip.length - rPlaying.time - m_skipTime * skipRate;
		rPrepare.PlayDelayed( res );
		return res;
	}
}
