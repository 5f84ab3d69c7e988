/*
 * A single-method contract: implementers receive a Vector3 offset through SetGlobal.
 */
using UnityEngine;

namespace CameraSeaFunc
{
	// 船の位置からグローバル座標へ置き換えられる時間座標
	public interface IGlobalPosition
	{
		void SetGlobal( Vector3 _offset );
	}
}
