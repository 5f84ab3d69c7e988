/*
 * Holds four settings: a mode, a scene ID, a bottom offset and a close callback that is given a
 * chat type and a menu ID. The constructor sets all four, and each property can read or replace
 * one later.
 */
using UnityEngine;

public class GVCPChatSys
{
	/// <summary>
	/// NONE is zero and stays the mode until the constructor runs; the other values follow from 1
	/// in the order listed.
	/// </summary>
	public enum E_MODE { NONE=0, BAR, PALACE, NAVY, MARKET, DOCKYARD, GENERAL_SHOP, PORT, SQUARE, }
	
	protected E_MODE m_eMode = E_MODE.NONE;
	protected E_SYS_SCENE m_eSceneID = E_SYS_SCENE.INVALID;
	/// <summary>
	/// The close callback may be null.
	/// </summary>
	protected OnCloseCallback m_Func = null;
	protected int m_nOffsetBottom = 0;

	public GVCPChatSys( E_MODE eMode, E_SYS_SCENE eSceneID, OnCloseCallback pFunc, int nBottom )
	{
		m_eMode = eMode;
		m_eSceneID = eSceneID;
		m_Func = pFunc;
		m_nOffsetBottom = nBottom;
	}

	public E_MODE MODE { get{ return m_eMode; } set{ m_eMode = value; } }
	public E_SYS_SCENE SCENE { get{ return m_eSceneID; } set{ m_eSceneID = value; } }
	public int OFFSET_BOTTOM { get { return m_nOffsetBottom; } set { m_nOffsetBottom = value; } }
	public OnCloseCallback FUNC { get{ return m_Func; } set{ m_Func = value; } }

	public delegate void OnCloseCallback( E_CHAT_TYPE _chat, int _menu_id );
}
