using System;

/// <summary>
/// Char list.
/// </summary>
public class GVCPCharaList
{
	public enum	E_MODE
	{
		COMMISSION,	//雇用
		BRING,		//乗船
		AWAKE,		//覚醒
		FIRING,		//解雇
		ALBUM,		//殿堂入り確認
		REWARD,		//報酬スカウト選択
		STOCK,		//在庫登録
		SELECT_STOCK,	//在庫からスカウト
		
		//URスカウト用
		UR_SELECT,		//UR自体を選択
		UR_KEYMAN,		//UR人物を選択
		UR_MATERIAL,	//UR余剰合成開始
	};
	
	protected			E_MODE				m_eMode;
	protected 			S_LIST_CARD.E_FILTER	m_eFilter;
	protected 			S_LIST_CARD.E_SORTING	m_eSorting;
	protected			int					m_nEventID;
	
	
	/// <summary>
	/// Initializes a new instance of the <see cref="GVCPCharaList"/> class.
	/// </summary>
	/// <param name='_mode'>
	/// _mode.
	/// </param>
	public GVCPCharaList( E_MODE _mode, int nEventID = 0 )
	{
		m_eMode		= _mode;
		m_nEventID	= nEventID;
	}
	
	
	/// <summary>
	/// This overload leaves the event ID at 0.
	/// </summary>
	public GVCPCharaList( E_MODE eMode, S_LIST_CARD.E_FILTER eFilter, S_LIST_CARD.E_SORTING eSort )
	{
		m_eMode		= eMode;
		m_eFilter	= eFilter;
		m_eSorting	= eSort;
	}
	
	public E_MODE				MODE	{ get{ return m_eMode; } }
	public S_LIST_CARD.E_FILTER	FILTER	{ get{ return m_eFilter; } }
	public S_LIST_CARD.E_SORTING	SORT	{ get{ return m_eSorting; } }
	
	public int		EVENT_ID	{ get { return m_nEventID; } }
}
