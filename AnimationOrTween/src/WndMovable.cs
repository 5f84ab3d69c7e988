/*
 * Lets a window be dragged onto other windows. Setting MOVE_ENABLE adds a slave button over the
 * window whose commands go to FUNC_MOVABLE. A press captures and raises the window, Update follows
 * the mouse while it is captured, and a release snaps it back and, if a receiver is found,
 * reparents it there. Parent and target windows that are WndMovable get PRESS and DRAG commands.
 */
using System.Collections.Generic;
using UnityEngine;

public class WndMovable : WndBase
{
	/// <summary>
	/// Taken once per instance at construction and used for the drag handle button and its command
	/// entry.
	/// </summary>
	private int ID_MOVABLE = MgrWnd.GetNewWindowID();
	private bool m_bMoveEnable;
	private bool m_bReceiver = true;
	private int m_nZ;
	
	private Vector3 m_posInit = Vector3.zero;
	private Vector3 m_posMouse = Vector3.zero;
	
	public bool RECEIVER
	{
		get { return m_bReceiver; }
		set { m_bReceiver = value; }
	}
	
	public bool MOVE_ENABLE
	{
		get { return m_bMoveEnable; }
		set
		{
			m_bMoveEnable = value;
			
			if (m_bMoveEnable)
			{
				// The Find check keeps a second enable from creating another handle or adding the
				// command again.
				if (MgrWnd.Find(ID_MOVABLE) == null)
				{
					MgrWnd.CreateBtn(new InfoWnd(
						ID_MOVABLE,
						MgrWnd.Inst.ATLAS,
						MgrWnd.Inst.PATH_FRAME_NULL,
						0,
						0,
						(int)INIT_SIZE.x,
						(int)INIT_SIZE.y,
						this
					) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });

					m_htCommand.Add(ID_MOVABLE, new CmdTable(FUNC_MOVABLE));
				}
			}
		}
	}

	public void Start()
	{}
	
	// Update is called once per frame
	public void Update()
	{
		base.Update();
		
		if (m_bMoveEnable && isCaptured)
		{
			Vector3 vDistance = Vector3.zero;

			// On the first frame after a press m_posMouse is zero, so the window moves by nothing
			// and only records the mouse.
			if (m_posMouse != Vector3.zero)
			{
				vDistance = MgrInput.Inst.GetMousePos() - m_posMouse;
			}

			MoveTo(new Vector2(vDistance.x, vDistance.y));
			UpdatePos();

			m_posMouse = MgrInput.Inst.GetMousePos();
		}
	}

	public override void OnCreate()
	{
		base.OnCreate();
	}


	public void OnPressMovable(object _param)
	{
		PostCommand(ID, (int)E_COMMAND_TYPE.PRESS, _param);
	}


	public void OnDragMovable(object _param)
	{
		PostCommand(ID, (int)E_COMMAND_TYPE.DRAG, _param);
	}
	
	
	public override bool IsReceiver()
	{ 
		return m_bReceiver; 
	}
	
	
	protected bool FUNC_MOVABLE(int _type, object _param)
	{
		if(!m_bMoveEnable) { return true; }
		
		// grappling
		if ((int)E_COMMAND_TYPE.PRESS == _type)
		{ 
			m_bCaptured = true;
			
			m_posInit = GetTopLeftLocal();
			m_posMouse = Vector3.zero;

			m_nZ = GetZ();
			// Z is raised by 4 during the drag and restored on release.
			SetZ(m_nZ + 4);
			
			WndMovable wnd = PARENT as WndMovable;

			if(wnd != null)
			{
				WndParamMovable par = INIT_INFO.PARAM as WndParamMovable;
				par.X = (int)GetCenter().x;
				par.Y = (int)GetCenter().y;

				wnd.OnPressMovable(par);
			}
		}

		// unglappling
		else if ((int)E_COMMAND_TYPE.RELEASE == _type)
		{
			m_bCaptured = false;
			SetZ(m_nZ);
			
			WndBase wndHit = MgrWnd.Inst.FindReceiver(this);
			// The window snaps back before any reparenting, so a drop on no receiver returns it to
			// where the drag began.
			SetPos(new Vector2(m_posInit.x, m_posInit.y));

			if (wndHit != null)
			{
				// Read before HitReceiverProc, so this is the old parent.
				WndMovable wndMine = PARENT as WndMovable;
				WndMovable wndTarget = wndHit as WndMovable;

				HitReceiverProc(wndHit);
				
				if (wndMine != null)
				{
					wndMine.OnDragMovable(_param);	
				}

				if (wndTarget != null)
				{
					wndTarget.OnDragMovable(_param);
				}

                return true;
			}
		}

        return true;
	}


	protected void HitReceiverProc(WndBase wnd)
	{
		if(wnd.CHILD != null && wnd.CHILD.Count > 0)
		{
			WndBase wndOld = PARENT;
			
			// Children are copied first so that RemoveChild does not change wnd.CHILD while it is
			// being walked.
			List<WndBase> ar = new List<WndBase>();

			foreach (WndBase child in wnd.CHILD)
			{
				ar.Add(child);
			}

			// A target with children swaps them out: they go to this window's old parent at their
			// init positions, and this window sits at (0, 0) in the target.
			for (int i=0; i<ar.Count; i++)
			{
				wnd.RemoveChild(ar[i]);
				wndOld.AddChild(ar[i]);
				ar[i].ResetParent(wndOld);
				ar[i].SetPos(new Vector2(ar[i].INIT_X, ar[i].INIT_Y));
			}
			
			PARENT.RemoveChild(this);

			wnd.AddChild(this);

			ResetParent(wnd);
			SetPos(new Vector2(0, 0));

			if (CHILD != null && CHILD.Count > 0)
			{
				foreach (WndBase child in CHILD)
				{
					child.SetPos(new Vector2(child.INIT_X, child.INIT_Y));
				}
			}
		}
		else
		{
			PARENT.RemoveChild(this);

			wnd.AddChild(this);
			
			ResetParent(wnd);
			
			if (CHILD != null && CHILD.Count > 0)
			{
				foreach (WndBase child in CHILD)
				{
					child.SetPos(new Vector2(child.INIT_X, child.INIT_Y));
				}
			}
			
			CalcC2W();
			
			UpdatePos();
		}
	}
}
