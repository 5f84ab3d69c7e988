/*
 * Schedules timed camera effects and runs each one when its start time arrives. TimeManager holds
 * a list of entries, each tagged with a start time, along with a Timer. On each frame a manager's
 * Update advances the timer and checks whether the head entry is due. If it is, the manager acts
 * on that entry and then removes it. Reserve only appends and only the head is checked, so entries
 * must be reserved in ascending time order. The on/off managers switch the fade, ship display,
 * enemy ship display and lighting, ManagerState passes state changes to CameraSea, and
 * ManagerEffect keeps every started entry alive to emit, move and remove effects.
 */
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

namespace CameraSeaFunc
{
	//===========================================================
	//<T>エフェクト情報
	//===========================================================
	public class EffectInfo
	{
		/// <summary>
		/// INVALID marks an unset or cleared entry, and every loop in ManagerEffect skips such
		/// entries.
		/// </summary>
		private E_EFFECT m_effect = E_EFFECT.INVALID;	//<エフェクトの種類
		/// <summary>
		/// An empty list is what makes ManagerEffect.UpdateEffect emit the effect, and the IDs
		/// stored here are the ones removed on clear.
		/// </summary>
		private List<int> m_effectIDs = new List<int>();
		private TimePositionList m_timeposlist = new TimePositionList();

		public EffectInfo( E_EFFECT _effct, TimePositionList _offsetList )
		{
			m_effect = _effct;
			m_timeposlist = _offsetList;
		}
		public EffectInfo( E_EFFECT _effct, Vector3 _vOffset )
		{
			m_effect = _effct;
			// This overload wraps the single offset as one TimePosition at time 0, inside the list
			// created by the field initializer.
			TIME_POS_LIST.Add( new TimePosition( 0, _vOffset ) );
		}

		//=============プロパティ=============================
		public E_EFFECT EFFECT{
			get{ return m_effect;}
		}
		public TimePositionList TIME_POS_LIST{
			get{ return m_timeposlist;}
		}
		public List<int> EMITTED_ID_LIST{
			get{ return m_effectIDs;}
			set{ m_effectIDs = value;}
		}
		/// <summary>
		/// True only for DISCOVERY_LOOP and DISCOVERY_2D.
		/// </summary>
		public bool IS_IGNORE_ZTEST		{	get{	return ( E_EFFECT.DISCOVERY_LOOP == EFFECT ) || ( E_EFFECT.DISCOVERY_2D == EFFECT );	}}
		//===========================================
		public void Clear()
		{
			// After Clear the effect is INVALID, so an entry still in a manager's list is skipped
			// instead of being emitted again.
			EMITTED_ID_LIST.Clear();
			m_effect = E_EFFECT.INVALID;
			TIME_POS_LIST.Clear();
		}
		//イフェクトを任意のエフェクトに差し替える
		[Conditional("DEBUG_CAMERA_SEA")]
		public void DebugChangeEffect( E_EFFECT _effct )
		{
			// Calls to this method are removed at compile time unless DEBUG_CAMERA_SEA is defined.
			// INVALID is rejected so the debug swap cannot turn the entry into a skipped one.
			if( E_EFFECT.INVALID != _effct){
				m_effect = _effct;
			}
		}
	}

	//時間管理クラス
	public class DataWithTime< T_DATA > : ITimer , System.IComparable
	{
		private float m_fTime;
		private T_DATA m_data;

		public DataWithTime( float _fTime, T_DATA _data )
		{
			m_fTime = _fTime;
			m_data = _data;
		}

		public float TIME	{	get{ return m_fTime;}	}
		public T_DATA DATA	{	get{ return m_data;}	}

		public int CompareTo(object obj)
		{
			// Sign reduces the difference to -1, 0 or 1, giving ascending order by TIME; for
			// example 1.5 against 0.5 gives 1. The cast requires obj to be an ITimer.
			return System.Math.Sign( TIME - ((ITimer)obj).TIME );	//昇順
		}
	}

	//===========================================================
	//<T>当クラスを継承し、時間に影響のあるデータの管理をしていく
	//===========================================================
	public class TimeManager< T > where T : ITimer
	{
		/// <summary>
		/// Entries stay in the order they were reserved, and only index 0 is tested by
		/// IsChangeTime.
		/// </summary>
		protected List< T > m_arDataWithTime = new List<T>();		//<指定秒以降に有効になるデータ
		protected Timer m_timer = new Timer();						//<タイマー

		public TimeManager(){}
		/// <summary>
		/// Indexing an empty List throws, so read this only after IsChangeTime has returned true.
		/// </summary>
		public T LIST_TOP{	get{ return m_arDataWithTime[0];}}
		public float TIME{ get{ return m_timer.TIME;}}

