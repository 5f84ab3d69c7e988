/*
 * Plays sound effects through two fixed pools of Unity AudioSources, one for one-shots and one for
 * loops. Each channel is tagged with the E_SE it is playing, so later calls can find or stop it.
 * Static entry points go through the lazily created singleton Inst, which runs InitInternal to
 * size the tag arrays and restore the saved volume before any playback. A clip is looked up in the
 * asset bundle first and then in Resources, placed on a free channel, and set up as a 3D source;
 * when no one-shot channel is free, the longest-playing one is taken. Update scales channel
 * volumes while a fade is running, and a scene load stops everything.
 */
using System;
using UnityEngine;

/// <summary>
/// SE管理クラス
/// </summary>
public class MgrGVSE : MonoBehaviour
{
	/// <summary>
	/// Length of a full fade in seconds; Update moves m_fFadeTime between 0 and this value and
	/// scales volume by their ratio.
	/// </summary>
	protected const float FADE_TIME = 0.5f;			//フェード時間

	/// <summary>
	/// Volume levels on a 0 to 10 scale, divided by 10 to give AudioSource.volume. InitInternal
	/// expects one entry per E_SE value and logs an error when the lengths differ. SetVolume and
	/// the saved setting write the same level into every entry, and GetVolume and IsSoundOff read
	/// entry 0.
	/// </summary>
	public int[] VOLUME = { 5 };				//初期値ボリューム

	/// <summary>
	/// Pool for one-shot effects, index-aligned with m_arTag; when every source is busy the
	/// longest-playing one is stopped and reused.
	/// </summary>
	public AudioSource[] CH_ARRAY;				//ワンショットチャンネル
	/// <summary>
	/// Pool for looping effects, index-aligned with m_arLoopTag; unlike the one-shot pool, a play
	/// request fails with -1 when no source is idle.
	/// </summary>
	public AudioSource[] LOOP_CH_ARRAY;			//ループ再生チャンネル

	//MgrGVSEで使用しているチャンネルに
	//何のSEが鳴っているかのタグ
	private E_SE[] m_arTag;
	/// <summary>
	/// Tags stay set after a clip ends on its own: ClearTagIfNotPlay resets finished one-shot tags,
	/// and loop tags are reset only by the Stop methods.
	/// </summary>
	private E_SE[] m_arLoopTag;

	/// <summary>
	/// フェードの状態
	/// </summary>
	protected enum E_FADE
	{
		NONE = 0,			//フェードしていない
		IN,					//フェードイン中
		OUT,				//フェードアウト中
		/// <summary>
		/// Update changes channel volumes only in IN and OUT; NONE and PLAY leave them as the last
		/// play or SetVolume set them.
		/// </summary>
		PLAY				//再生状態
	}

	protected E_FADE m_eFade;							//フェードの状態
	/// <summary>
	/// Seconds of fade progress, from 0 (silent) to FADE_TIME (full). FadeIn and FadeOut do not
	/// reset it, so a reversed fade continues from the current level.
	/// </summary>
	protected float m_fFadeTime;						//フェード経過時間

