//=====================================================
/*!
	@file
	@brief	フローチャートで使うパラメータまとめ
	@date	2012/12/11
*/
//=====================================================

public class GVCPFlowChart {
//--------------------------------------------
// メンバ変数

	protected GVCPQuestMiddleInfo					m_rParamMiddle;
	/// <summary>
	/// Both lists start empty and stay empty when the guide lookup fails, so readers can iterate
	/// them without null checks.
	/// </summary>
	protected System.Collections.Generic.List<GVCPQuestMiddleInfo>		m_rParamMiddlePre  = new System.Collections.Generic.List<GVCPQuestMiddleInfo>();
	protected System.Collections.Generic.List<GVCPQuestMiddleInfo>		m_rParamMiddleNext = new System.Collections.Generic.List<GVCPQuestMiddleInfo>();

//--------------------------------------------
/*!
	@brief	コンストラクタ
*/
	public GVCPFlowChart( GVCPQuestMiddleInfo rParamMiddleInfo ){
		m_rParamMiddle = rParamMiddleInfo;
		// The guide entry for this middle supplies the neighbour middle IDs through PRE_LIST and
		// NEXT_LIST.
		S_INFO_QUEST_GUIDE info = MgrGVPlayer.QUEST_GUIDE_LIST.FindByMiddleID( m_rParamMiddle.MIDDLE_ID );
		if( info == null ){
			// On a missing entry the error is logged and the neighbour lists stay empty, but
			// PARAM_MID still returns the given middle.
			UnityEngine.Debug.LogError( "Lack fix data of quest guide!" );
			return;
		}

		//前のミドル生成
		foreach( int elem in info.PRE_LIST ){
			GVCPQuestMiddleInfo middle = new GVCPQuestMiddleInfo( elem );
			// A middle built from the ID that reports MIDDLE_ID 0 is dropped, so only neighbours
			// with a nonzero ID reach the list.
			if( middle.MIDDLE_ID == 0 ) continue;
			m_rParamMiddlePre.Add( middle );
		}
		//次のミドル生成
		foreach( int elem in info.NEXT_LIST ){
			GVCPQuestMiddleInfo middle = new GVCPQuestMiddleInfo( elem );
			if( middle.MIDDLE_ID == 0 ) continue;
			m_rParamMiddleNext.Add( middle );
		}
	}

	//--------------------------------------------
	// getter/setterまとめ
	public GVCPQuestMiddleInfo					PARAM_MID	{get{return m_rParamMiddle;}}
	/// <summary>
	/// PARAM_PRE and PARAM_NEXT return the stored lists themselves, so changes made by a caller
	/// alter this object.
	/// </summary>
	public System.Collections.Generic.List<GVCPQuestMiddleInfo>	PARAM_PRE	{get{return m_rParamMiddlePre;}}
	public System.Collections.Generic.List<GVCPQuestMiddleInfo>	PARAM_NEXT	{get{return m_rParamMiddleNext;}}
}