		//次に実行したいことを予約
		public void Reserve( T _t )
		{
			m_arDataWithTime.Add( _t );
		}

		//時間の更新
		public float UpdateTime()
		{
			m_timer.Update();
			return m_timer.TIME;
		}

		//実行タイミングが来ているか
		public bool IsChangeTime()
		{
			// An empty list is never due, which keeps callers from reading LIST_TOP on an empty
			// list.
			if( 0 >= m_arDataWithTime.Count ){  return false;}
			// The test is inclusive: with the timer at 2.0, a head at 1.5 or at 2.0 is due.
			return ( m_timer.TIME >= m_arDataWithTime[0].TIME );
		}

		//現時点で発動しているデータ一覧を取得
		public List< T > GetStartedList()
		{
			List< T > List = new List<T>();
			foreach( T timedata in m_arDataWithTime )
			{
				// Unlike IsChangeTime, this scans every entry, so any entry whose time has passed
				// is returned whatever its position, and it stays returned until removed.
				if( m_timer.TIME < timedata.TIME){  continue;}
				List.Add( timedata );
			}
			return List;
		}

		public void UpdateNextReseve()
		{
			// Removes the head; call it only after IsChangeTime has returned true, because it
			// throws on an empty list.
			m_arDataWithTime.RemoveAt( 0 );		//先頭要素の削除
		}

		public void Clear()
		{
			// The timer is reset as well, so later reservations are measured from zero again.
			m_timer.Reset();
			m_arDataWithTime.Clear();
		}
	}

	public class ManagerOnOff : TimeManager< DataWithTime<bool>>
	{
		public ManagerOnOff(){}

		/// <summary>
		/// Reads the head entry's flag, so it is valid only while the list is non-empty.
		/// </summary>
		public bool ON_OFF{ get{ return LIST_TOP.DATA;}}

		public void Reserve( float _fTime , bool _isOnOff )
		{
			Reserve( new DataWithTime<bool>( _fTime, _isOnOff ) );
		}
	}

	public class ManagerFade : ManagerOnOff , IManager
	{
		private float	m_alphaMax;
		private float	m_duration;
		private Color	m_color;

		public ManagerFade()
		{
			_Init();
		}
		public float ALPHA_MAX
		{
			get{ return m_alphaMax;}
			set	{ m_alphaMax = value;}
		}
		public float DURATION
		{
			get{ return m_duration;}
			set	{ m_duration = value;}
		}
		public Color COLOR
		{
			get{ return m_color;}
			set	{ m_color = value;}
		}

		public void Reset()
		{
			// Restores the default alpha, duration and color and reinitializes the scene fade, but
			// leaves pending reservations in place.
			_Init();
			MgrScene.Inst.FADE_COLOR.Init();
		}
		public void Update()
		{
			UpdateTime();
			// At most one reservation is handled per frame. If two are due, the second waits for
			// the next Update.
			if( false == IsChangeTime()){  return;}

			//登録されている情報から演出を発動する
			if( ON_OFF){
				//特定秒の間、画面が特定の色で染まるエフェクト
				MgrScene.Inst.FADE_COLOR.Out( 0, m_alphaMax , m_duration );
				// For an ON entry the fade runs toward ALPHA_MAX over DURATION in COLOR; an OFF
				// entry calls In instead.
				MgrScene.Inst.FADE_COLOR.ApplyColor( m_color );
			}else{
				//画面エフェクトを徐々に消す
				MgrScene.Inst.FADE_COLOR.In();
			}

			// The head is removed only after ON_OFF has been read from it.
			UpdateNextReseve();
		}

		private void _Init()
		{
			// The defaults are full alpha, a quarter second and white.
			m_alphaMax = 1.0f;
			m_duration = 0.25f;
			m_color = Color.white;
		}

		/// <summary>
		/// The explicit interface member sends IManager.Clear to TimeManager.Clear, which resets
		/// the timer and empties the list.
		/// </summary>
		void IManager.Clear(){	Clear();}
	}
	//============================================
	class ManagerShipDisp : ManagerOnOff , IManager
	{
		public ManagerShipDisp(){}
		public void Update()
		{
			UpdateTime();
			if( false == IsChangeTime()){  return;}

			//登録されている情報から演出を発動する
			MgrGVEventField.Inst.DispShip( ON_OFF );

			// Removing the head lets the next reservation become due on a later frame.
			UpdateNextReseve();
		}