	//SEが格納されているパス
	private static string[] STR_PATH = 
	{
		string.Empty,
		string.Empty,
		string.Empty,
		"DataSE/03_PLAYER_WIN",				//勝った
		"DataSE/04_PLAYER_LOSE",				//負けた
		"DataSE/05_IKKIUCHI_SE",				//一気討ちSE
		"DataSE/06_STAMP",					//スタンプ
		"DataSE/07_SEARCH_L",				//探索
		"DataSE/09_LAUNCH_TRAP",				//トラップ投擲
		"DataSE/09_SEAGULL_L",				//海鳥
		"DataSE/10_SPLASH_WAVE_L",			//波しぶき
		"DataSE/11_USE_SKILL",				//スキル使用時
		"DataSE/12_RECOVER_STATUS",			//状態異常回復
		"DataSE/13_REPEAR",					//応急修理
		"DataSE/14_HEAL_CREW",				//船員回復
		"DataSE/15_PRAM_UP",					//船底のUPイメージ　船出力
		"DataSE/16_DISCOVER",				//他プレイヤー発見時
		"DataSE/17_ALGAE_L",					//藻
		"DataSE/18_MOUSE",					//メッセージ送りSE
		"DataSE/19_SNOWSTORM_L",				//吹雪
		"DataSE/20_SCURVY",					//壊血病
		"DataSE/21_STRANDING",				//座礁SE
		"DataSE/22_DRIFTICE",				//薄氷
		"DataSE/23_HOT",						//暑さ
		"DataSE/24_FIGHT_L",					//戦闘
		"DataSE/25_OVERLOAD",				//過重
		"DataSE/25_BATTLE_START",			//戦闘開始
		"DataSE/29_BATTLE_DRAW",				//戦闘引き分け
		"DataSE/32_CONFUSION_L",			//混乱
		"DataSE/33_BURNING_L",				//炎上
		"DataSE/37_SHOT_CANNON_SMALL",		//砲弾発射小
		"DataSE/38_SHOT_CANNON_MEDIUM",	//砲弾発射中
		"DataSE/39_SHOT_CANNON_BIG",			//砲弾発射大
		"DataSE/40_CANNONBALL_FALL_WATER",	//海面着弾
		"DataSE/41_HIT_CANNON_SMALL",		//着弾小
		"DataSE/42_HIT_CANNON_MEDIUM",		//着弾中
		"DataSE/43_HIT_CANNON_BIG",			//着弾大
		"DataSE/47_HIT_NAPALM_S",			//燃焼小
		"DataSE/48_HIT_NAPALM_M",			//燃焼中
		"DataSE/49_HIT_NAPALM_L",			//燃焼大
		"DataSE/50_HIT_SMOKE",				//汚染霧
		"DataSE/54_HIT_SMOKE_S",				//煙小（噴出口から）
		"DataSE/55_HIT_SMOKE_M",				//煙中（噴出口から）
		"DataSE/56_HIT_SMOKE_L",				//煙大（噴出口から）
		"DataSE/57_SHIP_CONFLICT",			//船の衝突
		"DataSE/58_SWORD_BATTLE_SOUND_L",	//剣
		"DataSE/59_SHOT_ARMOR_PIERCING_S",	//徹甲弾発射小
		"DataSE/60_SHOT_ARMOR_PIERCING_M",	//徹甲弾発射中
		"DataSE/61_SHOT_ARMOR_PIERCING_L",	//徹甲弾発射大
		"DataSE/62_HIT_ARMOR_PIERCING_SMALL",//徹甲弾着弾小
		"DataSE/63_HIT_ARMOR_PIERCING_MDEUM",//徹甲弾着弾中
		"DataSE/64_HIT_ARMOR_PIERCING_LARGE",//徹甲弾着弾大
		"DataSE/65_ROBBERY",					//強盗
		"DataSE/66_COMPLETE_TRADING",		//交易大成功
		"DataSE/67_INVESTMENT",				//投資
		"DataSE/68_CITY_LEVELUP",			//ランクアップの演出
		"DataSE/69_NEWTRADEGOODS",			//新交易品
		"DataSE/70_PLAYER_LEVELUP",			//レベルアップ
		"DataSE/71_GET_SCROLL",				//漂着アイテム入手
		"DataSE/73_OPEN_TRESURE",			//宝箱
		"DataSE/74_SELECT",					//選択
		"DataSE/75_DECISION",				//決定
		"DataSE/76_CANCEL",					//キャンセル
		"DataSE/77_CORRECT",					//正解処理
		"DataSE/78_INCORRECT",				//不正解処理
		"DataSE/79_GOOD",					//イベントで良い展開
		"DataSE/80_BAD",						//イベントで悪い展開
		"DataSE/86_TALKING_SOUND",			//おしゃべり
		"DataSE/87_SWIPE",					//スワイプ
		"DataSE/88_WINDOW_SLIDE",			//ウィンドウスライド
		"DataSE/89_RAIN_L",					//雨
		"DataSE/90_METER_UP",				//メーター上昇
		"DataSE/91_COIN_LARGE",				//コイン上昇時（大）
		"DataSE/92_COIN_SMALL",				//コイン上昇時（小）
		"DataSE/94_SCOUT",					//演出指示
		"DataSE/95_CHARA_AWAKE",				//キャラ目覚め
		"DataSE/96_SUB_TITLE",				//サブタイトルのSE
		"DataSE/97_CHARA_BRING",				//キャラ手を振り下ろす
		"DataSE/98_FIREWORKS",				//花火
		"DataSE/99_CHARA_BRING_EF1_Loop",	//テレビ
		"DataSE/100_CHARA_BRING_EF2",		//テレビリリング
		"DataSE/101_CHARA_BRING_EF3",		//果物積み上がり
		"DataSE/102_CHARA_BRING_EF4",		//果物入る
		"DataSE/103_CHARA_BRING_EF5",		//火
		"DataSE/104_CHARA_BRING_EF6",		//煙
		"DataSE/105_CHARA_BRING_EF7",		//煙
		"DataSE/106_SHIP_BUILD",				//船作成
		"DataSE/107_PERFECT_REPAIR",			//完全修復
		"DataSE/108_CHART_CHANGE",			//海図張り替え
	};

