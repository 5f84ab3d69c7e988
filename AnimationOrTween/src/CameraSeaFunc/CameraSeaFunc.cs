/*
 * Provides time-keyed position keys and a list that interpolates between them. ComparableTime
 * holds a float time and orders instances by it, and Timer advances that time each frame by
 * Time.deltaTime. TimePosition adds a position that can be mirrored on X, while its subclasses fix
 * whether mirroring applies and whether SetGlobal may replace the position later. TimePositionList
 * keeps keys in insertion order and answers, for a given time, whether the path has started or
 * ended and what position lies between the neighbouring keys. Those answers hold only when keys
 * are added in ascending time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CameraSeaFunc
{
	public class ComparableTime : ITimer, IComparable
	{
		private float m_time;

		public ComparableTime( float time = 0 )
		{
			TIME = time;
		}

		public float TIME { get { return m_time; } protected set { m_time = value; } }

		public void Reset()
		{
			TIME = 0.0f;
		}

		/// <summary>
		/// Orders by the sign of the time difference, so the result is -1, 0 or 1; obj must be an
		/// ITimer or the cast throws, so a sort that mixes in other types fails.
		/// </summary>
		public int CompareTo(object obj)
		{
			return Math.Sign( TIME - ( (ITimer)obj ).TIME );
		}

		public override string ToString()
		{
			return base.ToString() + ":" + TIME.ToString();
		}
	}

	// 時間加減算機
	public class Timer : ComparableTime
	{
		public Timer() : base() { }

		/// <summary>
		/// Adds the frame time to TIME and returns the running total, so it has to be called once
		/// per frame to track elapsed seconds; Reset sets it back to zero.
		/// </summary>
		public float Update()
		{
			TIME += Time.deltaTime;
			return TIME;
		}
	}

	public class TimePosition : ComparableTime
	{
		private Vector3 m_position = Vector3.zero;

		public Vector3 POSITION { get { return m_position; } protected set { m_position = value; } }

		/// <summary>
		/// Sentinel position that marks a removal key; IsRemove compares interpolated positions
		/// against it.
		/// </summary>
		private static readonly Vector3 vRemovePosition = new Vector3( -99999.0f, -99999.0f, -99998.0f );
		public static Vector3 REMOVE_COMMAND { get { return vRemovePosition; } }

		public TimePosition( float time, Vector3 position ) : base()
		{
			TIME = time;
			POSITION = position;
		}

		/// <summary>
		/// Mirrors east-west by negating X of a copy, so (3,1,2) reads as (-3,1,2) while the stored
		/// position is left unchanged.
		/// </summary>
		public virtual Vector3 GetPosition( bool isReverse )
		{
			if( !isReverse )
			{
				return POSITION;
			}

			// 東西方向の反転を行う
			Vector3 vRot = POSITION;
			vRot.x *= -1.0f;
			return vRot;
		}
		public void AddTime( float _fTime )
		{
			TIME += _fTime;
		}

		/// <summary>
		/// The memberwise copy is independent of the original because the fields are a float and a
		/// Vector3 struct.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	// 反転が行われない時間座標の位置オフセット
	public class TimePositionNoReverse : TimePosition
	{
		public TimePositionNoReverse( float _fTime, Vector3 _vOffset ) : base( _fTime, _vOffset ) { }

		/// <summary>
		/// Passes false to the base, so the flag is ignored and this key type is never mirrored.
		/// </summary>
		public override Vector3 GetPosition( bool isReverse )
		{
			// 反転を行わない座標を返す
			return base.GetPosition( false );
		}
	}

	// 反転が行われない時間座標の位置オフセットで座標系の変換を行う
	public sealed class TimePositionNoReverseToGlobal : TimePositionNoReverse, IGlobalPosition
	{
		public TimePositionNoReverseToGlobal( float _fTime, Vector3 _vOffset ) : base( _fTime, _vOffset ) { }
		public void SetGlobal( Vector3 _offset ) { POSITION = _offset; }
	} 

	// カメラの直下にある座標系
	public sealed class TimePositionFromCamera : TimePosition, IRelativeFromCamera
	{
		public TimePositionFromCamera( float _fTime, Vector3 _vOffset ) : base( _fTime, _vOffset ) { }
	}

	// カメラの直下にある座標系からグローバル座標系へ補正する
	public sealed class TimePositionFromCameraToGlobal : TimePosition, IGlobalPosition, IRelativeFromCamera
	{
		public TimePositionFromCameraToGlobal( float _fTime, Vector3 _vOffset ) : base( _fTime, _vOffset ) { }

		public void SetGlobal( Vector3 _offset ) { POSITION = _offset; }
	}

	public class TimePositionList : ICloneable
	{
		private List<TimePosition> m_list = new List<TimePosition>();
		public int COUNT { get { return m_list.Count; } }

		public void ForEach(System.Action<TimePosition> action)
		{
			m_list.ForEach( action );
		}

		public TimePositionList()
		{
		}

		/// <summary>
		/// Gives the runtime type of the first key only, or null for an empty list; later keys may
		/// be of other TimePosition types.
		/// </summary>
		public Type GetListType()
		{
			if (0 == m_list.Count)
			{
				return null;
			}
			return m_list[0].GetType();
		}

		public TimePosition GetTop()
		{
			if( 0 == m_list.Count )
			{
				return null;
			}

			return m_list[0];
		}

		public void Clear()
		{
			m_list.Clear();
		}

		/// <summary>
		/// Appends without sorting; IsOnTime, IsOutOfDate and GetPosition treat index 0 as the
		/// earliest key and the last index as the latest.
		/// </summary>
		public void Add(TimePosition _offsetData)
		{
			m_list.Add( _offsetData );
		}

		public bool IsOnTime( float _fTime )
		{
			// リストが存在していなければ
			if( 0 == m_list.Count )
			{
				return false;
			}

			// 時間でリストを開始する
			return _fTime >= m_list[0].TIME;
		}

		// 時間でのリストの期限切れかどうかを調べる
		public bool IsOutOfDate(float _fTime)
		{
			// リストが存在していなければ期限切れではないと見なす
			if( 0 == m_list.Count )
			{
				return false;
			}

			// 最後の時間を過ぎていれば期限切れとする
			return _fTime > m_list[ m_list.Count - 1 ].TIME;
		}

		// 時間で補間し、位置を見つけてくる
		public Vector3 GetPosition( float _fTime, bool isReverse = false )
		{
			// リストが存在していなければ原点を返す
			if( 0 == m_list.Count )
			{
				return Vector3.zero;
			}

			// 初期座標設定よりも前の座標を求めるのならば、補間を行う
			if (_fTime < m_list[0].TIME)
			{
				return Vector3.Lerp(Vector3.zero, m_list[ 0 ].GetPosition( isReverse ), _fTime / m_list[0].TIME);
			}

			// 期限切れであれば最後の座標を返す
			if( IsOutOfDate( _fTime ) )
			{
				return m_list[ m_list.Count - 1 ].GetPosition( isReverse );
			}

			// Walks forward to the segment whose next key is still ahead. With keys at 0, 2 and 4
			// and time 3, i=0 is skipped because 3 >= 2, then i=1 gives (3-2)/(4-2)=0.5 between
			// keys 1 and 2. Time 4 skips both segments and returns the last key.
			for (int i = 0; i < m_list.Count; i++)
			{
				// 次の座標を過ぎている時には次の区間へ進む
				if( i < ( m_list.Count - 1 ) && _fTime >= m_list[ i + 1 ].TIME )
				{
					continue;
				}

				// 最後までたどり着いていれば、それを最後の構造体の位置情報とみなす
				if( i == ( m_list.Count - 1 ) )
				{
					return m_list[ i ].GetPosition( isReverse );
				}

				// 線形補間式にする
				float fval = ( _fTime - m_list[i].TIME ) / ( m_list[ i + 1 ].TIME - m_list[ i ].TIME );
				return Vector3.Lerp( m_list[ i ].GetPosition( isReverse ), m_list[ i + 1 ].GetPosition( isReverse ), fval );
			}
			return Vector3.zero;
		}

		/// <summary>
		/// True where the unmirrored interpolated position equals the sentinel, such as at or after
		/// a final key holding REMOVE_COMMAND; between a normal key and a sentinel key the blend is
		/// some other point.
		/// </summary>
		public bool IsRemove(float _fTime)
		{
			Vector3 vPos = GetPosition( _fTime, false );
			return TimePosition.REMOVE_COMMAND == vPos;
		}

		// 相対的なタイムを追加する、これは船の座標からの追加時のみ使用
		public void AddTime( float _fTime )
		{
			foreach( TimePosition data in m_list )
			{
				data.AddTime( _fTime );
			}
		}

		/// <summary>
		/// Deep copy in which each key is cloned, so shifting times on the copy leaves this list
		/// untouched.
		/// </summary>
		public object Clone()
		{
			TimePositionList copy = new TimePositionList();
			copy.m_list = new List<TimePosition>( m_list.Count );
			m_list.ForEach( item => {
				copy.m_list.Add( (TimePosition)item.Clone() );
			} );
			return copy;
		}
	}
}
