/*
 * Builds one row of the home base info list. MakeLayerChild reads the GVSPItemHomebaseInfo
 * parameter, and MakeHeader stores the localized title for its TYPE in m_strTitle. A per-type
 * builder then creates a "title : text" label at (LBL_X, LBL_Y). Some builders add a button. The
 * countdown builders add a second label at LBL_TIMER_X filled by GetLeftTime and start a
 * one-second InvokeRepeating. Each timer callback rewrites that label and sets m_bClearInvoke once
 * the end time is reached; the next Update then cancels the repeating timers. Button handlers send
 * protocol requests, and the conquest report press takes a window lock that its success or failure
 * callback releases.
 */
using System;
using UnityEngine;
/// <summary>
///  ホームベースインフォセレクトアイテム               
///  Scene：ホームベース画面のみ
/// </summary>
public class GVSelItemHomebaseInfo : SelItemBase
{
    ////////////////////////////
    // コンテンツ座標X,Y定義
    ////////////////////////////
    // ラベル
    const int LBL_X                         =       8;      // インフォウィンドウ開始位置からのX
    /// <summary>
    /// Every title label in this row is placed at (8, 8) from the info window origin. The countdown
    /// label uses the same Y but starts at LBL_TIMER_X = 114, to the right of the title.
    /// </summary>
    const int LBL_Y                         =       8;      // インフォウィンドウ開始位置からのY

    // タイマー文字列X
    const int LBL_TIMER_X                   =      114;     // インフォウィンドウ開始位置からのX

    // 完了ボタン(タイマー表示タイプ用)
    const int X_BTN_FINISH              = 114;
    /// <summary>
    /// Geometry of the relocate instant-finish button: (114, 32), size 76x29. Y_BTN_FINISH = 32 is
    /// also the height of the factory and conquest buttons and the row height that CalcHeight
    /// returns.
    /// </summary>
    const int Y_BTN_FINISH              =  32;
    const int W_BTN_FINISH              =  76;
    const int H_BTN_FINISH              =  29;


    ////////////////////////////
    // WindowID
    ////////////////////////////
    int ID_LBL_TITLE                        = MgrWnd.GetNewWindowID();          // ラベル
    int ID_LBL_TIMER                        = MgrWnd.GetNewWindowID();          // タイマー文字列
    int ID_BTN_CONQUEST_REPORT              = MgrWnd.GetNewWindowID();          // 遠征帰還報告ボタン
    int ID_BTN_FACTORY_RECV                 = MgrWnd.GetNewWindowID();          // 工場ボタン
    /// <summary>
    /// This ID is destroyed before the button is re-created, disabled by the homebase timer at
    /// completion, and bound to FUNC_BTN_HOMEBASE_RELOCATE_INSTANT_FINISH.
    /// </summary>
    int ID_BTN_HOMEBASE_RELOCATE_INSTANT_FINISH = MgrWnd.GetNewWindowID();          // 即時完了ボタン

    ////////////////////////////
// 変数
    ////////////////////////////
    string                  m_strTitle          = string.Empty;
    /// <summary>
    /// m_strTitle is filled by MakeHeader and prefixed to every label. m_bClearInvoke is set by a
    /// timer callback when its end time passes and is cleared again by Update after it cancels the
    /// timers.
    /// </summary>
    bool                    m_bClearInvoke      = false;

    ////////////////////////////
    /// 初期化・更新
    ////////////////////////////
	/// <summary>
	/// Start this instance.
	/// </summary>
    protected new void Start()
    {
        // Start hides the base method with new, so base.Start has to be called explicitly to keep
        // the base setup.
        base.Start();
    }

	/// <summary>
	/// Update this instance.
	/// </summary>
    protected new void Update()
    {
        // メンバー変数初期化
        if ( m_bClearInvoke )   {
            // All three timers are cancelled by method name, whichever one was started. Cancelling
            // a name that is not running has no effect.
            CancelInvoke( "UpdateRemainFacilityTimer" );
			CancelInvoke( "UpdateRemainHomebaseTimer" );
            CancelInvoke( "UpdateRemainFactoryTimer" );
            
            // Resetting the flag makes the cancellation run once per request rather than on every
            // frame.
            m_bClearInvoke          = false;
        }
        
        // The base update runs after any cancellation, on every frame.
        base.Update();
    }

    ////////////////////////////
    // メンバー関数
    ////////////////////////////
	/// <summary>
	/// Makes the contents.
	/// </summary>
    protected override void MakeContents()
    {
        // Only the parameter ID is passed to SetParam here. The visible content is built in
        // MakeLayerChild.
        GVSPItemHomebaseInfo            rParam          = this.GetParam<GVSPItemHomebaseInfo>();
        SetParam( rParam.ID );
    }

    ////////////////////////////
// 汎用関数
    ////////////////////////////
	/// <summary>
	/// Calcs the width.
	/// </summary>
	/// <returns>The width.</returns>
    public static int CalcWidth()
    {
        // The width is fixed at 340 for every row type.
        return 340;
    }