	// インスタンス
	private static MgrGVSE instance = null;
	/// <summary>
	/// Looks for a MgrGVSE in the scene, then tries the MgrApp/MgrGVSE prefab, then adds the
	/// component to a new GameObject. A newly made one is parented under the Managers object, which
	/// is kept across scene loads when it is created here. InitInternal runs when the cached
	/// instance is first resolved, so the static methods below can rely on the tag arrays existing.
	/// </summary>
	public static MgrGVSE Inst
	{
		get
		{
			if( null == instance)
			{
				instance = (MgrGVSE)FindObjectOfType( typeof( MgrGVSE));
				if ( null == instance)
				{
					// 新規作成
					GameObject go = (GameObject)Instantiate( Resources.Load( "MgrApp/MgrGVSE"));
					if( null != go)
					{
						instance = go.GetComponent<MgrGVSE>();
					}
					if ( null == instance)
					{
						go = new GameObject( "MgrGVSE");
						instance = go.AddComponent<MgrGVSE>();
					}

					GameObject goMGR = GameObject.Find( "Managers");
					if(goMGR == null)
					{
						goMGR = new GameObject("Managers");
						DontDestroyOnLoad(goMGR);
					}

					instance.transform.parent = goMGR.transform;
				}
				instance.InitInternal();
			}

			return instance;
		}
	}

	/// <summary>
	/// Start
	/// </summary>
	public void Start()
	{

	}

	/// <summary>
	/// Update
	/// </summary>
	public void Update()
	{
		//フェードイン / フェードアウト中

		switch (this.m_eFade)
		{
		case E_FADE.IN:
			{
				// Fade in advances by frame time and clamps at FADE_TIME, so the exact equality
				// test further down can end the fade.
				m_fFadeTime += MgrSystem.DeltaTime() ;
				if (FADE_TIME < m_fFadeTime)
				{
					m_fFadeTime = FADE_TIME;
				}
				break;
			}

		case E_FADE.OUT:
			{
				// Fade out counts down and clamps at 0 for the same equality test.
				m_fFadeTime -= MgrSystem.DeltaTime();
				if (m_fFadeTime < 0.0f)
				{
					m_fFadeTime = 0.0f;
				}
				break;
			}
		}


		if (this.m_eFade == E_FADE.IN ||
			this.m_eFade == E_FADE.OUT)
		{
			// Only tagged channels are rescaled. Example: with m_fFadeTime 0.25 and level 5,
			// volume becomes 0.25 / 0.5 × 5 / 10 = 0.25.
			for (int nCh = 0; nCh < Inst.m_arTag.Length; nCh++)
			{
				if (Inst.m_arTag[nCh] == E_SE.INVALID)
					continue;

				AudioSource source = Inst.CH_ARRAY[nCh];
				source.volume = (this.m_fFadeTime / FADE_TIME) * ((float)VOLUME[nCh] / 10f);
			}

			// A DIG_LOOP channel follows the BGM manager's volume and mute state instead of the
			// effect level, matching how PlayLoopInternal started it.
			bool bIsSoundOff = MgrGVBGM.IsSoundOff();

			for (int nCh = 0; nCh < Inst.m_arLoopTag.Length; nCh++)
			{
				if (Inst.m_arLoopTag[nCh] == E_SE.INVALID)
					continue;

				AudioSource source = Inst.LOOP_CH_ARRAY[nCh];
				float fTargetVolume = (float)VOLUME[nCh] / 10f;
				
				if (Inst.m_arLoopTag[nCh] == E_SE.DIG_LOOP)
				{
					fTargetVolume = (!bIsSoundOff) ? (float)MgrGVBGM.GetVolume() / 10f : 0.0f;
				}
				
				source.volume = fTargetVolume * this.m_fFadeTime / FADE_TIME;
			}
		}

		switch (this.m_eFade)
		{
		case E_FADE.IN:
			{
				// Equality holds because the clamp above sets the value exactly; the new state
				// stops the per-frame volume updates.
				if (this.m_fFadeTime == FADE_TIME)
				{
					this.m_eFade = E_FADE.PLAY;
				}
				break;
			}

		case E_FADE.OUT:
			{
				if (this.m_fFadeTime == 0f)
				{
					this.m_eFade = E_FADE.NONE;
				}
				break;
			}
		}
	}
	/// <summary>
	/// レベル変更時
	/// </summary>
	private void  OnLevelWasLoaded()
	{
		// Unity calls this after a scene load; every channel is stopped and untagged so no effect
		// carries into the new scene.
		Stop();
	}

