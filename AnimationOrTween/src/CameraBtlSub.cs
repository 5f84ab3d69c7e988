using UnityEngine;

///	<summary>
///	전투 보조 카메라
///	</summary>
public class CameraBtlSub : CameraBase
{
	/* -----------------------------------
		Enum
	 ----------------------------------*/
	///	<summary>
	///	상태
	///	</summary>
	public enum E_STATE
	{
		NONE,					// 없음
	};

	/* -----------------------------------
		Public Static Member
	 ----------------------------------*/
	public static string[] STR_COROUTINE = new string[] {
		string.Empty,				// 없음
	};

	/* -----------------------------------
		Private Member
	 ----------------------------------*/
	private E_STATE					m_eState;				// 상태
	private string					m_strCoroutine;			// 코루틴 이름

	/* -----------------------------------
		Public
	 ----------------------------------*/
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
		if(true == IsActive())
		{
			// The state indexes STR_COROUTINE, so every E_STATE value needs a matching entry in
			// that array.
			string strCoroutine = STR_COROUTINE[(int)m_eState];
			// An empty name means no coroutine; a new one starts only when the name changes.
			if(strCoroutine != string.Empty && strCoroutine != m_strCoroutine)
			{
				StopCoroutine(m_strCoroutine);
				StartCoroutine(strCoroutine);
				m_strCoroutine = strCoroutine;
			}
			base.Update();
		}
	}
	/// <summary>
	/// 초기화
	/// </summary>
	public override void InitPos()
	{
	}

	/// <summary>
	/// 상태 변경
	/// </summary>
	/// <param name="_state">상태</param>
	protected void ChangeState(E_STATE _state)
	{
		m_eState = _state;
		// m_strCoroutine starts as null, not empty, so this check passes on the first call.
		if(m_strCoroutine != string.Empty)
		{
			StopCoroutine(m_strCoroutine);
			m_strCoroutine = string.Empty;
		}

		// 상위 카메라 설정
		if (_state == E_STATE.NONE)
			MgrGVCamera.Inst.SetCurrentCamera(RET_TYPE);
	}
	/// <summary>
	/// 라이트 활성 비활성
	/// </summary>
	protected override void SetActiveLight(bool bActive)
	{
		Light[] rLight = GetComponentsInChildren<Light>();
		for(int i = 0; i < rLight.Length; i++)
			rLight[i].enabled = bActive;
	}
}