	/// <summary>
	/// Calcs the height.
	/// </summary>
	/// <returns>The height.</returns>
    public static int CalcHeight()
    {
        // Returns 32 for every type, the same constant used as the finish button's Y and as the
        // button heights.
        return Y_BTN_FINISH;
    }

    ////////////////////////////
    // 拠点名
    ////////////////////////////
	/// <summary>
	/// Makes the contents city name.
	/// </summary>
    protected void MakeContentsCityName()
    {
        GVSPItemHomebaseInfo            rParam          = this.GetParam<GVSPItemHomebaseInfo>();
        
        // PARAM is read as a point ID here, while the facility builders cast the same field to a
        // facility type.
        S_FIX_POINT_BASE rData = MgrGVFix.FindDataPointBase(rParam.PARAM);
        if ( rData == null )    {
            // If the point data is missing, the error is logged and no label is created, so the
            // row stays blank.
            Debug.LogError("PointBase is null.ID:"+rParam.PARAM );
            return;
        }
        
        string                          strText         = rData.NAME;
        // While the home base is relocating, the point name is passed as the argument of the
        // on-the-road message instead of being shown alone.
        if ( MgrGVPlayer.HOMEBASE.STATE == (int)E_HOMEBASE_STATUS.RELOCATE ) {
            strText          = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_MOVE_ONTHEROAD, strText );
        }
        
        // For example, a title "A" and a name "B" give "A : B".
        string                          strLbl          = m_strTitle + " : " + strText;                                 // 表示文字

