/*
 * Builds one text label that animates across this child's sub-UI camera area, plus an optional
 * transparent full-size button that re-posts clicks under this child's own ID. OnCreate sizes the
 * animation from the measured text width and the camera rect width, then creates the label and
 * optionally the layer button, and calls base.OnCreate last. ChangeLabelMsg later swaps the text
 * by finding the label through its stored window ID.
 */
using UnityEngine;

public class ChildAnimeLbl : ChildBase
{
	/////////////////////////////////////////////////////////////
	// WindowID定義ここから
	//
	int ID_BTN_LAYER = MgrWnd.GetNewWindowID();
	int ID_LBL_MSG_1 = MgrWnd.GetNewWindowID();
	//
	// WindowID定義ここまで
	/////////////////////////////////////////////////////////////


	/////////////////////////////////////////////////////////////
	// Unityイベントここから
	//
	// Use this for initialization
	void	Start()
	{
	}
	
	// Update is called once per frame
	void	Update()
	{
		//---------------------------
		//親クラス呼び出し
		//---------------------------
		base.Update();
	}
	//
	// Unityイベントここまで
	/////////////////////////////////////////////////////////////
	

	/// <summary>
	/// 初期化
	/// </summary>
	public override void OnCreate()
	{
		//---------------------------
		//アニメーションラベル生成
		//---------------------------
		ChildParamAnimeLabel	param	= GetParam<ChildParamAnimeLabel>();
		// Example: text measuring 120 wide in a 480-wide camera rect gives a start of -120 and an
		// end of 480, which SetAnimeParam receives along with that width.
		float					fTxtLen	= MgrWnd.CalcTextSize( param.TEXT, param.LB_SIZE ).x;
		float					fWndLen	= m_infoInit.PARAM_SUBUI.CAM_RECT.width;
		float					fLable_x1		= -fTxtLen;				//文字列の長さを取得し、画面外から表示されるように調整
		float					fLable_x2		=  fWndLen;				//画面端で止まるようにする

		InfoWndLbl	infoLabel = new InfoWndLbl( ID_LBL_MSG_1, param.TEXT, param.COLOR, (int)fLable_x2, 8, param.LB_SIZE, this );
		WndLbl	lbl	= MgrWnd.CreateLbl( infoLabel );
		lbl.SetAnimeParam( fLable_x1, fLable_x2, fWndLen, param.LB_TYPE );
		lbl.SUBUI_CAMRECT_WIDTH	= m_infoInit.PARAM_SUBUI.CAM_RECT.width;

		//---------------------------
		//ボタンレイヤー生成
		//---------------------------
		if( param.NEEDLAYER_BTN )
		{
			MakeLayerButton();
		}

		base.OnCreate();
	}
	/// <summary>
	/// アニメーションさせたい文字列変更
	/// </summary>
	/// <param name="_mes"></param>
	public	void	ChangeLabelMsg( string _mes )
	{
		WndLbl	lbl	= MgrWnd.Find(ID_LBL_MSG_1) as WndLbl;
		if( lbl != null )
		{
			lbl.SetText( _mes );
		}
	}
	//レイヤーボタン生成
	protected void	MakeLayerButton()
	{
		// Any earlier layer button with this ID is destroyed first, so calling this again replaces
		// the button instead of adding a second one.
		MgrWnd.FindDestroy( ID_BTN_LAYER );
		MgrWnd.CreateBtn( new InfoWnd( ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this, null, null ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
		RegCommand( ID_BTN_LAYER, FUNC_BTN_LAYER );
	}

	/// <summary>
	/// 外部コマンド
	/// </summary>
	protected bool	FUNC_BTN_LAYER( int _type, System.Object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Only COMMAND events are re-posted, under this child's ID, so the owner sees a click
			// on the child itself; every other type returns false.
			PostCommand( ID, (int)E_COMMAND_TYPE.COMMAND, _param );
			return true;
		}
		return false;
	}
}
