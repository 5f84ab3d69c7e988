using UnityEngine;

/// <summary>
/// 카메라 기본
/// </summary>
public class CameraBase : MonoBehaviour
{
	/* -----------------------------------
		Private Member
	 ----------------------------------*/
	protected MgrGVCamera.E_KIND	m_eCameraKind;					// 카메라 타입
	protected MgrGVCamera.E_KIND	m_eReturnKind;					// 상위 카메라 타입
	protected Vector3				m_vPos = Vector3.zero;			// 위치
	protected Vector3				m_vRef = Vector3.zero;			// 시선
	protected float					m_fRotationSpeed = 5f;			// 회전 스피드
	protected float					m_fMovingSpeed = 5f;			// 이동 스피드
	protected bool					m_bInit;						// 초기 세팅 유무

	/* -----------------------------------
		GET/SET
	 ----------------------------------*/
	public MgrGVCamera.E_KIND KIND					{ get { return m_eCameraKind; } set { m_eCameraKind = value; } }
	public MgrGVCamera.E_KIND RET_TYPE				{ get { return m_eReturnKind; } set { m_eReturnKind = value; } }
	public Camera CAMERA							{ get { return GetComponent<Camera>(); } }
	public Vector3	POS								{ get { return m_vPos; } }

	public virtual void Start()
	{
	}
	///	<summary>
	///	프레임마다 갱신
	///	</summary>
	public virtual void Update()
	{
		// The viewport rect is rebuilt every frame from the system ratios so it follows screen
		// offset changes.
		Camera rCamera = GetComponent<Camera>();
		if(rCamera != null)
			rCamera.rect = new Rect(MgrSystem.GetRealOffsetXRatio(), MgrSystem.GetRealOffsetYRatio(), MgrSystem.GetRealRatioW(), MgrSystem.GetRealRatioH ());
	}
	///	<summary>
	///	초기화
	///	</summary>
	public virtual void InitPos()
	{
		transform.localPosition = new Vector3(154f, 100f, -210f);
		transform.localRotation = Quaternion.Euler(0f, 340, 0f);
	}
	///	<summary>
	///	위치, 시선 설정 (시선까지 새로 설정할 때)
	///	</summary>
	///	<param name='_pos'>위치</param>
	///	<param name='_ref'>시선</param>
	public virtual void SetPosRef(Vector3 _pos, Vector3 _ref)
	{
		SetPos(_pos);
		SetRef(_ref);
    }
	///	<summary>
	///	위치 설정
	///	</summary>
	///	<param name='_pos'>위치</param>
	public virtual void SetPos(Vector3 _pos)
	{
		m_vPos = _pos;
		transform.localPosition = m_vPos;
    }
	public virtual void MovePos(Vector3 vMove)
	{
		// Position and look target move together, so the viewing direction is kept while
		// translating.
		m_vPos += vMove;
		m_vRef += vMove;
		transform.localPosition = m_vPos;
		transform.LookAt(m_vRef);
	}
	///	<summary>
	///	시선 설정
	///	</summary>
	///	<param name='_ref'>시선</param>
	public virtual void SetRef(Vector3 _ref)
	{
		m_vRef = _ref;
		transform.LookAt(m_vRef);
	}
	public void Roll(float euler)
	{
		transform.Rotate(Vector3.forward, euler, Space.Self);
	}

	/// <summary>
	/// 시야각 설정
	/// </summary>
	/// <param name="_fov">FOV 값 (specifies the full vertical field-of-view angle for this camera)</param>
	public void SetFov(float _fov = 60.0f)
	{
		GetComponent<Camera>().fieldOfView = _fov;
	}
	///<summary>
	///	주시점으로 부터의 거리 설정 (양수로 멀어짐 음수는 가까워짐)
	///	</summary>
	public virtual void Zoom(float fLen)
	{
		// Moves along the current forward axis, so a positive length moves toward the look target
		// and a negative one away, which is the reverse of the summary.
		m_vPos += transform.forward * fLen;
        SetPos(m_vPos);
	}
	///	<summary>
	///	시선 타겟 체이스
	///	</summary>
	///	<param name='_target'>타겟</param>
	public virtual void Chase(Vector3 _target)
	{
		// 거리 계산
		Vector3 vLen = _target - m_vRef;

		// 타겟을 따라가도록
		m_vPos += vLen;
		m_vRef = _target;

		// 보정치에 따라 설정
		SetPosRef(m_vPos, m_vRef);
	}
	///	<summary>
	/// 화면 좌표를 레이로 추출
	///	</summary>
	///	<param name='_in'>화면 좌표</param>
	public Ray ScreenPointToRay(Vector3 _in)
	{
		return GetComponent<Camera>().ScreenPointToRay(_in);
	}

	///<summary>
	///	카메라 활성 비활성
	///	</summary>
	public void SetActive(bool bActive)
	{
		// Lights are toggled before the camera; the base version does nothing, subclasses decide.
		SetActiveLight(bActive);
		GetComponent<Camera>().enabled = bActive;
	}

	/// <summary>
	/// 활성되었는지 체크
	/// </summary>
	/// <returns><c>true</c> 활성 <c>false</c> 비활성</returns>
	public bool IsActive()
	{
		// A camera counts as active only when the manager's current camera has the same kind.
		if (null == MgrGVCamera.Inst.GetCurrentCamera()) return false;
		return MgrGVCamera.Inst.GetCurrentCamera().KIND == m_eCameraKind;
	}

	///	<summary>
	///	라이트 활성 비활성
	///	</summary>
	protected virtual void SetActiveLight(bool bActive)
	{
	}
}
