/*
 * Shows the guild member list inside a window with a back button. MakeList passes this window's
 * GVCPGuildMemberList parameter straight to a GVChildGuildMemberList child. RefreshList asks that
 * child to reload. The back button posts CLOSE under this window's ID instead of destroying the
 * window itself.
 */
using UnityEngine;

public class GVWndGuildMemberList : WndBase
{
	//---------------------------------------------------------
	public enum E_COM
	{
		INVALID = 22,
		CLOSE,
	}
	//---------------------------------------------------------



	//------------------------------
	private const int	LIST_X			= 31;
	/// <summary>
	/// Offset of the list child inside this window, used by MakeList.
	/// </summary>
	private const int	LIST_Y			= 26;
	//------------------------------
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	private int ID_WND_LIST	= MgrWnd.GetNewWindowID();



	/// <summary>
	/// 初期化
	/// </summary>
	public void Start()
	{
		base.Start();
	}



	/// <summary>
	/// 更新
	/// </summary>
	public void	Update()
	{
		base.Update();
	}



	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate()
	{
		MakeList();


		//--------------------------
		// 戻るボタン
		//--------------------------
		const int	nW	= 57;
		const int	nH	= 60;

		int	beginX	= 21;
		// Integer division gives beginY = -28 and offsetX = -30.
		int	beginY	= 0-(nW/2);
		int	offsetX	= 0-(nH/2);


		IWBtnBtnR pInfo = new IWBtnBtnR( ID_BTN_CLOSE, beginX, beginY, offsetX,
								  nW, nH,
								  this);
		MgrWnd.CreateBtn(pInfo); 


		//--- コマンド
		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );

		//--- スーパー
		base.OnCreate();
	}



	/// <summary>
	/// リストを再読み込みさせる
	/// </summary>
	public void		RefreshList()
	{
		GVChildGuildMemberList	rList	= MgrWnd.Find( ID_WND_LIST ) as GVChildGuildMemberList;
		// Does nothing when the list child has not been made or has been destroyed.
		if( null != rList ){
			rList.Refresh();
		}
	}



	/// <summary>
	/// 幅計算
	/// </summary>
	public static int CalcWidth()
	{
		return 815;
	}



	/// <summary>
	/// 高さ計算
	/// </summary>
	public static int CalcHeight()
	{
		return 461;
	}



	/// <summary>
	/// [閉じるボタン] イベント
	/// </summary>
	protected bool	FUNC_BTN_CLOSE( int _type, object _param )
	{
		switch( _type ){

			// ボタン
			case 0:{
				// Posts CLOSE under this window's own ID rather than calling Destroy as the donate
				// windows do.
				PostCommand( ID, ( int )E_COM.CLOSE, _param );
			}
			return true;

		}
		return false;
	}



	/// <summary>
	/// メンバーリストを作る
	/// </summary>
	protected void	MakeList()
	{
		//--------------------------
		// 前を殺す
		//--------------------------
		MgrWnd.FindDestroy( ID_WND_LIST );


		//--------------------------
		// 作る
		//--------------------------
		GVCPGuildMemberList pParam = GetParam<GVCPGuildMemberList>();

		// リスト本体
		{
			// Any previous list is destroyed above, so calling MakeList again replaces the child
			// instead of adding a second one.
			MgrWnd.CreateWindow<GVChildGuildMemberList>(
				new InfoWnd( ID_WND_LIST,
						LIST_X,
						LIST_Y,
						GVChildGuildMemberList.CalcWidth(),
						GVChildGuildMemberList.CalcHeight(),
						this )
						{
							PARAM	= pParam,
						} );
		}
	}
}
