/*
 * Shows a battle damage value as a row of sprite icons, one for the sign and one per digit, each
 * spawned as a falling window. OnCreate starts a coroutine that splits the parameter's DAMAGE into
 * digits and picks size and colour from its type, guard and critical flags. The coroutine then
 * creates the icons left to right, 0.05 seconds apart, advancing m_nPosX as it goes. Update
 * destroys the whole window once its lifetime passes m_fLifeSpan. CalcWidth and CalcHeight give
 * the matching window size for a value before the window exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// 戦場のダメージ数値ウィンドウ
/// </summary>
public class GVWndBtlDamageNumber : WndBase
{
	//
	public	float				m_nPosX		= 0.0f;
	/// <summary>
	/// Seconds before Update destroys the window.
	/// </summary>
	private	float				m_fLifeSpan	= 2.0f;	
	//------------------------------------------------------
	public GVWndBtlDamageNumber() : base()
	{
	}
	//------------------------------------------------------
	public	override	void	OnCreate()
	{
		StartCoroutine( CreateDigitWindows() );

		base.OnCreate();
	}
	//------------------------------------------------------
	public	override	void	Update()
	{
		base.Update();

		if( m_fLifeTimeNow > m_fLifeSpan ) Destroy();
	}
	//======================================================
	public	static	int	CalcWidth( int nNum, GVWPBtlDamageNumber.E_TYPE eType )
	{
		int nIconW = GetIconWidth(eType);
		// The sign adds one slot for any non-zero value: −123 with type ALL gives (3+1) × 20 = 80,
		// and 0 gives 1 × 20 = 20.
		int nDigit = Mathf.Abs(nNum).ToString().Length;
		if( nNum != 0 )		nDigit++;
		int nW = nIconW * nDigit;
		return nW;
	}
	//------------------------------------------------------
	public	static	int	CalcHeight( GVWPBtlDamageNumber.E_TYPE eType )
	{
		int nH = GetIconHeight(eType);
		return nH;
	}
	//------------------------------------------------------
	protected	int	GetIconID( int nVal )
	{
		// 0 maps to icon 27, and 1 to 9 map to 18 to 26 after clamping.
		if( nVal == 0 )		return 27;
		nVal = Mathf.Clamp( nVal, 0, 10 );
		return 18 + nVal-1;
	}
	//------------------------------------------------------
	protected	static	int	GetIconWidth( GVWPBtlDamageNumber.E_TYPE eType )
	{
		switch( eType ){
		case GVWPBtlDamageNumber.E_TYPE.ALL:		return 20;
		case GVWPBtlDamageNumber.E_TYPE.DUEL:		return 32;
		}
		// Any type other than ALL or DUEL uses the DUEL size.
		return 32;
	}
	//------------------------------------------------------
	protected	static	int	GetIconHeight( GVWPBtlDamageNumber.E_TYPE eType )
	{
		switch( eType ){
		case GVWPBtlDamageNumber.E_TYPE.ALL:		return 30;
		case GVWPBtlDamageNumber.E_TYPE.DUEL:		return 48;
		}
		return 48;
	}
	//---------------------------------------------------------------
	/// <summary>
	/// ダメージ数値を表示するアイコンウィンドウの作成コルーチン
	/// </summary>
	/// <returns>使ってない。。</returns>
	private IEnumerator CreateDigitWindows()
	{
		GVWPBtlDamageNumber rParam = this.GetParam<GVWPBtlDamageNumber>();

		List<int> arNumberSprite = new List<int>();

		int nNumber = rParam.DAMAGE;
        int nDigit = Mathf.Abs(nNumber).ToString().Length;

		// Takes digits from the most significant first: for 345, i=3 gives 345 % 1000 / 100 = 3,
		// then 4, then 5. For a negative value the C# remainder keeps the sign and gives −3, −4,
		// −5, which Mathf.Abs makes positive at icon lookup.
		for( int i=nDigit; 0 < i; i-- )
		{
			int nValue = nNumber % (int)Mathf.Pow( 10.0f, i ) /
			             (int)Mathf.Pow( 10.0f, i-1 );

			arNumberSprite.Add( nValue );
		}
		
		int nW = GetIconWidth(rParam.TYPE);
		int nH = GetIconHeight(rParam.TYPE);
		if( rParam.CRITICAL_GUARD ){
			// Integer scaling to 80 %, so 32×48 becomes 25×38.
			nW = nW*8/10;
			nH = nH*8/10;
		}
		
		Color	rCol = rParam.SIDE == E_BATTLE_SIDE.ALLY ? DefsCol.BTL_ALLY : DefsCol.BTL_ENEMY;
		// The critical colour replaces the side colour but still depends on the side.
		if( rParam.CRITICAL )			rCol = rParam.SIDE == E_BATTLE_SIDE.ALLY ? DefsCol.CRITICAL_SHIP : DefsCol.CRITICAL_EMENY;

		// Positive and negative values get different leading icons (29 and 28), while zero gets
		// none and starts with its digit.
		if (rParam.DAMAGE > 0) 
		{
            int nMinusWindowID = MgrWnd.GetNewWindowID();
			IWIconBtn infoMinus = new IWIconBtn( nMinusWindowID, 
											29, 
											(int)this.m_nPosX, 0, 
											nW, nH, 
											this );
			// Each icon pushes the next one right by its own width.
			m_nPosX +=  nW;

			GVCutIn2DGravity wnd2D = MgrWnd.CreateWindow<GVCutIn2DGravity>( infoMinus );
			wnd2D.SetPhysics( new Vector2( 0, -300 ), 0.0f, 0.5f );
			wnd2D.SetColorOnce( rCol );
			
			yield return new WaitForSeconds( 0.05f );
		}
		else if (rParam.DAMAGE < 0)
		{
            int nMinusWindowID = MgrWnd.GetNewWindowID();
			IWIconBtn infoMinus = new IWIconBtn( nMinusWindowID, 
											28, 
											(int)this.m_nPosX, 0,
											nW, nH, 
											this );
			m_nPosX +=  nW;

			GVCutIn2DGravity wnd2D = MgrWnd.CreateWindow<GVCutIn2DGravity>( infoMinus );
			wnd2D.SetPhysics( new Vector2( 0, -300 ), 0.0f, 0.5f );
			wnd2D.SetColorOnce( rCol );

			yield return new WaitForSeconds( 0.05f );
		}

		foreach(int nValue in arNumberSprite)
		{
			// 数字の表示
            int nNewWindowID = MgrWnd.GetNewWindowID();
			int nIconID = this.GetIconID( Mathf.Abs(nValue) );
			IWIconBtn infoIcon = new IWIconBtn( nNewWindowID, nIconID, 
										(int)this.m_nPosX, 0, 
											nW, nH, 
										this );
			GVCutIn2DGravity wnd2D = MgrWnd.CreateWindow<GVCutIn2DGravity>( infoIcon );
			wnd2D.SetPhysics( new Vector2( 0, -300 ), 0.0f, 0.5f );
			wnd2D.SetColorOnce( rCol );

			// 位置の移動
			m_nPosX += nW;
		
			yield return new WaitForSeconds( 0.05f );
		}
	}
}
