using UnityEngine;

///	<summary>
///	메인 카메라
///	</summary>
public class CameraMain : CameraBase
{
	///	<summary>
	///	시작
	///	</summary>
	public override void Start()
	{
	}
	///	<summary>
	///	갱신
	///	</summary>
	public override void Update()
	{
		base.Update();
	}
	///	<summary>
	///	초기화
	///	</summary>
	public override void InitPos()
	{
		int nScene = MgrScene.Inst.NOW;

		// The scene value is read but the camera is always reset to the origin with no rotation.
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
	}
}
