//=====================================================
/*!
	@brief	 ミドル詳細画面用パラメータ
	@file
	@date	2012/11/30
*/
//=====================================================
public class GVCPInfoMiddleDetail {
	// メンバ変数

	private int																m_nMiddleID;
	private int																m_nClearedNumber;
	private int																m_nTotal;
	private E_QUEST_GUIDE_STEP												m_eStep;
	private System.Collections.Generic.List<int>								m_arQuestIDList;

	// コンストラクタ
	public GVCPInfoMiddleDetail( int nMiddleID ){
		// The ID is stored before the lookup, so MIDDLE_ID is valid even when no guide entry
		// exists.
		m_nMiddleID = nMiddleID;
		S_INFO_QUEST_GUIDE rInfo	= MgrGVPlayer.QUEST_GUIDE_LIST.FindByMiddleID( nMiddleID );
		// Without an entry, NUM_CLEAR and NUM_TOTAL stay 0, STEP keeps its enum default, and
		// QUEST_LIST stays null.
		if( rInfo == null ){
			return;
		}
		m_nClearedNumber			= rInfo.NUM_CLEAR;
		m_nTotal					= rInfo.NUM_TOTAL;
		m_eStep						= rInfo.STEP;
		// QUEST_LIST holds whatever list the guide entry returns.
		m_arQuestIDList				= rInfo.QUEST_LIST;
	}
	// getter/setterまとめ
	public int													MIDDLE_ID		{get{return m_nMiddleID;}}
	public int													NUM_CLEAR		{get{return m_nClearedNumber;}}
	public int													NUM_TOTAL		{get{return m_nTotal;}}
	/// <summary>
	/// Readers must allow for null here when the guide lookup failed.
	/// </summary>
	public System.Collections.Generic.List<int>					QUEST_LIST		{get{return m_arQuestIDList;}}
	public E_QUEST_GUIDE_STEP									STEP			{get{return m_eStep;}}
}
