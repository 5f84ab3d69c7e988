/*
 * Simulates a vertical fall with bounces for a window, each frame, while the window is active.
 * Positive y points down: gravity adds to velocity.y, and the floor is reached when the tracked
 * height m_fBaseY would pass m_fHorizon. SetPhysics should be called first to set the launch
 * velocity, the floor and the bounce factor. On each landing the vertical speed is reversed and
 * scaled, until it drops under the freeze limit and IS_GROUND stops the motion.
 */
using UnityEngine;

public class GVCutIn2DGravity : WndBase{

	//高さ0地点（スタート位置）
	private float m_fHorizon = 0f;

	//現在高さ
	private float m_fBaseY = 0f;
	private bool m_bGround = false;

	//重力加速度
	private float m_fGravity = 9.80f * 100f;

	//ベクトル成分（向き高さ(ｙ成分)）
	private Vector2 m_vVelocity = Vector2.zero;

	//跳ね返り係数
	private float m_fElasticiy = 1f;

	//跳ね返りをここで打ち切る
	private float m_fFreezeVelociy = 20f;

	public GVCutIn2DGravity(){
		
		return;
	}

	public bool IS_GROUND{
		get{ return m_bGround; }
	}

	void Start() {
		base.Start();
		return;
	}
	
	void Update(){
		base.Update();
		if( IsActive() ){
			if( !IS_GROUND ){
				
				// Because down is positive, a rising start needs a negative v0.y. For example, vy
				// -500 with dt 0.02 becomes -480.4 this frame, a step of about -9.6.
				m_vVelocity.y += m_fGravity * MgrSystem.DeltaTime();

				
				Vector2 v = m_vVelocity;
				float dx = m_vVelocity.x * MgrSystem.DeltaTime(); 
				float dy = (m_vVelocity.y) * MgrSystem.DeltaTime() ;

				// The landing step is clamped so the window stops exactly on the horizon and does
				// not overshoot it.
				if( (m_fBaseY + dy ) > m_fHorizon && IsFalling() ){
					float below = (m_fBaseY + dy) - m_fHorizon;
					if( below < 0f){
						Debug.LogError("これは困ります");
					}
					dy = m_fHorizon - m_fBaseY;
					MoveTo( new Vector2(dx,dy));
					m_fBaseY += dy;

					// IsFreezeVelocity reads m_vVelocity, which already includes this frame's
					// gravity. For example, landing at vy 300 with elasticity 0.5 bounces at -150,
					// while a landing under 20 ends the motion.
					if( !IsFreezeVelocity() ){
						//方向の反転と跳ね返り係数の適応
						v.y *= -1f * m_fElasticiy;
					}
					else{
						v = Vector2.zero;
						m_bGround = true;
					}
					m_vVelocity = v;
					
				}
				else{
					MoveTo( new Vector2(dx,dy) );
					m_fBaseY += dy;
					m_vVelocity = v;
				}


				//地面より下に行ったら
				if( m_fBaseY > m_fHorizon ){
					v = Vector2.zero;
					m_bGround = true;
					float below = m_fHorizon - m_fBaseY;
					MoveTo( new Vector2( dx, below ) );
				}
			}
		}
		return;
	}

	public override void OnCreate(){
		
		base.OnCreate();

		return;
	}

	/*
	 * 初速度、現実世界なら計算してもいいが、ゲームということもあって設定値で簡単に計算する
	 * */
	public void SetPhysics( Vector2 v0, float fHorizon, float fElasticy ){
		m_vVelocity = v0;
		m_fHorizon = fHorizon;
		m_fElasticiy = fElasticy;
	}

	/// <summary>
	/// Left empty, so color calls that reach this window do nothing; only SetColorOnce changes its
	/// color.
	/// </summary>
	public override void SetColor( Color _col, bool bRecursive = true ){
	}
	
	public void SetColorOnce( Color _col ){
		base.SetColor(_col);
	}

	protected bool IsUpFromHorizon(){
		return (m_fHorizon > m_fBaseY );
	}

	protected bool IsFalling(){
		return ( m_vVelocity.y > 0f );
	}

	protected bool IsFreezeVelocity(){
		return( Mathf.Abs( m_vVelocity.y ) < m_fFreezeVelociy );
	}
}
