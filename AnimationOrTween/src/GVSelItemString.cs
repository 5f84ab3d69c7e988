/*
 * Shows up to CELL_CNT strings from a GVSPItemString parameter in one horizontal row, separated by
 * flexible gaps. Width and height are static, so SetWidthHeight sets them for every instance, and
 * CalcWidth and CalcHeight return whatever was set last. The common buttons appear only when the
 * parameter's MAKELAYER is set.
 */
using UnityEngine;

//! 装備：汎用的に使える、文字情報立ち

public class GVSelItemString : SelItemBase 			// メッセージボックス
{
	//定義.
	static int m_sHeight;						//！高さ
  	//---------------------------------------------------
	//! @brief 作成
	//---------------------------------------------------
	public GVSelItemString( )
	{
	}
	
	/// <summary>
	/// Both sizes are static fields defaulting to 0, so CalcWidth and CalcHeight return 0 until
	/// SetWidthHeight is called.
	/// </summary>
	static int m_sWidth = 0;	//---------------------------------------------------
	//! @brief 開始
	//---------------------------------------------------
	public void Start()
	{

	}

	//---------------------------------------------------
	//! @brief 更新
	//---------------------------------------------------
	public void Update()
	{
		base.Update();
	}

	//---------------------------------------------------
	//! @brief 幅調整
	//---------------------------------------------------
	public static int CalcWidth()
	{
		return m_sWidth;
	}

	//---------------------------------------------------
	//! @brief 高さ調整
	//---------------------------------------------------
	public static int CalcHeight()
	{
		return m_sHeight;
	}

	//---------------------------------------------------
	//! @brief 幅と長さのセット
	//---------------------------------------------------
	//_width:横幅
	//_height:縦
	public static void SetWidthHeight( int _width, int _height )
	{
		// Overwrites the shared size used by all instances.
		m_sWidth = _width;
		m_sHeight = _height;
	}
	//---------------------------------------------------
	//! @brief 中身作成
	//---------------------------------------------------
	protected override void MakeContents()
	{
		GVSPItemString param = GetParam<GVSPItemString>();

		// Zero cells builds no body and skips ChangeBack.
		if( param.CELL_CNT == 0 ){ return; }

		//セルの数分生成
		InfoWndLbl[] InfoWLbl = new InfoWndLbl[ param.CELL_CNT ];
		for( int i = 0; i < InfoWLbl.Length; i++)
		{
			// STRING_INFO and HBLANK must each hold at least CELL_CNT entries.
			InfoWLbl[i] = new InfoWndLbl( param.STRING_INFO[i], DefsCol.UI, MgrSystem.FS_W14, this );
		}

		bool bLeft = false;
		// Even counts and a count of 1 place every label in the pair loop. For odd counts of 3 or
		// more, the last label is held back and placed after its own gap.
		if( (InfoWLbl.Length % 2) == 0 || InfoWLbl.Length == 1 )
		{
			bLeft = true;
		}


		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
			m_Sizer.InsertVBlank(5);
			m_Sizer.BeginHorizontal();
			// Steps two at a time, each label followed by its own HBLANK gap. With 3 cells, i = 0
			// places labels 0 and 1; then HBLANK[2] and label 2 follow. With 4 cells, i = 0 and 2
			// place all four.
			for( int i = 0; i < InfoWLbl.Length - (bLeft ? 0 : 1); i += 2 )
			{
                //ラベル二つ分配置
				m_Sizer.Insert( WndLbl.CreateFunc, InfoWLbl[i] );
                m_Sizer.InsertFlexHBlank(param.HBLANK[i]);
                if (InfoWLbl.Length > (i + 1))
                {
                    m_Sizer.Insert(WndLbl.CreateFunc, InfoWLbl[i + 1]);
                    m_Sizer.InsertFlexHBlank(param.HBLANK[i+1]);
                }
			}
			if( bLeft == false )
			{
                // The gap comes before the held-back last label, the reverse of the pair loop.
                m_Sizer.InsertFlexHBlank( param.HBLANK[ InfoWLbl.Length - 1 ]);
				m_Sizer.Insert( WndLbl.CreateFunc, InfoWLbl[ InfoWLbl.Length - 1 ] );
			}
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();
		m_Sizer.Create(2,0);

		// Runs after the sizer windows exist.
		ChangeBack();
	}

	//---------------------------------------------------
	//! @briefビットマップのメニュー作成
	//---------------------------------------------------
	protected override void MakeLayerButton()
	{
		GVSPItemString param = GetParam<GVSPItemString>();

		// パラメータ作成してるので、場合によっては入れないようにする
		if( param.MAKELAYER )
		{
			// Adds the base class's common buttons only when MAKELAYER is set.
			base.MakeLayerButton(); // 共通メッセージボタン
		}

	}
}