		void IManager.Clear(){	Clear();}
	}
	//============================================
	class ManagerEnemyShipDisp : ManagerOnOff , IManager
	{
		public ManagerEnemyShipDisp(){}
		public void Update()
		{
			UpdateTime();
			if( false == IsChangeTime()){  return;}

			//登録されている情報から演出を発動する
			MgrGVEventField.Inst.DispEnemyShip( ON_OFF );

			UpdateNextReseve();
		}

		void IManager.Clear(){	Clear();}
	}
	//============================================
	class ManagerLight : ManagerOnOff , IManager
	{
		/// <summary>
		/// 9999 means no light is on: TIME minus 9999 stays negative for realistic times, so no
		/// ramp runs.
		/// </summary>
		private float timeOn = 9999;
		public ManagerLight(){}

		/// <summary>
		/// Pops the render settings and clears the on time, but does not clear reservations.
		/// </summary>
		public void Reset(){ MgrGVSky.Inst.PopRenderSettings(); timeOn = 9999;}

		public void Update()
		{
			UpdateTime();
			if( false == IsChangeTime())
			{
				// Between reservations the thunder light ramps as dt*2, capped at 1. For example,
				// switched on at 3.0 and now 3.3 gives 0.6, and anything from 3.5 on gives 1.
				float dt = TIME - timeOn;
				if( 0f <= dt ) {
					MgrGVSky.Inst.ChangeThunerLight( Mathf.Min( 1f, dt * 2 ) );
				}
				return;
			}

			//登録されている情報から演出を発動する
			if( ON_OFF){
				MgrGVSky.Inst.PushRenderSettings();
				// The scheduled time of the head is recorded, not the current timer, so the ramp
				// counts from the reserved moment.
				timeOn = LIST_TOP.TIME;
			}else{
				MgrGVSky.Inst.PopRenderSettings();
				timeOn = 9999;
			}

			UpdateNextReseve();
		}

		void IManager.Clear(){	Clear();}
	}
	//==============================================================
	class ManagerState : TimeManager< DataWithTime<CameraSea.E_STATE> > , IManager
	{
		private CameraSea m_camera = null; 

		public ManagerState( CameraSea camera )
		{
			m_camera = camera;
		}
		public CameraSea.E_STATE STATE
		{
			get
			{
				// NONE is returned whenever the head is not due, including when the list is empty.
				return IsChangeTime() ? LIST_TOP.DATA : CameraSea.E_STATE.NONE;
			}
		}

		public void ReserveNext( float _fTime, CameraSea.E_STATE _state )
		{
			Reserve( new DataWithTime< CameraSea.E_STATE >( _fTime, _state ) );
		}
		public void Update()
		{
			//時間更新
			float currentTime = UpdateTime();
			//現在の時刻に対応する更新を取得
			CameraSea.E_STATE state = this.STATE;
			// When nothing is due the timer has still advanced, and the method returns.
			if( CameraSea.E_STATE.NONE == state ) {  return;}   
			
			//予約情報の削除
			UpdateNextReseve();
			//カメラ演出の状態変化を行なう
			m_camera.ChangeStateInternal( state , currentTime );
		}

		void IManager.Clear(){	Clear();}
	}
	//==============================================================
	internal class ManagerEffect : TimeManager< DataWithTime< EffectInfo > > , IManager
	{
		private CameraSea m_camera = null; 

		public ManagerEffect( CameraSea camera )
		{
			m_camera = camera;
		}
		/// <summary>
		/// Builds a new list from every started entry each time it is read. Cleared entries are
		/// still included with an INVALID effect, and callers skip them.
		/// </summary>
		public List< EffectInfo > ACTIVE_EFFECT_LIST
		{
			get
			{
				List< EffectInfo > effectInfoList = new List<EffectInfo>();
				GetStartedList().ForEach( ( DataWithTime< EffectInfo > dataWithTime ) =>
					{
						effectInfoList.Add( dataWithTime.DATA );
					});
				return effectInfoList;
			}
		}

		//===========================================
		public void Reserve( float _fTime, E_EFFECT _effect )
		{
			// Each Reserve overload passes the effect to MgrGVEffect.CacheSE before storing the
			// entry.
			MgrGVEffect.CacheSE( _effect );
			Reserve( new DataWithTime< EffectInfo >( _fTime, new EffectInfo( _effect, Vector3.zero ) ) );
		}
		public void Reserve( float _fTime, E_EFFECT _effect, Vector3 _vOffset )
		{
			MgrGVEffect.CacheSE( _effect );
			Reserve( new DataWithTime<EffectInfo>( _fTime, new EffectInfo( _effect,_vOffset) ) );
		}
		public void Reserve( float _fTime, E_EFFECT _effect, TimePositionList _offsetlist )
		{
			MgrGVEffect.CacheSE( _effect );
			// The reservation time is given to the offset list's AddTime before the list is stored
			// in the EffectInfo.
			_offsetlist.AddTime( _fTime);
			Reserve( new DataWithTime<EffectInfo>( _fTime, new EffectInfo( _effect, _offsetlist )));
		}