        InfoWndLbl                      rLbl            = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLbl );
    }

    ////////////////////////////
    // 特色（ステータス）
    ////////////////////////////
	/// <summary>
	/// Makenses the city feature.
	/// </summary>
    protected void MakeContensCityFeature()
    {
        GVSPItemHomebaseInfo            rParam          = this.GetParam<GVSPItemHomebaseInfo>();
        
        S_FIX_POINT_BASE rData = MgrGVFix.FindDataPointBase(rParam.PARAM);
        if ( rData == null ) {
            Debug.LogError("PointBase is null.ID:"+rParam.PARAM );
            return;
        }
        
        string                          strLbl          = string.Empty;                               // 表示文字
        InfoWndLbl                      rLbl            = null;
        
        // The city attribute setting is looked up by the point's ID. If there is no setting, the
        // label shows the "nothing" message and the method returns early.
        S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING           rData1          = MgrGVFix.GetArrayHomebaseCityAttributeSetting().FindByPointID( rData.ID );
        if ( rData1 == null ) {
            strLbl          = m_strTitle + " : " + MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_NOTHING );
            
            rLbl            = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
            MgrWnd.CreateLbl( rLbl );

            return;
        }
        // The attribute text depends on the current home base level. An empty result falls back to
        // the same "nothing" message.
        string      strPoint              = rData1.GetAttributeText( MgrGVPlayer.HOMEBASE.LV );
        if ( strPoint == string.Empty ) {
            strPoint            = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_NOTHING );
        }
        

        strLbl          = m_strTitle + " : " + strPoint;                                 // 表示文字
            
        rLbl            = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLbl );
        
        return;
    }

    ////////////////////////////
    // 拡張中
    ////////////////////////////
	/// <summary>
	/// Makes the contents extension.
	/// </summary>
    protected void MakeContentsExtension()
    {
        string          strLbl          = string.Empty;         // 表示文字
        InfoWndLbl      rLbl            = null;
        
        // Text is shown only in the EXTENSION state; any other state shows "title : nothing".
        if ( MgrGVPlayer.HOMEBASE.STATE == (int)E_HOMEBASE_STATUS.EXTENSION ) {
            
            string      strCommand      = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_HOMEBASE );
            // The message receives the target level, LV + 1. For example, a base at level 3 shows
            // level 4.
            string      strExtend       = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, MgrGVPlayer.HOMEBASE.LV + 1 );
            string      strExtendNow    = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_EXTEND_NOW );
            // The three parts are joined with no separator between them.
            string      strExtendInfo   = strCommand + strExtend + strExtendNow;
            
            strLbl          = m_strTitle + " : " + strExtendInfo;                                 // 表示文字
            
            rLbl            = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
            MgrWnd.CreateLbl( rLbl );
            
            return;
        }
        
        strLbl          = m_strTitle + " : " + MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_NOTHING );                                 // 表示文字
            
        rLbl            = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLbl );
        
        return;
    }


    ////////////////////////////
    // 施設拡張中
    ////////////////////////////
	/// <summary>
	/// Makes the contents facility extension.
	/// </summary>
	protected void MakeContentsFacilityExtension()
    {
        string          strLbl          = string.Empty;         // 表示文字
        InfoWndLbl      rLbl            = null;

        // 拡張する施設を取得.
        GVSPItemHomebaseInfo            rParam  = this.GetParam<GVSPItemHomebaseInfo>();
        // Missing parameters, an INVALID facility type or a facility the player does not have all
        // return without creating any label.
        if ( rParam == null )   { return; }

        E_HOMEBASE_FACILITY_TYPE            eType   = (E_HOMEBASE_FACILITY_TYPE)rParam.PARAM;
        if ( eType == E_HOMEBASE_FACILITY_TYPE.INVALID )   { return; }

        S_INFO_HOMEBASE_FACILITY            rData   = MgrGVPlayer.HOMEBASE.GetFacilityByType( eType );
        if ( rData == null )    { return; }

        // テーブルデータ取得（要コスト表示）.
        S_FIX_HOMEBASE_FACILITY             rFix    = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv( eType, rData.LV+1 );
        if ( rFix == null ) {
            return;
        }

        string          strFacilityName     = rFix.FACILITY_NAME;
        string          strExtend           = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, rData.LV + 1 );
        
        strLbl          = m_strTitle + " : " + strFacilityName + strExtend + MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_EXTEND_NOW );                                 // 表示文字
        
        rLbl            = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLbl );
        
        return;
    }

    ////////////////////////////
    // 一時拡張部屋動作中
    ////////////////////////////
	/// <summary>
	/// Makens the contens factory.
	/// </summary>
    protected void MakeContenstFactory()
    {
        // The label starts as "title : ". Text is appended only while a recipe is still in
        // progress.
        string      strLbl      = m_strTitle + " : ";
        
      if ( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE != null ) {
			// The end time is a string parsed with DateTime.Parse, which throws FormatException on
			// text it cannot parse.
			DateTime    dtEndTime   = DateTime.Parse( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_END_TIME );
			// A strictly earlier end time shows the receive button. An end time equal to the
			// server time takes the in-progress branch, whereas GetLeftTime treats equal as
			// complete.
			if ( dtEndTime < MgrGVPlayer.SYSTEM.SERVER_TIME ) {
                // This button is wider (208) than the relocate finish button. It reuses
                // Y_BTN_FINISH = 32 as its height.
                int         X_BTN                   = 84;       // 完了ボタン
                int         Y_BTN                   = 6;
                int         W_BTN                   = 208;
                int         H_BTN                   = Y_BTN_FINISH;

                // The button's parent is the layer button window. The as cast yields null if that
                // window is missing or is not a WndBtn.
                WndBtn              rBtn                    = MgrWnd.Find(ID_LAYER_BUTTON) as WndBtn;
                MgrWnd.CreateWindow<GVWndIconLblBtn>( new IWBtnBtn(ID_BTN_FACTORY_RECV, 1, X_BTN, Y_BTN, W_BTN, H_BTN, rBtn){ TITLE=MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_GET ) } );

                // A press on the receive button is routed to FUN_BTN_FACTORY_RECV.
                RegCommand( ID_BTN_FACTORY_RECV, new WndBase.CmdTable( FUN_BTN_FACTORY_RECV ) );
			} else {
				S_FIX_HOMEBASE_RECIPE	rRecipe	= MgrGVFix.FindDataHomebaseRecipe( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_RECIPE_ID );
				
				// If the recipe is not in fixed data, the label stays "title : ".
				if ( rRecipe != null ) { strLbl += MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_DOING, rRecipe.RECIPE_NAME ); }
			}
        }
        // The title label is created in every case, after any button.
        InfoWndLbl          rLbl            = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLbl );
    }


    ////////////////////////////
    // 遠征中
    ////////////////////////////
	/// <summary>
	/// Makes the contents conquest.
	/// </summary>
    protected void MakeContentsConquest()
    {
        // Statuses 0 to 3 are handled; any other status creates no window at all.
        S_INFO_HOMEBASE_CONQUEST            rConquest       = MgrGVPlayer.HOMEBASE.CONQUEST;

        // Statuses 0 and 1 both show "title : nothing".
        if ( rConquest.STATUS == 0 || rConquest.STATUS == 1 ) {
            string          strLbl              = m_strTitle + " : " + MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_NOTHING );;               // 表示文字
            InfoWndLbl      rLbl                = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
            MgrWnd.CreateLbl( rLbl );
            return;
        }

        if ( rConquest.STATUS == 2 ) {
            string              strInfo         = m_strTitle + " : " + GetInfoText( rConquest );
            // This label uses the constructor overload without a window ID, unlike the other
            // labels in this class.
            InfoWndLbl          rLbl            = new InfoWndLbl( strInfo, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
            MgrWnd.CreateLbl( rLbl );
            return;
        }

        if ( rConquest.STATUS == 3 ) {
            int         X_BTN                   = 84;       // 帰還ボタン
            int         Y_BTN                   = 6;
            int         W_BTN                   = 208;
            int         H_BTN                   = Y_BTN_FINISH;
            
            // Status 3 shows an empty "title : " label followed by the report button.
            string              strInfo         = m_strTitle + " : ";
            InfoWndLbl          rLbl            = new InfoWndLbl( ID_LBL_TITLE, strInfo, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
            MgrWnd.CreateLbl( rLbl );

            WndBtn              rBtn                    = MgrWnd.Find(ID_LAYER_BUTTON) as WndBtn;
            MgrWnd.CreateWindow<GVWndIconLblBtn>( new IWBtnBtn(ID_BTN_CONQUEST_REPORT, 1, X_BTN, Y_BTN, W_BTN, H_BTN, rBtn){ TITLE=MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_GET_REPORT ) } );

            RegCommand( ID_BTN_CONQUEST_REPORT, new WndBase.CmdTable( FUN_BTN_CONQUEST_REPORT ) );

            // The callbacks are registered each time this branch runs. Both the success and the
            // failure callback release the lock taken by FUN_BTN_CONQUEST_REPORT.
            MgrGVProtcol.RegCallBack( E_PROTO.HOMEBASE_CONQUEST_RESULT,
                                      new MgrGVProtcol.CallBackProtocol(CB_HOMEBASE_CONQUEST_RESULT_S),
                                      new MgrGVProtcol.CallBackProtocol(CB_HOMEBASE_CONQUEST_RESULT_F) );
        }
    }

    /// <summary>
    /// Builds the destination text for the current expedition. A missing point or sea record gives
    /// an empty string, and INVALID (none) also gives an empty string.
    /// </summary>
    protected string GetInfoText( S_INFO_HOMEBASE_CONQUEST rConquest  )
    {
        string                      strLbl      = string.Empty;
        
        // CATEGORY is an int compared against cast enum values. ADVENTURE and COMMERCE look up a
        // point by POINT_ID, and BATTLE looks up a sea by AREA_ID.
        switch ( rConquest.CATEGORY ) {
            case (int)E_HOMEBASE_CONQUEST_TYPE.ADVENTURE:
                S_FIX_POINT_BASE    rData_BASE      = MgrGVFix.FindDataPointBase( rConquest.POINT_ID );
                if ( rData_BASE == null )   {
                    return strLbl;
                }
                strLbl          = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_GO_EXPED, rData_BASE.NAME );
                break;
            case (int)E_HOMEBASE_CONQUEST_TYPE.BATTLE:
                S_FIX_SEA           rData_SEA       = MgrGVFix.FindDataSea( rConquest.AREA_ID );
                if ( rData_SEA == null )    {
                    return strLbl;
                }
                strLbl          = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_GO_EXPED, rData_SEA.NAME );
                break;
			case (int)E_HOMEBASE_CONQUEST_TYPE.COMMERCE:
                S_FIX_POINT_BASE    rData_INT_CONTENTS       = MgrGVFix.FindDataPointBase( rConquest.POINT_ID );
                if ( rData_INT_CONTENTS == null )   {
                    return strLbl;
                }
                strLbl          = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_GO_EXPED, rData_INT_CONTENTS.NAME );
                break;
            case (int)E_HOMEBASE_CONQUEST_TYPE.INVALID:
                strLbl      = string.Empty;
                break;
            default:
                // An unhandled category logs an error and falls through to return the empty
                // string.
                Debug.LogError("Add case : " + rConquest.CATEGORY );
                break;
        }
        return strLbl;
    }

    ////////////////////////////
    // 支出
    ////////////////////////////
	/// <summary>
	/// Makes the contents cost.
	/// </summary>
    protected void MakeContentsCost()
    {
        // Shown as "current / max", for example "12 / 20".
        ushort              iNowCost            = MgrGVPlayer.HOMEBASE.COST;
        ushort              iMaxCost            = MgrGVPlayer.HOMEBASE.TOTAL_MAX_COST;
        string              strLbl              = m_strTitle + " : " + iNowCost.ToString() + " / " + iMaxCost.ToString();
        InfoWndLbl          rLbl                = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLbl );
    }

    ////////////////////////////
