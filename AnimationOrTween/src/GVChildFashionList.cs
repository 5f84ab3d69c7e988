using System.Collections.Generic;

/// <summary>
/// <para>着せ替え一覧子ウィンドウ.</para>
/// </summary>
public class GVChildFashionList : WndBase
{
	private const int X_FASHION_TABLE = 0;
	private const int Y_FASHION_TABLE = 0;

	private const int X_DISREPUTE_TABLE = 420;

	//---
	//コマンド用ID(ウィンドウ作成毎に変更)
	//---
	private int ID_LAYER = MgrWnd.GetNewWindowID();
	private int W_FASHION_TABLE = GVChildFashionItem.CalcWidth();
	private int H_FASHION_TABLE = GVChildFashionItem.CalcHeight();

	/// <summary>
	/// <para>コンストラクタ.</para>
	/// </summary>
	public GVChildFashionList() 
	{
	}

	
	/// <summary>
	/// <para>開始処理.</para>
	/// </summary>
	public void Start() 
	{
		// 基本処理
		base.Start();

		// 処理無し
	}

	
	/// <summary>
	/// <para>更新処理.</para>
	/// </summary>
	public void Update()
	{
		// 基本処理
		base.Update();

		// 処理無し
	}

	
	/// <summary>
	/// <para>ウィンドウ生成時処理.</para>
	/// </summary>
	public override void OnCreate()
	{
		// 基本処理
		base.OnCreate();

		int nCount = 0;

		//着せ替えリスト
		Dictionary<int, S_FASHION> fashionList = MgrGVPlayer.FASHION.FASHION_LIST;
		Dictionary<int, S_FASHION> disreputeList = MgrGVPlayer.FASHION.DISREPUTE_LIST;
		foreach( var fashion in fashionList )
		{
			// Rows stack downward by item height: the third row starts at y = 2 * 91 = 182.
			WndBase wndFashion = MgrWnd.CreateWindow<GVChildFashionItem>( new InfoWnd( X_FASHION_TABLE, Y_FASHION_TABLE + nCount * H_FASHION_TABLE, W_FASHION_TABLE, H_FASHION_TABLE, this ) { PARAM = fashion.Value } );
			
			if( nCount % 2 == 0 )
			{
				wndFashion.SetColor( DefsCol.SEL_EVEN, false );
			}
			else
			{
				wndFashion.SetColor( DefsCol.SEL_ODD, false );
			}

			nCount++;
		}
		// The fashion column is padded with empty rows to 5; more than 5 entries keep extending
		// past the panel height.
		for( ; nCount < 5; nCount++ )
		{
			WndBase wndFashion = MgrWnd.CreateWindow<GVChildFashionItem>( new InfoWnd( X_FASHION_TABLE, Y_FASHION_TABLE + nCount * H_FASHION_TABLE, W_FASHION_TABLE, H_FASHION_TABLE, this ) { PARAM = new S_FASHION( S_INFO_FASHION.E_INTERVENTION_TYPE.FASHION, 0, 0, string.Empty ) } );
			
			if( nCount % 2 == 0 )
			{
				wndFashion.SetColor( DefsCol.SEL_EVEN, false );
			}
			else
			{
				wndFashion.SetColor( DefsCol.SEL_ODD, false );
			}
		}

		//悪評リスト
		nCount = 0;
		foreach( var disrepute in disreputeList )
		{
			WndBase wndDisrepute = MgrWnd.CreateWindow<GVChildFashionItem>( new InfoWnd( X_DISREPUTE_TABLE, Y_FASHION_TABLE + nCount * H_FASHION_TABLE, W_FASHION_TABLE, H_FASHION_TABLE, this ) { PARAM = disrepute.Value } );
			
			// The disrepute column's stripe colours are swapped relative to the fashion column.
			if( nCount % 2 != 0 )
			{
				wndDisrepute.SetColor( DefsCol.SEL_EVEN, false );
			}
			else
			{
				wndDisrepute.SetColor( DefsCol.SEL_ODD, false );
			}
			nCount++;
		}
		// The disrepute column is padded the same way, to at least 5 rows.
		for( ; nCount < 5; nCount++ )
		{
			WndBase wndDisrepute = MgrWnd.CreateWindow<GVChildFashionItem>( new InfoWnd( X_DISREPUTE_TABLE, Y_FASHION_TABLE + nCount * H_FASHION_TABLE, W_FASHION_TABLE, H_FASHION_TABLE, this ) { PARAM = new S_FASHION( S_INFO_FASHION.E_INTERVENTION_TYPE.DISREPUTE, 0, 0, string.Empty ) } );
			
			if( nCount % 2 != 0 )
			{
				wndDisrepute.SetColor( DefsCol.SEL_EVEN, false );
			}
			else
			{
				wndDisrepute.SetColor( DefsCol.SEL_ODD, false );
			}
		}

		//タッチレイヤー
		MakeLayer( CalcHeight() );
	}


	/// <summary>
	/// <para>パネルのサイズ取得.</para>
	/// </summary>
	public static int CalcWidth()
	{
		return 820;
	}
	public static int CalcHeight()
	{
		// Five rows of 91 give a height of 455.
		return GVChildFashionItem.CalcHeight() * 5;
	}

	/// <summary>
	/// <para>タッチレイヤー.</para>
	/// </summary>
	/// <param name="nY">高さ</param>
	protected void MakeLayer( int nY )
	{
		//レイヤーの登録
		MgrWnd.CreateBtn( new InfoWnd( ID_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 7, WndBase.MY, m_infoInit.WIDTH, nY, this ) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = GetZ() + 2 } );

		//レイアの追加
		RegCommand( ID_LAYER, new CmdTable( this.FUNC_TEXTAREA ) );
	}

	/// <summary>
	/// タッチレイヤー用コマンド.
	/// </summary>
	/// <param name="_type">コマンドタイプ</param>
	/// <param name="_param">パラメータ</param>
	/// <returns>処理結果</returns>
	protected bool FUNC_TEXTAREA( int _type, object _param )
	{
		switch( _type )
		{
		case (int)E_COMMAND_TYPE.RELEASE:
		case (int)E_COMMAND_TYPE.PRESS:
			// Press and release are forwarded to the parent under this window's own ID.
			PostCommand( ID, _type, _param );
			return true;
		}

		return false;
	}
}