	/// <summary>
	/// 再生
	/// </summary>
	public static int Play(E_SE _se, Vector3 vPos, float fPitch = 1.0f)
	{
		// While the app is inactive nothing plays and 0 is returned, the same value as a
		// successful play.
		if (!MgrGVApp.IS_ACTIVE)
		{
			return 0;
		}
		return Inst.PlayInternal(_se, vPos, fPitch);
	}

	/// <summary>
	/// 再生
	/// </summary>
	public static int Play(E_SE _se, float fPitch = 1.0f)
	{
		if (!MgrGVApp.IS_ACTIVE)
		{
			return 0;
		}
		// Without a position the source sits at the world origin; as a fully 3D source, its
		// loudness then depends on the listener's distance from it.
		return Inst.PlayInternal(_se, Vector3.zero, fPitch);
	}

	/// <summary>
	/// 再生
	/// </summary>
	public static int PlayLoop(E_SE eSe, Vector3 vPos)
	{
		// DIG_LOOP is still started while the app is inactive; PlayLoopInternal gives it volume 0,
		// so it plays silently.
		if (!MgrGVApp.IS_ACTIVE && eSe != E_SE.DIG_LOOP)
		{
			return 0;
		}
		return Inst.PlayLoopInternal(eSe, vPos);
	}

	/// <summary>
	/// 再生
	/// </summary>
	public static int PlayLoop(E_SE eSe)
	{
		if (!MgrGVApp.IS_ACTIVE && eSe != E_SE.DIG_LOOP)
		{
			return 0;
		}
		return Inst.PlayLoopInternal(eSe, Vector3.zero);
	}

	/// <summary>
	/// 停止
	/// </summary>
	public static void Stop()
	{
		for( int nCh = 0; nCh < Inst.CH_ARRAY.Length; nCh++)
		{
			AudioSource source = Inst.CH_ARRAY[nCh];
			source.Stop();
			Inst.m_arTag[nCh] = E_SE.INVALID;
		}

		for( int nCh = 0; nCh < Inst.LOOP_CH_ARRAY.Length; nCh++)
		{
			AudioSource source = Inst.LOOP_CH_ARRAY[nCh];
			source.Stop();
			Inst.m_arLoopTag[nCh] = E_SE.INVALID;
		}
	}

	/// <summary>
	/// 指定SE停止
	/// </summary>
	public static void Stop(E_SE eSE)
	{
		// Every channel tagged with eSE is stopped, so several copies of one effect all end.
		for (int nCh = 0; nCh < Inst.CH_ARRAY.Length; nCh++)
		{
			if (Inst.m_arTag[nCh] == eSE)
			{
				AudioSource source = Inst.CH_ARRAY[nCh];
				source.Stop();
				Inst.m_arTag[nCh] = E_SE.INVALID;
			}
		}

		for (int nCh = 0; nCh < Inst.LOOP_CH_ARRAY.Length; nCh++)
		{
			if (Inst.m_arLoopTag[nCh] == eSE)
			{
				AudioSource source = Inst.LOOP_CH_ARRAY[nCh];
				source.Stop();
				Inst.m_arLoopTag[nCh] = E_SE.INVALID;
			}
		}
	}