// 残り時間　工房一時拡張
    ////////////////////////////
	/// <summary>
	/// Makes the contents remain time factory.
	/// </summary>
    protected void MakeContentsRemainTimeFactory()
    {
        string              strLbl              = m_strTitle + " : ";
        InfoWndLbl          rLbl                = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLbl );
        
        // Reads the end time of the current factory recipe; the same field drives
        // UpdateRemainFactoryTimer.
        string                          strLeftTime         = GetLeftTime( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_END_TIME );

        // The countdown label sits at (114, 8), on the same line as the title.
        InfoWndLbl                      rLblTime            = new InfoWndLbl( ID_LBL_TIMER, strLeftTime, DefsCol.UI, LBL_TIMER_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLblTime );

        // The first tick comes after 1 second and then every second, until m_bClearInvoke triggers
        // the cancellation in Update.
        InvokeRepeating("UpdateRemainFactoryTimer", 1.0f, 1.0f);
    }

    ////////////////////////////
// 残り時間　ホームベース拡張
    ////////////////////////////
	/// <summary>
	/// Makes the contents remain time homebase.
	/// </summary>
    protected void MakeContentsRemainTimeHomebase()
    {
        string              strLbl              = m_strTitle + " : ";
        InfoWndLbl          rLbl                = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLbl );

        // Relocation and home base extension both count down to UPDATE_END_DATE.
        string                          strLeftTime         = GetLeftTime( MgrGVPlayer.HOMEBASE.UPDATE_END_DATE );
        InfoWndLbl                      rLblTime            = new InfoWndLbl( ID_LBL_TIMER, strLeftTime, DefsCol.UI, LBL_TIMER_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLblTime );
        // Only a relocation adds the instant-finish button. Any existing window with that ID is
        // destroyed first, so rebuilding does not stack buttons.
        if ( MgrGVPlayer.HOMEBASE.STATE == (int)E_HOMEBASE_STATUS.RELOCATE ) {
			MgrWnd.FindDestroy( ID_BTN_HOMEBASE_RELOCATE_INSTANT_FINISH );
            GVWndIconLblBtn.CreateFunc( new IWBtnBtn(ID_BTN_HOMEBASE_RELOCATE_INSTANT_FINISH, 1, LBL_TIMER_X, Y_BTN_FINISH, W_BTN_FINISH, H_BTN_FINISH, this){ TITLE=MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_COMPLETE_BUTTON ),PARAM=(int)(E_HOMEBASE_ACTION_TYPE.RELOCATE_INSTANT_FINISH),CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE} );
            
            // A press is routed to FUNC_BTN_HOMEBASE_RELOCATE_INSTANT_FINISH.
            RegCommand( ID_BTN_HOMEBASE_RELOCATE_INSTANT_FINISH, new WndBase.CmdTable( FUNC_BTN_HOMEBASE_RELOCATE_INSTANT_FINISH ) );
        }

        InvokeRepeating("UpdateRemainHomebaseTimer", 1.0f, 1.0f);
    }
	
    ////////////////////////////