		//===========================================
		public void Clear()
		{
			// Only started entries can hold emitted IDs, so only those are removed before the base
			// Clear empties the list.
			foreach( EffectInfo efctmg in ACTIVE_EFFECT_LIST ){
				if( null == efctmg){  continue;}
				if( E_EFFECT.INVALID == efctmg.EFFECT){  continue;}

				Clear( efctmg );
			}
			base.Clear();
		}

		//===========================================
		public void Update()
		{
			// While the timer still reads 0, every reserved entry gets its initial position,
			// including entries not yet started.
			if( 0 == TIME)
			{
				InitAllEffectGlobalPos();
			}
			UpdateTime();
			UpdateAllEffect();
		}
		//カメラ起動時の各エフェクトの座標を設定する
		private void InitAllEffectGlobalPos()
		{
			foreach( DataWithTime< EffectInfo > rTimeData in m_arDataWithTime)
			{
				EffectInfo effectInfo = rTimeData.DATA;
				if( null == effectInfo){  continue;}
				if( E_EFFECT.INVALID == effectInfo.EFFECT){  continue;}

				//エフェクトの初期座標を設定する
				m_camera.InitGlobalPosition( TIME , effectInfo );
			}
		}

		//すべてのエフェクトを更新
		private void UpdateAllEffect()
		{
			//エフェクトのデータの読み出し
			foreach( EffectInfo efctmg in ACTIVE_EFFECT_LIST )
			{
				if( null == efctmg){  continue;}
				if( E_EFFECT.INVALID == efctmg.EFFECT){  continue;}

				UpdateEffect( efctmg );
			}
		}

		//eventtimerdataを削除する
		private void Clear( EffectInfo _effectInfo )
		{
			//生成エフェクトの削除
			_effectInfo.EMITTED_ID_LIST.ForEach( ( int id ) =>
			{
				MgrGVEffect.RemoveEffectByID( id );
			});
			//エフェクト情報のクリア
			_effectInfo.Clear();
		}

		//指定のエフェクトを更新
		private void UpdateEffect( EffectInfo _effectInfo )
		{
			//エフェクトの生成
			if( 0 == _effectInfo.EMITTED_ID_LIST.Count)
			{
				// A started entry with no IDs is handed to the camera to emit and is not moved
				// this frame. If EmitEffect records no IDs, emission is tried again on the next
				// frame.
				m_camera.EmitEffect( TIME , _effectInfo );
				return;
			}

			//エフェクトの削除
			if( _effectInfo.TIME_POS_LIST.IsRemove( TIME ) )
			{
				// Once IsRemove reports true, the emitted effects are removed and the entry
				// becomes INVALID, though it stays in the list.
				Clear( _effectInfo);
				return;
			}

			//エフェクトの座標更新
			foreach( int id in _effectInfo.EMITTED_ID_LIST)
			{
				EffectBase tmpGO = MgrGVEffect.Find( id );
				// IDs whose effect can no longer be found are skipped.
				if( null == tmpGO){  continue;}

				//エフェクトの座標更新
				if( typeof( TimePositionFromCamera )== _effectInfo.TIME_POS_LIST.GetListType() )
				{
					// Camera-relative lists always place the effect at the position for the
					// current time, reversed when IS_REVERSE is set.
					Vector3 vec =  _effectInfo.TIME_POS_LIST.GetPosition( TIME, m_camera.IS_REVERSE );
					tmpGO.gameObject.transform.localPosition = vec;
				}
				else{
					//追跡オブジェクトを行なわない場合には、逆転処理のみ行なって、
					//追跡処理側でエフェクトが調整するのを待つ
					if( _effectInfo.TIME_POS_LIST.GetTop() is IRelativeFromCamera){  continue;}

					// Reached only when the list's top element is not IRelativeFromCamera.
					Vector3 vec = _effectInfo.TIME_POS_LIST.GetPosition( TIME, m_camera.IS_REVERSE );
					tmpGO.gameObject.transform.localPosition = vec;
				}
			}
		}
	}

	//================================================
	//<T>カメラ演出のステート用データ
	//================================================
	public struct SeaStateMenu
	{
		/// <summary>
		/// Both fields are readonly and set only by the constructor.
		/// </summary>
		public readonly CameraSea.E_STATE	m_state;	
		public readonly string				m_message;	

		public SeaStateMenu( CameraSea.E_STATE _state, string _message )
		{
			m_state = _state;
			m_message = _message;
		}
	}
}