	/// <summary>
	/// ワンショットのSEが鳴っているか
	/// </summary>
	public static bool IsPlayShot()
	{
		// 鳴っていない時のタグはクリアしてしまう
		ClearTagIfNotPlay();
		// Once stale tags are cleared, any remaining tag means a one-shot is still sounding; loop
		// channels are not checked.
		for (int nCh = 0; nCh < Inst.CH_ARRAY.Length; nCh++)
		{
			if (Inst.m_arTag[nCh] != E_SE.INVALID)
				return true;
		}
		return false;
	}

	public static bool IsPlay(E_SE eSE)
	{
		// 鳴っていない時のタグはクリアしてしまう
		ClearTagIfNotPlay();

		// One-shot channels are searched first, then loop channels, and any match counts as
		// playing. Loop tags are not refreshed here, so a loop stays reported until a Stop call
		// clears it.
		int nCH = GetChannel(eSE);

		if ((0 <= nCH))
		{
			return true;
		}

		nCH = GetLoopChannel(eSE);

		if ((0 <= nCH))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// 音再生のフェードアウト
	/// </summary>
	public static void FadeOut()
	{
		// Only the state changes; Update performs the ramp on later frames.
		Inst.m_eFade = E_FADE.OUT;
	}

	/// <summary>
	/// 音再生のフェードイン
	/// </summary>
	public static void FadeIn()
	{
		Inst.m_eFade = E_FADE.IN;
	}

	/// <summary>
	/// SEの数
	/// </summary>
	public static int GetCount()
	{
		// Returns one less than the number of values declared in E_SE.
		int nCount = Enum.GetValues( typeof( E_SE)).Length;
		return nCount - 1;
	}

	/// <summary>
	/// コマンド用選択音
	/// </summary>
	public static void OnCommand()
	{
		// The select sound is skipped while a decision, cancel or window-slide sound is still
		// sounding, so it does not overlap them.
		if (!IsPlay(E_SE.DECISION) && !IsPlay(E_SE.CANCEL) && !IsPlay(E_SE.WINDOW_SLIDE))
		{
			Play(E_SE.SELECT);
		}
	}

	/// <summary>
	/// コマンド用決定音
	/// </summary>
	public static void OnDecide()
	{
		// Decision is suppressed during cancel or select, and OnCancel mirrors this, so whichever
		// of decision and cancel starts first blocks the other.
		if (!IsPlay(E_SE.CANCEL) && !IsPlay(E_SE.SELECT))
		{
			Play(E_SE.DECISION);
		}
	}

	/// <summary>
	/// コマンド用キャンセル音
	/// </summary>
	public static void OnCancel()
	{
		if (!IsPlay(E_SE.DECISION) && !IsPlay(E_SE.SELECT))
		{
			Play(E_SE.CANCEL);
		}
	}

	/// <summary>
	/// オーディオクリップをキャッシュに保存
	/// </summary>
	public static void CacheAudioClip(E_SE _se)
	{
		// Runs the same bundle-then-Resources lookup as playback and discards the clip, so the
		// load happens before the first play.
		Inst.GetAudioClip(_se);
	}

	//ボリューム
	public static void SetVolume(int nVolume, bool bUpdatePrefs = true)
	{
		// Every VOLUME entry gets the same level, so per-effect levels do not survive a call.
		for (int i = 0; i < Inst.VOLUME.Length; i++)
		{
			Inst.VOLUME[i] = nVolume;
		}
		
		// During a fade the sources are left alone, because Update recomputes them from VOLUME
		// each frame. Otherwise every non-null source, idle or not, gets the level directly: 7
		// becomes 0.7.
		if (Inst.m_eFade != E_FADE.IN && Inst.m_eFade != E_FADE.OUT)
		{
			for (int i = 0; i < Inst.CH_ARRAY.Length; i++)
			{
				AudioSource source = Inst.CH_ARRAY[i];

				if (source != null)
				{
					source.volume = ((float)nVolume) / 10f;
				}
			}

			for (int i = 0; i < Inst.LOOP_CH_ARRAY.Length; i++)
			{
				AudioSource source = Inst.LOOP_CH_ARRAY[i];

				if (source != null)
				{
					source.volume = ((float)nVolume) / 10f;
				}
			}
		}

		if (bUpdatePrefs)
		{
			// The level is saved under SEVolume, which InitInternal reads back on the next
			// initialisation.
			PlayerPrefs.SetInt("SEVolume", nVolume);
			PlayerPrefs.Save();
		}
	}
	
	//ボリューム
	public static int GetVolume()
	{
		// Entry 0 stands for all entries, since SetVolume and InitInternal fill them with one
		// value.
		return Inst.VOLUME[0];
	}

	public static bool IsSoundOff()
	{
		if (Inst.VOLUME[0] == 0)
			return true;
		else
			return false;
	}
	
	/// <summary>
	/// 再生
	/// </summary>
	protected int PlayInternal(E_SE _se, Vector3 vPos, float fPitch = 1.0f)
	{

		// Returns -1 when no clip is found or the chosen source is null, and 0 on success; the
		// channel number is not returned.
		AudioClip clip = Inst.GetAudioClip(_se);
		if (null == clip)
		{
			return -1;
		}

		int nCH = FindEmptyChanel();
		if ((nCH < 0))
		{
			Debug.LogError("NoEmptyChannel");
			return -1;
		}

		AudioSource source = CH_ARRAY[nCH];
		if ( null == source)
		{
			return -1;
		}

		source.transform.position = vPos;
		source.clip = clip;
		source.pitch = fPitch;
		float fTargetVolume = 0.0f;	

		// Volume is 0 when the level is 0 or the app is inactive; otherwise it is this effect's
		// VOLUME entry divided by 10. Pitch set here stays on the channel until its next play.
		if (!IsSoundOff ())
		{
			fTargetVolume = (float)VOLUME[(int)_se] / 10f;
		}

		if (!MgrGVApp.IS_ACTIVE)
		{
			fTargetVolume = 0.0f;
		}

		source.volume = fTargetVolume;
		SetDefaultParameterFor3D(source);

		source.Play();
		// Stop(E_SE), IsPlay and the fade loop in Update use this tag to find the channel.
		this.m_arTag[nCH] = _se;

		return 0;
	}
	
	/// <summary>
	/// 再生
	/// </summary>
	protected int PlayLoopInternal(E_SE _se, Vector3 vPos)
	{
		AudioClip clip = Inst.GetAudioClip(_se);
		if (null == clip)
		{
			return -1;
		}

		// No channel is taken over for loops; when every loop source is busy the request fails.
		int nCH = FindEmptyLoopChanel();
		if ((nCH < 0))
		{
			return -1;
		}

		AudioSource source = LOOP_CH_ARRAY[nCH];
		if ( null == source)
		{
			return -1;
		}

		source.transform.position = vPos;
		source.clip = clip;
		float fTargetVolume = 0.0f;

		if (_se == E_SE.DIG_LOOP)
		{
			if (!MgrGVBGM.IsSoundOff())
			{
				fTargetVolume = (float)MgrGVBGM.GetVolume() / 10f;
			}
		}
		else if (!IsSoundOff ())
		{
			fTargetVolume = (float)VOLUME[(int)_se] / 10f;
		}

		if (!MgrGVApp.IS_ACTIVE)
		{
			fTargetVolume = 0.0f;
		}

		source.volume = fTargetVolume;
		SetDefaultParameterFor3D(source);
		
		source.Play();
		this.m_arLoopTag[nCH] = _se;

		return 0;
	}


	// 3D音源用の調整ぱらめーた
	private void SetDefaultParameterFor3D(AudioSource source)
	{
		// Fully 3D with linear rolloff: full volume within 1 unit of the listener, falling to
		// silence at 5000 units.
		source.spatialBlend = 1.0f;				// 2D/3Dサウンドの比率
		source.panStereo = 0.0f;

		source.minDistance = 1f;
		source.maxDistance = 5000;
		source.rolloffMode = AudioRolloffMode.Linear;
		source.spread = 0.0f;					// ステレオもしくはマルチスピーカー設定においては、ステレオもしくは3Dサウンドスペースにおいて空間でサウンドを広げる度合により音量補正

	}

	protected AudioClip GetAudioClip(E_SE _se)
	{
		// バンドルからクリップを取得したら、そっち返す
		string strPath = STR_PATH[(int)_se];
		// The bundle is asked for the bare name under the DataSE/ folder, e.g. DataSE/06_STAMP
		// becomes 06_STAMP. If it yields nothing, the full path is loaded from Resources. The E_SE
		// value is used directly as the STR_PATH index.
		string strName = strPath.Replace("DataSE/", string.Empty);
		AudioClip clip = MgrGVBundle.GetSound<AudioClip>(
			"DataSE/", 
			 strName
			);
		if (null != clip)
		{
			return clip;	
		}
		return Resources.Load(strPath) as AudioClip;
	}

	/// <summary>
	/// Returns the first non-null idle source. If all are busy, the one with the largest playback
	/// time is stopped and reused: with times 0.2, 1.5 and 0.8, channel 1 is taken. Channel 0 is
	/// the fallback when no playing source reports a time above zero.
	/// </summary>
	protected int FindEmptyChanel()
	{
		float fTime = 0f;
		int nChMax = 0;
		for( int nCh = 0; nCh < CH_ARRAY.Length; nCh++)
		{
			AudioSource source = CH_ARRAY[nCh];

			if (( null == source)) continue;

			if ( source.isPlaying)
			{
				if ( fTime < source.time)
				{
					fTime = source.time;
					nChMax = nCh;
				}
				continue;
			}
			return nCh;
		}
		CH_ARRAY[nChMax].Stop();
		return nChMax;
	}

	protected int FindEmptyLoopChanel()
	{
		// Returns the first non-null idle loop source, or -1 when there is none.
		for( int nCh = 0; nCh < LOOP_CH_ARRAY.Length; nCh++)
		{
			AudioSource source = LOOP_CH_ARRAY[nCh];

			if (( null == source)) continue;

			if ( source.isPlaying)
			{
				continue;
			}

			return nCh;
		}
		return -1;
	}

	protected void InitInternal()
	{
		int nSECount = System.Enum.GetValues( typeof( E_SE)).Length;
		int nArrayCount = VOLUME.Length;
		if( nSECount != nArrayCount)
		{
			Debug.LogError( "No Match Se Setting. "+nSECount+"/"+nArrayCount);
		}
		// 前回値を引き継ぐ
		if (PlayerPrefs.HasKey("SEVolume")) 
		{
			// A saved level overrides the inspector values in every entry.
			int savedVolume = PlayerPrefs.GetInt("SEVolume"); 
			for (int i = 0 ; i < nArrayCount ; i++) 
			{
				VOLUME [i] = savedVolume;
			}
		}
		// The tag arrays are sized to the pools, so index nCh in a tag array refers to the
		// same-numbered source.
		m_arTag = new E_SE[CH_ARRAY.Length];
		m_arLoopTag = new E_SE[LOOP_CH_ARRAY.Length];
	}

	/// <summary>
	/// 鳴っていない時のタグはクリアする
	/// </summary>
	private static void ClearTagIfNotPlay()
	{
		// Only one-shot tags are cleared; without this, a finished clip keeps its tag until a Stop
		// call.
		for (int nCh = 0; nCh < Inst.CH_ARRAY.Length; nCh++)
		{
			if (Inst.m_arTag[nCh] == E_SE.INVALID)
				{
					continue;
				}

			if (Inst.CH_ARRAY[nCh].isPlaying == false)
				{
				Inst.m_arTag[nCh] = E_SE.INVALID;
			}
		}
	}

	/// <summary>
	/// 有無に関わらず、SEの場所を返す
	/// </summary>
	private static int GetChannel(E_SE eSE)
	{
		// Returns the first one-shot channel with a matching tag, or -1; callers clear stale tags
		// first, so a match means the clip is still sounding.
		for (int nCh = 0; nCh < Inst.CH_ARRAY.Length; nCh++)
		{
			if (Inst.m_arTag[nCh] == eSE)
			{
				return nCh;
			}
		}
		return -1;
	}

	/// <summary>
	/// 有無に関わらず、SEの場所を返す
	/// </summary>
	private static int GetLoopChannel(E_SE eSE)
	{
		// Same search over loop tags, which ClearTagIfNotPlay does not refresh.
		for (int nCh = 0; nCh < Inst.LOOP_CH_ARRAY.Length; nCh++)
		{
			if (Inst.m_arLoopTag[nCh] == eSE)
			{
				return nCh;
			}
		}
		return -1;
	}
}