// 施設数
    ////////////////////////////
    protected void MakeContentFacilityCount()
    {
        // Same "current / max" format as the cost row, for example "5 / 8".
        ushort              iFacilityNum           = MgrGVPlayer.HOMEBASE.FACILITY_NUM;
        ushort              iMaxFacilityNum        = MgrGVPlayer.HOMEBASE.TOTAL_MAX_FACILITY_NUM;
        string              strLbl                 = m_strTitle + " : " + iFacilityNum.ToString() + " / " + iMaxFacilityNum.ToString();
        InfoWndLbl          rLbl                   = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLbl );
    }

	/// <summary>
	/// Funcs the btn homebase relocate instant finish.
	/// </summary>
	/// <returns><c>true</c>, if btn homebase relocate instant finish was funcd, <c>false</c> otherwise.</returns>
	/// <param name="_type">type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_BTN_HOMEBASE_RELOCATE_INSTANT_FINISH( int _type, object _param )
    {
        // Only PRESS is handled. Any other command type returns false.
        if ( _type == (int)E_COMMAND_TYPE.PRESS ) {
            // If the relocation has already ended, the press is consumed and does nothing.
            if ( MgrGVPlayer.HOMEBASE.STATE != (int)E_HOMEBASE_STATUS.RELOCATE ) { return true; }
            // The jewel cost depends on the time left until UPDATE_END_DATE. If the player cannot
            // afford it, the charge dialog opens instead of the confirmation.
            int                             iJewel      = MgrGVPlayer.HOMEBASE.CalcInstantFinishJewel( MgrGVPlayer.HOMEBASE.UPDATE_END_DATE );
            
            if ( MgrGVPlayer.HOMEBASE.IsEnableInstantFinish( iJewel ) == false ) {
                GVChargeInstantFinish.Create( iJewel );
                return true;
            }

            string                  strJewelText        = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_MOVE_FINISH_JEWEL, iJewel );
            // Yes calls CB_INSTANT_FINISH_HOMEBASE_Y. No has no callback, so declining does
            // nothing.
            GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strJewelText, DefsCol.UI, _param ), CB_INSTANT_FINISH_HOMEBASE_Y, null );
            return true;
        }
        
        return false;
    }
    protected void CB_INSTANT_FINISH_HOMEBASE_Y( object _param )
    {
        // The request sets only ACTION_TYPE, with the fixed value 21. No response callback is
        // registered in this class.
        S_SEND_HOMEBASE_ACTION_DATA                             rData       = new S_SEND_HOMEBASE_ACTION_DATA();
        rData.ACTION_TYPE       = 21;
        
        MgrGVProtcol.Send( E_PROTO.HOMEBASE_ACTION, rData );
    }

    ////////////////////////////
