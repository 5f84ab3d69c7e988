/*
 * Spawns one 2D weather or event effect under this window, chosen by the KIND of its GVWP2DEffect
 * parameter. OnCreate reads EFFECT_DELAY: zero or less spawns at once. Otherwise Update counts the
 * delay down with MgrSystem.DeltaTime and spawns when it runs out. Every spawned effect has this
 * window's layer copied onto its transforms. Its MAX_TIME is set to float.MaxValue unless an event
 * gives a nonzero EFFECT_LIFE. SimulateEffect fast-forwards the first particle system found, so
 * playback starts already in progress.
 */
using UnityEngine;

public class GVWnd2DEffect : WndBase 
{
	/// <summary>
	/// Seconds left before the delayed spawn. Zero or below means nothing is pending, which is also
	/// the state after the effect has been made.
	/// </summary>
	private float m_waitTime = 0.0f;
	/// <summary>
	/// 初期化処理
	/// </summary>
	public void Start() 
	{
		base.Start();
	}
	
	/// <summary>
	/// 更新処理
	/// </summary>
	public void Update() 
	{
		base.Update();
		MakeEffectForDelayed();
	}

	/// <summary>
	/// 生成処理
	/// </summary>
	public override void OnCreate()
	{
		GVWP2DEffect rParam = GetParam<GVWP2DEffect>();
		m_waitTime = rParam.EFFECT_DELAY;
		// The immediate spawn happens before base.OnCreate. With a delay of 0.5, the effect
		// appears on the first Update where the summed DeltaTime reaches 0.5.
		if(0 >= m_waitTime)
		{
			MakeEffect();
		}
		base.OnCreate();
	}

	//================================================================================
	// 関数
	//================================================================================
	
	/// <summary>
	/// 雨の作成
	/// </summary>
	protected void MakeRain()
	{
		// 雨を作成
		MakeFallEffect(E_EFFECT.RAIN_2D);
	}
	
	/// <summary>
	/// 雨（大）の作成
	/// </summary>
	protected void MakeRainstorm()
	{
		// 雨を作成
		MakeFallEffect(E_EFFECT.RAINSTORM_2D);
	}

	/// <summary>
	/// 雨（小）の作成
	/// </summary>
	protected void MakeWeakStorm()
	{
		// 雨を作成
		MakeFallEffect(E_EFFECT.WEAKRAINSTORM_2D);
	}

	/// <summary>
	/// 雪の作成
	/// </summary>
	protected void MakeSnow()
	{
		// 雪を作成
		MakeFallEffect(E_EFFECT.SNOW_2D);
	}
	
	/// <summary>
	/// 降るエフェクトの作成
	/// </summary>
	protected void MakeFallEffect(E_EFFECT effect)
	{
		int nID = MgrGVEffect.Emit(effect, transform, false);

		EffectBase effectBase = MgrGVEffect.Find(nID);
		effectBase.MAX_TIME = float.MaxValue;

		SetLayer(effectBase);

		// SetPos is called on this window, not on the emitted effect.
		SetPos(new Vector2(480f, 0f));

		Vector3 pos = effectBase.transform.localPosition;
		// Every falling effect (rain, storm, weak storm, snow) gets local z 10 and a 90 degree
		// rotation about X after it is emitted.
		pos.z = 10.0f;
		effectBase.transform.localPosition = pos;
		effectBase.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
	}

	/// <summary>
	/// 炎天下の作成
	/// </summary>
	protected void MakeSunbaked()
	{
		// SP_Y is passed straight to Emit together with the fixed start position (480, -250, 0).
		const float SP_Y = 300.0f;

		// 炎天下を作成
		int nID = MgrGVEffect.Emit(E_EFFECT.SUNBAKED_2D, transform, new Vector3(480f, -250f, 0), SP_Y);
		EffectBase effectBase = MgrGVEffect.Find(nID);
		effectBase.MAX_TIME = float.MaxValue;

		effectBase.SetStartSize(1.0f);

		SetLayer(effectBase);
	}

	/// <summary>
	/// イベント天候エフェクトの作成
	/// </summary>
	protected void MakeEvent()
	{
		GVWP2DEffect rParam = GetParam<GVWP2DEffect>();

		float depth = 0f;
		// Trap and combat effects move this window to z -200. The intimacy effects move it 25 to
		// the left and to z 40. Other IDs keep the window where it is. The move happens before
		// Emit, which receives this shifted transform.
		switch (rParam.EFFECT_ID)
		{
			case E_EFFECT.TRAP_2D:
			case E_EFFECT.COMBAT_2D:
				depth = -200.0f;
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, depth);
			break;
			
			case E_EFFECT.INTIMACY:
			case E_EFFECT.INTIMACY2:
			case E_EFFECT.INTIMACY3:
				depth = 40.0f;
				transform.localPosition = new Vector3(transform.localPosition.x - 25f, transform.localPosition.y, depth);
			break;

			default:
			break;
		}

		int nID = MgrGVEffect.Emit(rParam.EFFECT_ID, transform, false);
		
		EffectBase effectBase = MgrGVEffect.Find(nID);
		// An EFFECT_LIFE of 0 means no limit; for example, 3 sets MAX_TIME to 3.
		if(rParam.EFFECT_LIFE != 0)
		{
			effectBase.MAX_TIME = rParam.EFFECT_LIFE;
		}
		else
		{
			effectBase.MAX_TIME = float.MaxValue;
		}
		
		SetLayer(effectBase);
	}

	private void MakeEffectForDelayed()
	{
		// Example: with a wait of 0.1 and a delta of 0.06, 0.04 remains. The next 0.06 frame gives
		// -0.02 and spawns the effect, and the guard makes every later call a no-op.
		if(0 >= m_waitTime){return;}
		m_waitTime -= MgrSystem.DeltaTime();
		if (0 < m_waitTime)
		{
			return;
		}
		MakeEffect();
	}

	protected void SetLayer(EffectBase scpEff)
	{
		// GetComponentsInChildren includes the effect's own transform but, by default, skips
		// inactive children, so those keep their layer.
		Transform[] ts = scpEff.gameObject.GetComponentsInChildren<Transform>();
		foreach(Transform t in ts)
		{
			t.gameObject.layer = gameObject.layer;
		}
	}
	private void MakeEffect()
	{
		GVWP2DEffect rParam = GetParam<GVWP2DEffect>();
		
		// 種類別エフェクト
		switch(rParam.KIND)
		{
		// A KIND outside these six cases spawns nothing.
		case GVWP2DEffect.E_KIND.RAIN:
			MakeRain();
			break;
			
		case GVWP2DEffect.E_KIND.STORM:
			MakeRainstorm();
			break;
			
		case GVWP2DEffect.E_KIND.SNOW:
			MakeSnow();
			break;

		case GVWP2DEffect.E_KIND.SUNBAKED:
			MakeSunbaked();
			break;

		case GVWP2DEffect.E_KIND.EVENT:
			MakeEvent();
			break;

		case GVWP2DEffect.E_KIND.WEAK_STORM:
			MakeWeakStorm();
			break;
		}
	}

	/// <summary>
	/// シミュレート放出
	/// </summary>
	public void SimulateEffect()
	{
		ParticleSystem pe = GetComponentInChildren<ParticleSystem>();
		if(null == pe){return;}

		// Simulate with withChildren true also drives child particle systems. After the 5 second
		// simulation the particles are mid-flow, and Play(true) continues from there.
		pe.Simulate(0f, true);  //一度リセット
		
		float t = 5f;
		pe.Simulate(t, true);   //進める
		
		pe.Play(true);         //始める
	}
};
