/*
 * A window that shows one 64-pixel square ally ship icon, which can be captured by a press and
 * received by another such window to swap the two ships. OnCreate runs MakeParts before the base
 * creation. MakeParts builds the icon from the window's GVWPManageShip parameter and registers
 * FUNC_BTN_SHIP_ICON as its command handler. On a receive, Receive finds the captured window and
 * this window's icon, then posts SWAP to each with the other's UID. Handling SWAP rewrites the
 * parameter's UID and STILL_ID and sets m_bInvalidate.
 */
using UnityEngine;

public class GVWndManageShip : WndBase {
	public enum E_COM
	{
		INVALID = 22,
        SWAP = 23,
    }

	#region Variables

	private const int STILL_SIZE = 64;

	/// <summary>
	/// Each instance takes a new ID from MgrWnd, so every window's icon has its own ID for the Find
	/// lookups in Receive.
	/// </summary>
	private int ID_STILL_SHIP = MgrWnd.GetNewWindowID();

	#endregion

	#region Unity 함수

	public GVWndManageShip()
	{
	}
	
	//! 시작
	void Start() {
		base.Start ();
	}

	void Update()
	{
		base.Update();
	}

	#endregion
	#region WndBase 함수

	//! 생성
	public override void OnCreate()
	{
		MakeParts();

		base.OnCreate();
	}
	
	#endregion

	#region 제작 함수

	//! 생성
	public static GVWndManageShip CreateFunc(InfoWnd rInfo)
	{
		return MgrWnd.CreateWindow<GVWndManageShip>(rInfo);
	}

	//! 폭 계산
	public static int CalcWidth()
	{
		// Width and height both equal STILL_SIZE, the same size MakeParts gives the icon.
		return STILL_SIZE;
	}

	//! 높이 계산
	public static int CalcHeight()
	{
		return STILL_SIZE;
	}

	#endregion

	#region 기능 함수

	public void Receive()
	{
		Receive(ID_STILL_SHIP);
	}

	#endregion

	#region 함수
	
	//! 부분품목 생성
	protected void MakeParts()
	{
		GVWPManageShip rParam = GetParam<GVWPManageShip>();
		
		//! 대표 함선
		IWShipSpr rShip = new IWShipSpr(ID_STILL_SHIP, rParam.STILL_ID, 0, 0, STILL_SIZE, STILL_SIZE, this);
		rShip.ATTR |= 16;
		rShip.PARAM = new GVWPFShip(rParam.STILL_ID, GVWPFShip.E_FRAME.SHIP_ALLY, true, true);

		WndBase rWnd = GVWndFShip.CreateFunc(rShip);
		rWnd.SetParam(rParam.UID);

		// Presses, receives, releases and SWAP on the icon ID all go to FUNC_BTN_SHIP_ICON.
		RegCommand(ID_STILL_SHIP, new CmdTable(this.FUNC_BTN_SHIP_ICON));
	}

	//! 수신
	protected void Receive(int nReceiveID)
	{
        // 캡처는 수신하지 않음
        if (nReceiveID == MgrWnd.CAPTURE_ID)
        {
            return;
        }

        WndBase rReceive = MgrWnd.Find(nReceiveID);

        if (rReceive == null)
        {
            return;
        }

        S_INFO_UID rReceiveParam = rReceive.PARAM as S_INFO_UID;

        if (rReceiveParam == null)
        {
            return;
        }

        int nCapturedID = MgrWnd.CAPTURE_ID;

        WndBase rCapture = MgrWnd.Find(nCapturedID);

        if (rCapture == null)
        {
            return;
        }

        S_INFO_UID rCaptureParam = rCapture.PARAM as S_INFO_UID;

        if (rCaptureParam == null)
        {
            return;
        }

        // 받은 값이 같은 경우 뱉기
        if (rReceiveParam == rCaptureParam)
        {
            return;
        }

        // 스와프 메시지를 보냄
        rCapture.DirectPost(rCapture.ID, (int)E_COM.SWAP, rReceiveParam);

        // 스와프 메시지(교체된 값)를 보냄
        rReceive.DirectPost(rReceive.ID, (int)E_COM.SWAP, rCaptureParam);
    }
	#endregion

	#region 커맨드 호출 함수

	//! 함선 아이콘
	protected bool FUNC_BTN_SHIP_ICON(int _type, object _param)
	{
		switch(_type)
		{
        // 누름
        case (int)E_COMMAND_TYPE.COMMAND:
            {
                S_INFO_UID rParam = _param as S_INFO_UID;

                // A null or zero UID starts no capture.
                if (rParam != null && rParam != 0)
                {
                    MgrWnd.Inst.CaptureBegin(ID_STILL_SHIP, rParam);
                }
            }
            return true;

		// 수신
		case (int)E_COMMAND_TYPE.RECEIVE:
            Receive(ID_STILL_SHIP);
			return true;

		//! 데이터 해제
		case (int)E_COMMAND_TYPE.RELEASE:
            MgrWnd.Inst.CaptureEnd();
			return true;

        // 스와프
        case (int)E_COM.SWAP:
            {
                // 파라미터를 얻는다.
                GVWPManageShip wParam = GetParam<GVWPManageShip>();

                // 얻어진 식별자
                S_INFO_UID wSwapUID = _param as S_INFO_UID;

                // 값을 얻는다
                var wSwapValue = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(wSwapUID);

                // 식별자와 함선 식별자를 바꿈
                wParam.UID = wSwapUID;
                // A UID that matches no ship in the full list sets STILL_ID to 0.
                wParam.STILL_ID = (wSwapValue != null) ? wSwapValue.STILL_ID : 0;
                
                PostCommand(ID, (int)E_COM.SWAP, wParam);
                m_bInvalidate = true;
            }
            return true;
		}

		// Command types not handled here return false.
		return false;
	}

	#endregion
}