// 残り時間　施設拡張
    ////////////////////////////
	/// <summary>
	/// Makes the contents remain time facility.
	/// </summary>
    protected void MakeContentsRemainTimeFacility()
    {
		// Uses the same guards as MakeContentsFacilityExtension: no parameter, an INVALID type or
		// a missing facility means no label.
		GVSPItemHomebaseInfo            rParam          = this.GetParam<GVSPItemHomebaseInfo>();
		if ( rParam == null ) { return; }

        E_HOMEBASE_FACILITY_TYPE         eType          = (E_HOMEBASE_FACILITY_TYPE)rParam.PARAM;
        if ( eType == E_HOMEBASE_FACILITY_TYPE.INVALID ) { return; }        
        
        S_INFO_HOMEBASE_FACILITY        rFacility       = MgrGVPlayer.HOMEBASE.GetFacilityByType( eType );
        if ( rFacility == null ) { return; }

        string              strLbl              = m_strTitle + " : ";                                      // 表示文字
        InfoWndLbl          rLbl                = new InfoWndLbl( ID_LBL_TITLE, strLbl, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLbl );
        
        // Counts down to this facility's own UPDATE_END_DATE; UpdateRemainFacilityTimer looks up
        // the facility again on every tick.
        string                          strLeftTime         = GetLeftTime( rFacility.UPDATE_END_DATE );
        InfoWndLbl                      rLblTime            = new InfoWndLbl( ID_LBL_TIMER, strLeftTime, DefsCol.UI, LBL_TIMER_X, LBL_Y, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLblTime );

        InvokeRepeating("UpdateRemainFacilityTimer", 1.0f, 1.0f);
    }

	/// <summary>
	/// Gets the left time.
	/// </summary>
	/// <returns>The left time.</returns>
	/// <param name="strEndTime">String end time.</param>
    protected string GetLeftTime( string strEndTime )
    {
        string              strTime             = string.Empty;
        // DateTime.Parse throws FormatException if the string cannot be parsed.
        DateTime            dtEndTime           = DateTime.Parse( strEndTime );
        // At or after the end time, the completion message replaces the countdown.
        if ( dtEndTime <= MgrGVPlayer.SYSTEM.SERVER_TIME ) {
            strTime         = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_COMPLETE_BUTTON );
        } else {
            string          strHour             = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_HOUR );
            string          strMinute           = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_MINUTE );
            string          strSecond           = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_SECOND );
            
            // TimeSpan.Hours only runs from 0 to 23, so each whole day adds 24. For example, 1 day
            // 2:05:09 gives 26 hours and prints "26 h 05 m 09 s" with the localized units. Totals
            // of 100 hours or more print three digits.
            TimeSpan        rSpan               = dtEndTime - MgrGVPlayer.SYSTEM.SERVER_TIME;
            int             iHour               = rSpan.Hours;

            if ( rSpan.Days > 0 ) {
                iHour           += (int)(rSpan.Days*24);
            }
            
            strTime         = String.Format( "{0:D2} {1} {2:D2} {3} {4:D2} {5}", iHour, strHour, rSpan.Minutes, strMinute, rSpan.Seconds, strSecond );
        }
        
        return strTime;
    }
    protected void UpdateRemainFacilityTimer()
    {
        // If the timer label is gone, the tick returns without setting the flag, so the repeating
        // call keeps running.
        WndLbl              rLbl        = MgrWnd.Find( ID_LBL_TIMER ) as WndLbl;
        if ( rLbl == null ) { return; }
        
		GVSPItemHomebaseInfo            rParam          = this.GetParam<GVSPItemHomebaseInfo>();
		if ( rParam == null ) { return; }
		
        E_HOMEBASE_FACILITY_TYPE        eType           = (E_HOMEBASE_FACILITY_TYPE)rParam.PARAM;
        if ( eType == E_HOMEBASE_FACILITY_TYPE.INVALID ) { return; }        
        
        S_INFO_HOMEBASE_FACILITY        rFacility       = MgrGVPlayer.HOMEBASE.GetFacilityByType( eType );
        if ( rFacility == null ) { return; }

        // The text is updated before the completion check, so the last tick shows the completion
        // message.
        rLbl.SetText( GetLeftTime( rFacility.UPDATE_END_DATE ) );

        DateTime                        dtEndTime       = DateTime.Parse( rFacility.UPDATE_END_DATE );
        // Once the end time passes, the flag makes the next Update cancel the timers.
        if ( dtEndTime <= MgrGVPlayer.SYSTEM.SERVER_TIME ) {
            m_bClearInvoke      = true;
        }
    }
    protected void UpdateRemainHomebaseTimer()
    {
        WndLbl              rLbl        = MgrWnd.Find( ID_LBL_TIMER ) as WndLbl;
        if ( rLbl == null ) { return; }

        // Same refresh-then-check pattern, driven by the home base UPDATE_END_DATE.
        rLbl.SetText( GetLeftTime( MgrGVPlayer.HOMEBASE.UPDATE_END_DATE ) );

        DateTime                        dtEndTime       = DateTime.Parse( MgrGVPlayer.HOMEBASE.UPDATE_END_DATE );
        if ( dtEndTime <= MgrGVPlayer.SYSTEM.SERVER_TIME ) {
            m_bClearInvoke      = true;
            // The instant-finish button is disabled once the time is up, if it still exists.
            WndBase         rLblBtnFinish   = MgrWnd.Find( ID_BTN_HOMEBASE_RELOCATE_INSTANT_FINISH );
            if ( rLblBtnFinish != null )    { rLblBtnFinish.SetEnable(false); }
            if ( MgrGVPlayer.HOMEBASE.STATE == (int)E_HOMEBASE_STATUS.RELOCATE ) {
			    // If the state still shows the move in progress after the end time, this item
			    // posts RELOCATE_COMPLTE, so the list shows the finish button.
			    PostCommand( ID, (int)( GVChildHomebaseInfo.E_COM.RELOCATE_COMPLTE ), null );
            }
        }
    }

    protected void UpdateRemainFactoryTimer()
    {
        // Factory countdown, using the same pattern as the facility timer, driven by the recipe's
        // WORK_END_TIME.
        WndLbl              rLbl        = MgrWnd.Find( ID_LBL_TIMER ) as WndLbl;
        if ( rLbl == null ) { return; }
        
        rLbl.SetText( GetLeftTime( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_END_TIME ) );

        DateTime                        dtEndTime       = DateTime.Parse( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_END_TIME );
        if ( dtEndTime <= MgrGVPlayer.SYSTEM.SERVER_TIME ) {
            m_bClearInvoke      = true;
        }
    }
    
    ////////////////////////////
    // メイン部ヘッダー作成
    ////////////////////////////
	/// <summary>
	/// Makes the header.
	/// </summary>
	/// <param name="_eType">type.</param>
    protected void MakeHeader( GVSPItemHomebaseInfo.E_TYPE _eType )
    {
        // An unhandled type logs an error and leaves the title empty, so labels read " : ...".
        string              strTitle        = string.Empty;
        switch ( _eType ) {
            case GVSPItemHomebaseInfo.E_TYPE.CITY_NAME:     strTitle    = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_TOWN );         break;
            case GVSPItemHomebaseInfo.E_TYPE.CITY_FEATURE:  strTitle    = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_SPECIAL );      break;
            // EXTENSION and FACILITY_EXTENSION share one header, and the three REMAIN_TIME types
            // share another.
            case GVSPItemHomebaseInfo.E_TYPE.EXTENSION:
            case GVSPItemHomebaseInfo.E_TYPE.FACILITY_EXTENSION:
                                                            strTitle    = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_EXTEND );       break;
            case GVSPItemHomebaseInfo.E_TYPE.FACTORY:       strTitle    = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_DEVELOP );      break;
            case GVSPItemHomebaseInfo.E_TYPE.CONQUEST:      strTitle    = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_EXPEND );       break;
            case GVSPItemHomebaseInfo.E_TYPE.COST:          strTitle    = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_COST );         break;
            case GVSPItemHomebaseInfo.E_TYPE.FACILITY_COUNT:strTitle    = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_SPACE );        break;
            case GVSPItemHomebaseInfo.E_TYPE.REMAIN_TIME_FACTORY:
            case GVSPItemHomebaseInfo.E_TYPE.REMAIN_TIME_HOMEBASE:
            case GVSPItemHomebaseInfo.E_TYPE.REMAIN_TIME_FACILITY:
                                                            strTitle    = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_TIMEREMAIN );                                          break;
            default: Debug.LogError("Add case :" + _eType ); break;
        }
        
        // Stored for the builders that run next in MakeLayerChild.
        m_strTitle              = strTitle;
    }

    protected override void MakeLayerChild()
    {
        // MakeHeader has to run before the builder, because every builder reads m_strTitle.
        GVSPItemHomebaseInfo            rParam          = this.GetParam<GVSPItemHomebaseInfo>();

        // メイン部ヘッダー作成
        MakeHeader( rParam.TYPE );

        // Each TYPE maps to exactly one builder. An unhandled type logs an error and builds
        // nothing.
        switch ( rParam.TYPE ) {
            case GVSPItemHomebaseInfo.E_TYPE.CITY_NAME:     MakeContentsCityName();         break;
            case GVSPItemHomebaseInfo.E_TYPE.CITY_FEATURE:  MakeContensCityFeature();       break;
            case GVSPItemHomebaseInfo.E_TYPE.EXTENSION:     MakeContentsExtension();        break;
			case GVSPItemHomebaseInfo.E_TYPE.FACILITY_EXTENSION:
                                                            MakeContentsFacilityExtension(); break;
            case GVSPItemHomebaseInfo.E_TYPE.FACTORY:       MakeContenstFactory();          break;
            case GVSPItemHomebaseInfo.E_TYPE.CONQUEST:      MakeContentsConquest();         break;
            case GVSPItemHomebaseInfo.E_TYPE.COST:          MakeContentsCost();             break;
            case GVSPItemHomebaseInfo.E_TYPE.REMAIN_TIME_FACTORY:       MakeContentsRemainTimeFactory();            break;
            case GVSPItemHomebaseInfo.E_TYPE.REMAIN_TIME_HOMEBASE:      MakeContentsRemainTimeHomebase();           break;
            case GVSPItemHomebaseInfo.E_TYPE.REMAIN_TIME_FACILITY:      MakeContentsRemainTimeFacility();           break;
            case GVSPItemHomebaseInfo.E_TYPE.FACILITY_COUNT:            MakeContentFacilityCount();                 break;
            default: Debug.LogError("Add case :" + rParam.TYPE ); break;
        }
    }


    ////////////////////////////
    // コールバック
    ////////////////////////////
	/// <summary>
	/// Funs the bt n_ conquest report.
	/// </summary>
	/// <returns><c>true</c>, if bt n_ conquest report was funed, <c>false</c> otherwise.</returns>
	/// <param name="_type">type.</param>
	/// <param name="_param">Parameter.</param>
    protected bool FUN_BTN_CONQUEST_REPORT( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.PRESS ) {
            // The lock taken here is released by CB_HOMEBASE_CONQUEST_RESULT_S or
            // CB_HOMEBASE_CONQUEST_RESULT_F.
            MgrWnd.LockAdd();
            S_SEND_HOMEBASE_CONQUEST_RESULT_DATA        rData           = new S_SEND_HOMEBASE_CONQUEST_RESULT_DATA();
            S_INFO_HOMEBASE_CONQUEST                    rConquest       = MgrGVPlayer.HOMEBASE.CONQUEST;
            // Only the expedition category is sent with the request.
            rData.CATEGORY      = rConquest.CATEGORY;
            MgrGVProtcol.Send( E_PROTO.HOMEBASE_CONQUEST_RESULT, rData );
            return true;
        }
        return false;
    }
	/// <summary>
	/// Funs the btn factory recv.
	/// </summary>
	/// <returns><c>true</c>, if btn factory recv was funed, <c>false</c> otherwise.</returns>
	/// <param name="_type">type.</param>
	/// <param name="_param">Parameter.</param>
    protected bool FUN_BTN_FACTORY_RECV( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.PRESS ) {
            S_SEND_HOMEBASE_ACTION_DATA                     rData           = new S_SEND_HOMEBASE_ACTION_DATA();
            // The request carries one sub type and the current recipe ID as its single value.
            rData.ACTION_TYPE       = 20;
            rData.ACTION_SUB_TYPE   = new byte[] { 9 };
            rData.VALUE             = new int[] { MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_RECIPE_ID }; 
            
            MgrGVProtcol.Send( E_PROTO.HOMEBASE_ACTION, rData );
            // 直前のアクション情報を残しているので終了する前に保存
            MgrGVPlayer.HOMEBASE.LAST_ACTION.SetLastActionInfo( E_HOMEBASE_ACTION_TYPE.USE_FACTORY, E_HOMEBASE_ACTION_SUB_TYPE.FACTORY_RECV,  MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_RECIPE_ID );
            return true;
        }
        return false;
    }

	/// <summary>
	/// Cbs the homebase conquest result s.
	/// </summary>
	/// <returns><c>true</c>, if homebase conquest result s was cbed, <c>false</c> otherwise.</returns>
	/// <param name="_proto">protocol.</param>
	/// <param name="_param">Parameter.</param>
    protected bool CB_HOMEBASE_CONQUEST_RESULT_S( E_PROTO _proto, object _param )
    {
        // The lock is released first, before the response is processed.
        MgrWnd.LockDel();
        
        // The payload is cast with as, so any other type gives null here.
        S_RECV_HOMEBASE_CONQUEST_RESULT_DATA            rRecv           = (_param as S_RECV_HOMEBASE_CONQUEST_RESULT_DATA);
        
        // The conquest state, item list and player status are all replaced from the response, and
        // then the status window is refreshed.
        MgrGVPlayer.HOMEBASE.InitHomebaseConquest( rRecv.GET_HOMEBASE_CONQUEST() );
        MgrGVPlayer.ITEM_LIST.Init( rRecv.GET_ITEM() );
        MgrGVPlayer.STATUS.Init( rRecv.GET_PLAYER() );
        GVWndPlayerStatus.NotifyUpdate();
        
        // The raw response is stored in MgrGVRecv, and CONQUEST_RESULT is posted to this item's ID
        // with the same payload.
        MgrGVRecv.SetData( _proto, _param );

        PostCommand( ID, (int)GVChildHomebaseInfo.E_COM.CONQUEST_RESULT, _param );
        return true;
    }
	/// <summary>
	/// Cbs the homebase conquest result f.
	/// </summary>
	/// <returns><c>true</c>, if homebase conquest result f was cbed, <c>false</c> otherwise.</returns>
	/// <param name="_proto">protocol.</param>
	/// <param name="_param">Parameter.</param>
    protected bool CB_HOMEBASE_CONQUEST_RESULT_F( E_PROTO _proto, object _param )
    {
        // Failure only releases the lock; no message is shown.
        MgrWnd.LockDel();
        return true;
    }
}
