/*
 * Builds a list of GVSelItemQuest rows whose width depends on a display type. MakeSelectList takes
 * that type from the first entry in the parameter's PARAM list. Check marks the rows that match a
 * quest ID and clears all others. The static CalcWidth defaults to the QUEST type, so a caller
 * sizing another type must pass it explicitly.
 */
using UnityEngine;
using System;

public class GVChildListQuest : ChildListBase
{
    //##################################################
	/// @name Method(ChildBase)
    //##################################################
	//===============================
	/// @name 初期化
	//===============================
    public GVChildListQuest() {}
	//override
	public override void Start()
    {
	}
	
	//===============================
	/// @name 過負荷
	//===============================
	//override
	public override void Update()
    {
	    base.Update();
	}
	
	//##################################################
	/// @name Method(ChildListBase)
    //##################################################

	//===============================
	/// @name アイテムの作成
    /// @-
    /// 
    /// リストアイテムの作成
    /// 各アイテムの RefreshContent() も呼ぶ
    /// 
    /// @return  なし
	//===============================
	//override
	protected override void MakeSelectList()
	{
		GVSPListQuest Param = GetParam<GVSPListQuest>();

        // Used when there are no entries, so an empty or null list is sized as QUEST.
        GVSPItemQuest.E_DISP_TYPE type = GVSPItemQuest.E_DISP_TYPE.QUEST;
        // Only the first entry decides the width; the code assumes all rows share one display
        // type.
        if( Param.PARAM != null && 0 < Param.PARAM.Count ) {
            type = Param.PARAM[0].DISP_TYPE;
        }

		int nX				= 0;
		int nY				= 0;
		// Uses the type-aware width helper rather than the parameterless CalcItemWidth override.
		int nWidth			= CalcItemWidth( type );
       	// Height does not depend on the display type: all items times the single row height.
       	int nHeight			= CalcItemHeight() * m_nItemNum;


        MgrWnd.CreateSubUI<GVSelListQuest>( new InfoWnd( ID_LIST, 0, 0,
			                                             nWidth, nHeight,
			                                             this )
		{
			PARAM		= Param,
	        PARAM_SUBUI	= new WndParamSubUI( nX, nY,
			                                 nWidth, CalcItemHeight() * m_nItemShow,
			                                 this, false )
		} );
	}

	
	//===============================
	/// @name チェック入れ
	/// @-
	/// @param   クエストID
	/// @return  なし
	//===============================
	public void Check( int nQuestID )
	{
		GVSelListQuest list = MgrWnd.Find( ID_LIST ) as GVSelListQuest;
		if( list == null ) {
			return;
		}


		// Walks every entry so that earlier checks are cleared; a missing sub list returned above.
		for( int n=0; n<list.NUM_ITEM; ++n )
		{
			GVSelItemQuest item = list.GetItem( n ) as GVSelItemQuest;
			
			if( item == null ) {
				continue;
			}
			
			// Rows whose quest ID equals nQuestID are checked and all others unchecked. Entries
			// that are not GVSelItemQuest were skipped above.
			item.Check( item.GetQuestID() == nQuestID );
		}
	}
	
    //===============================
	/// @name 各子要素幅の計算
    /// @-
    /// @param   下地となる要素
    /// @return  幅値(Pixcel)
	//===============================
    protected int CalcItemWidth( GVSPItemQuest.E_DISP_TYPE eType ) { return GVSelItemQuest.CalcWidth( eType ); }
	
	
	//===============================
	/// @name 各子要素高の計算
    /// @-
    /// @param   下地となる要素
    /// @return  座標値(Pixcel)
	//===============================
	//override
	protected override int CalcItemHeight() { return GVSelItemQuest.CalcHeight(); }
	
	/// <summary>
	/// The outer width adds 8 pixels and SCR_W to the type-specific item width.
	/// </summary>
	public static int CalcWidth( GVSPItemQuest.E_DISP_TYPE eType = GVSPItemQuest.E_DISP_TYPE.QUEST ) { return GVSelItemQuest.CalcWidth( eType ) + 8 + SCR_W; }

	public static int CalcHeight( int _show ) { return GVSelItemQuest.CalcHeight() * _show; }
}
