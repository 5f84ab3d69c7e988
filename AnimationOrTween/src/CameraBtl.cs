using UnityEngine;

///	<summary>
///	전투 카메라
///	</summary>
public class CameraBtl : CameraBase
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
		// Viewport updates are skipped while another camera kind is current.
		if(IsActive() == false)
			return;

		base .Update();
	}
	/// <summary>
	/// 초기화
	/// </summary>
	public override void InitPos()
	{
	}
	/// <summary>
	/// 라이트 활성 비활성
	/// </summary>
	protected override void SetActiveLight(bool bActive)
	{
		// All child lights follow the camera's active state, including lights on inactive children
		// only if Unity returns them.
		Light[] rLight = GetComponentsInChildren<Light>();
		for(int i = 0; i < rLight.Length; i++)
			rLight[i].enabled = bActive;
	}
}
