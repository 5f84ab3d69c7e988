/*
 * Builds UI windows that each show one image picked by a game ID: ship stills, ship parts, event
 * stills, text images, trade images, tutorial images, capital, culture and facility views, and
 * villages. Every constructor asks MgrGVAtlas for the atlas, the sprite path and, unless the
 * caller passes nW/nH, the width and height stored for that ID, then hands them to an InfoWnd base
 * class that does the drawing. The class suffix picks the base: InfoWndSprite, InfoWndSpriteR,
 * InfoWndSpriteC, InfoWndSpriteRB, or InfoWnd/InfoWndR for the Btn classes. Overloads differ only
 * in whether a window ID, a position and a size are given, and a missing position becomes (0, 0).
 * Only IWShipPartSpr and its Flex subclass swap part ID 0 for the blank sprite, and the Flex
 * variant can also force a 60 by 60 scale.
 */
using UnityEngine;
//----------------------------------------------------------------
//	船の静止画スプライト.
//----------------------------------------------------------------
public class IWShipSpr : InfoWndSprite
{
	/// <summary>
	/// Looks up atlas, path, width and height for nShipID and places the image at (nX, nY) at the
	/// size MgrGVAtlas reports; no window ID is passed, so the ID-less base constructor is used.
	/// </summary>
	public IWShipSpr( int nShipID, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasStillShip(nShipID), 
		MgrGVAtlas.PathStillShip(nShipID), 
		nX, nY, 
		MgrGVAtlas.WidthStillShip(nShipID),
		MgrGVAtlas.HeightStillShip(nShipID), pParent )
	{}
	/// <summary>
	/// Same four lookups as the overload above, but the position is fixed at (0, 0).
	/// </summary>
	public IWShipSpr( int nShipID, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasStillShip(nShipID), 
		MgrGVAtlas.PathStillShip(nShipID), 
		0, 0, 
		MgrGVAtlas.WidthStillShip(nShipID),
		MgrGVAtlas.HeightStillShip(nShipID), pParent )
	{}

	/// <summary>
	/// nID is the window ID handed to the base, while nShipID only selects the image, so the two
	/// values are independent.
	/// </summary>
	public IWShipSpr( int nID, int nShipID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillShip(nShipID), 
		MgrGVAtlas.PathStillShip(nShipID), 
		nX, nY, 
		MgrGVAtlas.WidthStillShip(nShipID),
		MgrGVAtlas.HeightStillShip(nShipID), pParent )
	{}
	public IWShipSpr( int nID, int nShipID, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillShip(nShipID), 
		MgrGVAtlas.PathStillShip(nShipID), 
		0, 0, 
		MgrGVAtlas.WidthStillShip(nShipID),
		MgrGVAtlas.HeightStillShip(nShipID), pParent )
	{}
	/// <summary>
	/// nW and nH replace the stored ship size, so WidthStillShip and HeightStillShip are not called
	/// and the image gets the caller's size.
	/// </summary>
	public IWShipSpr( int nShipID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasStillShip(nShipID), 
		MgrGVAtlas.PathStillShip(nShipID), 
		nX, nY, nW, nH, pParent )
	{}
	public IWShipSpr( int nID, int nShipID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillShip(nShipID), 
		MgrGVAtlas.PathStillShip(nShipID), 
		nX, nY, nW, nH, pParent )
	{}
}

/// <summary>
/// Ship still built on InfoWndSpriteR; both overloads always give the base a window ID.
/// </summary>
public class IWShipSprR : InfoWndSpriteR
{
	public IWShipSprR( int nID, int nShipID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillShip(nShipID), 
		MgrGVAtlas.PathStillShip(nShipID), 
		nX, nY, 
		MgrGVAtlas.WidthStillShip(nShipID),
		MgrGVAtlas.HeightStillShip(nShipID), pParent )
	{}
	/// <summary>
	/// Without a caller ID a fresh one is taken from MgrWnd.GetNewWindowID() while the base
	/// arguments are evaluated, unlike IWShipSpr, which falls back to the ID-less base constructor.
	/// </summary>
	public IWShipSprR( int nShipID, int nX, int nY, WndBase pParent ) : 
		base( MgrWnd.GetNewWindowID(), MgrGVAtlas.AtlasStillShip(nShipID), 
		MgrGVAtlas.PathStillShip(nShipID), 
		nX, nY, 
		MgrGVAtlas.WidthStillShip(nShipID),
		MgrGVAtlas.HeightStillShip(nShipID), pParent )
	{}
}

/// <summary>
/// Ship still built on InfoWndSpriteC; both overloads require an explicit window ID.
/// </summary>
public class IWShipSprC : InfoWndSpriteC
{
	/// <summary>
	/// Uses the stored ship width and height for nShipID.
	/// </summary>
	public IWShipSprC( int nID, int nShipID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillShip(nShipID), 
		MgrGVAtlas.PathStillShip(nShipID), 
		nX, nY, 
		MgrGVAtlas.WidthStillShip(nShipID),
		MgrGVAtlas.HeightStillShip(nShipID), pParent )
	{}
	/// <summary>
	/// The caller's nWidth and nHeight replace the stored ship size.
	/// </summary>
	public IWShipSprC( int nID, int nShipID, int nX, int nY, int nWidth, int nHeight, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillShip(nShipID), 
		MgrGVAtlas.PathStillShip(nShipID), 
		nX, nY, nWidth, nHeight, pParent )
	{}
}

/// <summary>
/// Ship still built on InfoWnd rather than a sprite base; a window ID is always required.
/// </summary>
public class IWShipBtn : InfoWnd
{
    /// <summary>
    /// Uses the stored width and height for nShipID.
    /// </summary>
    public IWShipBtn(int nID, int nShipID, int nX, int nY, WndBase pParent)
    : base(nID, MgrGVAtlas.AtlasStillShip(nShipID), MgrGVAtlas.PathStillShip(nShipID), nX, nY
    , MgrGVAtlas.WidthStillShip(nShipID), MgrGVAtlas.HeightStillShip(nShipID), pParent)
    {}
	/// <summary>
	/// The caller's nWidth and nHeight replace the stored ship size.
	/// </summary>
	public IWShipBtn( int nID, int nShipID, int nX, int nY, int nWidth, int nHeight, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillShip(nShipID), MgrGVAtlas.PathStillShip(nShipID), nX, nY, nWidth, nHeight, pParent )
	{}
}

/// <summary>
/// Same as IWShipBtn but built on InfoWndR.
/// </summary>
public class IWShipBtnR : InfoWndR
{
    public IWShipBtnR(int nID, int nShipID, int nX, int nY, WndBase pParent)
    : base(nID, MgrGVAtlas.AtlasStillShip(nShipID), MgrGVAtlas.PathStillShip(nShipID), nX, nY
    , MgrGVAtlas.WidthStillShip(nShipID), MgrGVAtlas.HeightStillShip(nShipID), pParent)
    {}
	public IWShipBtnR( int nID, int nShipID, int nX, int nY, int nWidth, int nHeight, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillShip(nShipID), MgrGVAtlas.PathStillShip(nShipID), nX, nY, nWidth, nHeight, pParent )
	{}
}
//----------------------------------------------------------------
//	　パーツのスプライト. 実態IDを入力していく.
//----------------------------------------------------------------
public class IWShipPartSpr : InfoWndSprite
{
	/// <summary>
	/// Base arguments are evaluated before the body, so for nPartID 0 the atlas, path, width and
	/// height lookups still run with 0; only afterwards does SetSprite swap in MgrWnd's blank path,
	/// and the window keeps the width and height looked up for 0.
	/// </summary>
	public IWShipPartSpr( int nPartID, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		nX, nY, 
		MgrGVAtlas.WidthShipPart(nPartID), 
		MgrGVAtlas.HeightShipPart(nPartID), pParent )
	{
		//nullだったら、空スプライトに指定する.
		if( nPartID == 0 ) SetSprite( MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK );
	}
	/// <summary>
	/// Same ID-0 handling as above, with the position fixed at (0, 0).
	/// </summary>
	public IWShipPartSpr( int nPartID, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		0, 0, 
		MgrGVAtlas.WidthShipPart(nPartID), 
		MgrGVAtlas.HeightShipPart(nPartID), pParent )
	{
		//nullだったら、空スプライトに指定する.
		if( nPartID == 0 ) SetSprite( MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK );
	}

	/// <summary>
	/// nID is the window ID and nPartID selects the part, and part 0 still ends up blank.
	/// </summary>
	public IWShipPartSpr( int nID, int nPartID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		nX, nY, 
		MgrGVAtlas.WidthShipPart(nPartID), 
		MgrGVAtlas.HeightShipPart(nPartID), pParent )
	{
		//nullだったら、空スプライトに指定する.
		if( nPartID == 0 ) SetSprite( MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK );
	}
	/// <summary>
	/// Window ID given, position (0, 0), and part 0 replaced by the blank sprite.
	/// </summary>
	public IWShipPartSpr( int nID, int nPartID, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		0, 0, 
		MgrGVAtlas.WidthShipPart(nPartID), 
		MgrGVAtlas.HeightShipPart(nPartID), pParent )
	{
		//nullだったら、空スプライトに指定する.
		if( nPartID == 0 ) SetSprite( MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK );
	}
	/// <summary>
	/// With an explicit nW and nH the blank swap still happens, so an empty part slot keeps the
	/// caller's size instead of the one stored for 0.
	/// </summary>
	public IWShipPartSpr( int nPartID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		nX, nY, nW, nH, pParent )
	{
		//nullだったら、空スプライトに指定する.
		if( nPartID == 0 ) SetSprite( MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK );
	}

	/// <summary>
	/// Window ID, position and size all come from the caller; part 0 again becomes the blank
	/// sprite.
	/// </summary>
	public IWShipPartSpr( int nID, int nPartID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		nX, nY, nW, nH, pParent )
	{
		//nullだったら、空スプライトに指定する.
		if( nPartID == 0 ) SetSprite( MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK );
	}
}

// Special Version -> Parts Auto Resize
public class IWShipPartSprFlex : IWShipPartSpr
{
	/// <summary>
	/// Builds the part at (0, 0) through IWShipPartSpr, including the ID-0 blank swap, then
	/// ResizeFlex overrides the stored size.
	/// </summary>
	public IWShipPartSprFlex( int nPartID, WndBase pParent ) : 
		base( nPartID, pParent ) { ResizeFlex (); }

	/// <summary>
	/// Same as above with a caller-supplied window ID.
	/// </summary>
	public IWShipPartSprFlex( int nID, int nPartID, WndBase pParent ) : 
		base( nID, nPartID, pParent ) { ResizeFlex (); }

	/// <summary>
	/// Position comes from the caller; the stored size from MgrGVAtlas is then overridden by
	/// ResizeFlex.
	/// </summary>
	public IWShipPartSprFlex( int nID, int nPartID, int nX, int nY, WndBase pParent ) : 
		base( nID, nPartID, nX, nY, pParent ) { ResizeFlex (); }

	/// <summary>
	/// Passes the caller's size and never calls ResizeFlex, so this overload keeps nW and nH
	/// instead of the 60 by 60 scale.
	/// </summary>
	public IWShipPartSprFlex( int nID, int nPartID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( nID, nPartID, nX, nY, nW, nH, pParent )
	{
		//nullだったら、空スプライトに指定する.
		if( nPartID == 0 ) SetSprite( MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK );
	}

	/// <summary>
	/// SetScale(60, 60) runs first and WIDTH and HEIGHT are then copied from m_nScaleX and
	/// m_nScaleY, so the window's size follows the values that call leaves rather than the part's
	/// stored atlas size; swapping the two steps would copy the scale fields before SetScale writes
	/// them.
	/// </summary>
	void ResizeFlex ()
	{
		// Set Fixer Size
		SetScale ( 60, 60 );
		//大きさを決める.
		WIDTH = m_nScaleX;
		HEIGHT= m_nScaleY;
	}
}

/// <summary>
/// Ship part built on InfoWndSpriteR; there is no ID-0 blank swap here, so part 0 is shown with
/// whatever MgrGVAtlas returns for 0.
/// </summary>
public class IWShipPartSprR : InfoWndSpriteR
{
	public IWShipPartSprR( int nID, int nPartID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		nX, nY, 
		MgrGVAtlas.WidthShipPart(nPartID), 
		MgrGVAtlas.HeightShipPart(nPartID), pParent )
	{}
	/// <summary>
	/// Without a caller ID a new one is taken from MgrWnd.GetNewWindowID().
	/// </summary>
	public IWShipPartSprR( int nPartID, int nX, int nY, WndBase pParent ) : 
		base( MgrWnd.GetNewWindowID(), MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		nX, nY, 
		MgrGVAtlas.WidthShipPart(nPartID), 
		MgrGVAtlas.HeightShipPart(nPartID), pParent )
	{}
}

/// <summary>
/// Ship part built on InfoWndSpriteC, sized from MgrGVAtlas, with no ID-0 handling.
/// </summary>
public class IWShipPartSprC : InfoWndSpriteC
{
	public IWShipPartSprC( int nID, int nPartID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		nX, nY, 
		MgrGVAtlas.WidthShipPart(nPartID), 
		MgrGVAtlas.HeightShipPart(nPartID), pParent )
	{}
}

/// <summary>
/// Ship part built on InfoWnd; neither overload swaps part 0 for the blank sprite.
/// </summary>
public class IWShipPartBtn : InfoWnd
{
	public IWShipPartBtn( int nID, int nPartID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		nX, nY, 
		MgrGVAtlas.WidthShipPart(nPartID), 
		MgrGVAtlas.HeightShipPart(nPartID), pParent )
	{}

	/// <summary>
	/// The caller's nWidth and nHeight replace the stored part size.
	/// </summary>
	public IWShipPartBtn( int nID, int nPartID, int nX, int nY, int nWidth, int nHeight, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), nX, nY, nWidth, nHeight, pParent )
	{}
}

/// <summary>
/// Same as IWShipPartBtn but built on InfoWndR.
/// </summary>
public class IWShipPartBtnR : InfoWndR
{
	public IWShipPartBtnR( int nID, int nPartID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), 
		nX, nY, 
		MgrGVAtlas.WidthShipPart(nPartID), 
		MgrGVAtlas.HeightShipPart(nPartID), pParent )
	{}

	/// <summary>
	/// The caller's nWidth and nHeight replace the stored part size.
	/// </summary>
	public IWShipPartBtnR( int nID, int nPartID, int nX, int nY, int nWidth, int nHeight, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasShipPart(nPartID), 
		MgrGVAtlas.PathShipPart(nPartID), nX, nY, nWidth, nHeight, pParent )
	{}
}

//=======================================================
//	　ストーリー:イベント静止画CG
//=======================================================
public class IWStillEventCG : InfoWndSprite
{
	/// <summary>
	/// The E_SYS_STILL_EVENT value is cast to int for every MgrGVAtlas call, so the enum's numeric
	/// values are the keys for the event-still lookups; no window ID is passed.
	/// </summary>
	public IWStillEventCG( E_SYS_STILL_EVENT eCGID, int nX, int nY, WndBase wndParent ) : 
		base( MgrGVAtlas.AtlasStillEventCG((int)eCGID), 
		MgrGVAtlas.PathStillEventCG((int)eCGID), 
		nX, nY, 
		MgrGVAtlas.WidthStillEventCG((int)eCGID), 
		MgrGVAtlas.HeightStillEventCG((int)eCGID), wndParent)
	{
	}
}

//センタリングタイプ.
public class IWStillEventCGC : InfoWndSpriteC
{
	/// <summary>
	/// Built on InfoWndSpriteC with a caller window ID and the stored size for eCGID.
	/// </summary>
	public IWStillEventCGC( int nID, E_SYS_STILL_EVENT eCGID, int nX, int nY, WndBase wndParent ) : 
		base( nID, MgrGVAtlas.AtlasStillEventCG((int)eCGID), 
		MgrGVAtlas.PathStillEventCG((int)eCGID), 
		nX, nY, 
		MgrGVAtlas.WidthStillEventCG((int)eCGID), 
		MgrGVAtlas.HeightStillEventCG((int)eCGID), wndParent)
	{}

	/// <summary>
	/// Same lookups without a window ID, using the ID-less base constructor.
	/// </summary>
	public IWStillEventCGC( E_SYS_STILL_EVENT eCGID, int nX, int nY, WndBase wndParent ) : 
		base( MgrGVAtlas.AtlasStillEventCG((int)eCGID), 
		MgrGVAtlas.PathStillEventCG((int)eCGID), 
		nX, nY, 
		MgrGVAtlas.WidthStillEventCG((int)eCGID), 
		MgrGVAtlas.HeightStillEventCG((int)eCGID), wndParent)
	{}
}

//=======================================================
//	　文章付加用のスプライト.
//=======================================================
public class IWTextCGSpr : InfoWndSprite
{
	/// <summary>
	/// nID is the window ID and nCGID selects the text image, sized from MgrGVAtlas.
	/// </summary>
	public IWTextCGSpr( int nID, int nCGID, int nX, int nY, WndBase pParent ) : 
		base( nID, 
		MgrGVAtlas.AtlasTextCG(nCGID), 
		MgrGVAtlas.PathTextCG(nCGID), 
		nX, nY, 
		MgrGVAtlas.WidthTextCG(nCGID), 
		MgrGVAtlas.HeightTextCG(nCGID), pParent )
	{}
	/// <summary>
	/// Without a window ID the ID-less base constructor is used.
	/// </summary>
	public IWTextCGSpr( int nCGID, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasTextCG(nCGID), 
		MgrGVAtlas.PathTextCG(nCGID), 
		nX, nY, 
		MgrGVAtlas.WidthTextCG(nCGID), 
		MgrGVAtlas.HeightTextCG(nCGID), pParent )
	{}
	/// <summary>
	/// The caller's nW and nH replace the stored size, so WidthTextCG and HeightTextCG are not
	/// called.
	/// </summary>
	public IWTextCGSpr( int nCGID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( 
		MgrGVAtlas.AtlasTextCG(nCGID), 
		MgrGVAtlas.PathTextCG(nCGID), 
		nX, nY, nW, nH, pParent )
	{}
}

/// <summary>
/// Text image built on InfoWndSpriteC, always at the size stored for nCGID.
/// </summary>
public class IWTextCGSprC : InfoWndSpriteC
{
	public IWTextCGSprC( int nID, int nCGID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasTextCG(nCGID), 
		MgrGVAtlas.PathTextCG(nCGID), 
		nX, nY, 
		MgrGVAtlas.WidthTextCG(nCGID), 
		MgrGVAtlas.HeightTextCG(nCGID), pParent )
	{}
	public IWTextCGSprC( int nCGID, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasTextCG(nCGID), MgrGVAtlas.PathTextCG(nCGID), 
		nX, nY, 
		MgrGVAtlas.WidthTextCG(nCGID), 
		MgrGVAtlas.HeightTextCG(nCGID), pParent )
	{}
}

/// <summary>
/// The only class here built on InfoWndSpriteRB; both overloads use the size stored for nCGID.
/// </summary>
public class IWTextCGSprRB : InfoWndSpriteRB
{
	public IWTextCGSprRB( int nID, int nCGID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasTextCG(nCGID), 
		MgrGVAtlas.PathTextCG(nCGID), 
		nX, nY, 
		MgrGVAtlas.WidthTextCG(nCGID), 
		MgrGVAtlas.HeightTextCG(nCGID), pParent )
	{}
	/// <summary>
	/// Without a window ID the ID-less base constructor is used.
	/// </summary>
	public IWTextCGSprRB( int nCGID, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasTextCG(nCGID), MgrGVAtlas.PathTextCG(nCGID), 
		nX, nY, 
		MgrGVAtlas.WidthTextCG(nCGID), 
		MgrGVAtlas.HeightTextCG(nCGID), pParent )
	{}
}
	
//=======================================================
//	　戦略マップ交易用画像.
//=======================================================
public class IWTradeBtn : InfoWnd
{
    /// <summary>
    /// Trade image built on InfoWnd; the first overload uses the stored size for nTradeID.
    /// </summary>
    public IWTradeBtn(int nID, int nTradeID, int nX, int nY, WndBase pParent)
    : base(nID, MgrGVAtlas.AtlasStillTrade(nTradeID), MgrGVAtlas.PathStillTrade(nTradeID), nX, nY
    , MgrGVAtlas.WidthStillTrade(nTradeID), MgrGVAtlas.HeightStillTrade(nTradeID), pParent)
    {}

	/// <summary>
	/// The caller's nWidth and nHeight replace the stored trade-image size.
	/// </summary>
	public IWTradeBtn( int nID, int nTradeID, int nX, int nY, int nWidth, int nHeight, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillTrade(nTradeID), MgrGVAtlas.PathStillTrade(nTradeID), nX, nY, nWidth, nHeight, pParent )
	{}
}

public class IWTradeSpr : InfoWndSprite
{
	/// <summary>
	/// No window ID is passed and the image is placed at (0, 0) at its stored size.
	/// </summary>
	public IWTradeSpr( int nTradeID, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasStillTrade(nTradeID), 
		MgrGVAtlas.PathStillTrade(nTradeID), 
		0,0, 
		MgrGVAtlas.WidthStillTrade(nTradeID), 
        MgrGVAtlas.HeightStillTrade(nTradeID), pParent)
    {}

	/// <summary>
	/// Window ID and position from the caller, size from MgrGVAtlas.
	/// </summary>
	public IWTradeSpr( int nID, int nTradeID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillTrade(nTradeID), 
		MgrGVAtlas.PathStillTrade(nTradeID), 
		nX, nY, 
		MgrGVAtlas.WidthStillTrade(nTradeID), MgrGVAtlas.HeightStillTrade(nTradeID), pParent )
	{}

	/// <summary>
	/// Window ID, position and size all come from the caller; only the atlas and path depend on
	/// nTradeID.
	/// </summary>
	public IWTradeSpr( int nID, int nTradeID, int nX, int nY, int nWidth, int nHeight, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasStillTrade(nTradeID), 
		MgrGVAtlas.PathStillTrade(nTradeID), 
		nX, nY, nWidth, nHeight, pParent )
	{}
}


//=====================================================
//	チュートリアル用画像.
//=====================================================
public class IWTutorialCG : InfoWndSprite
{
	/// <summary>
	/// Tutorial image at (nX, nY) with the size stored for nCGID and no window ID.
	/// </summary>
	public IWTutorialCG( int nCGID, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasTutorialCG(nCGID), 
		MgrGVAtlas.PathTutorialCG(nCGID), 
		nX, nY, 
		MgrGVAtlas.WidthTutorialCG(nCGID), 
		MgrGVAtlas.HeightTutorialCG(nCGID), 
		pParent)
    {}
	/// <summary>
	/// Same lookups, with nID passed to the base as the window ID.
	/// </summary>
	public IWTutorialCG( int nID, int nCGID, int nX, int nY, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasTutorialCG(nCGID), 
		MgrGVAtlas.PathTutorialCG(nCGID), 
		nX, nY, 
		MgrGVAtlas.WidthTutorialCG(nCGID), 
		MgrGVAtlas.HeightTutorialCG(nCGID), 
		pParent)
	{}

	/// <summary>
	/// The caller's nW and nH replace the stored size.
	/// </summary>
	public IWTutorialCG( int nCGID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasTutorialCG(nCGID), 
		MgrGVAtlas.PathTutorialCG(nCGID), 
		nX, nY, nW, nH, 
		pParent)
	{}
}

//=======================================================
//	　首都用のスプライト.
//=======================================================
public class IWViewCaptialSpr : InfoWndSprite
{
	/// <summary>
	/// Here nID is the capital ID handed to MgrGVAtlas, not a window ID; the ID-less base
	/// constructor is used.
	/// </summary>
	public IWViewCaptialSpr( int nID, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewCapital(nID), 
		MgrGVAtlas.PathViewCapital(nID), 
		nX, nY, 
		MgrGVAtlas.WidthViewCapital(nID),
		MgrGVAtlas.HeightViewCapital(nID), pParent )
	{}

	/// <summary>
	/// Same capital lookup with the caller's nW and nH in place of the stored size.
	/// </summary>
	public IWViewCaptialSpr( int nID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewCapital(nID), 
		MgrGVAtlas.PathViewCapital(nID), 
		nX, nY, nW, nH, pParent )
	{}
}

public class IWViewCaptialSprC : InfoWndSpriteC
{
	/// <summary>
	/// Capital view built on InfoWndSpriteC, sized from MgrGVAtlas, with no window ID.
	/// </summary>
	public IWViewCaptialSprC( int nCapitalID, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewCapital(nCapitalID), 
		MgrGVAtlas.PathViewCapital(nCapitalID), 
		nX, nY, 
		MgrGVAtlas.WidthViewCapital(nCapitalID),
		MgrGVAtlas.HeightViewCapital(nCapitalID), pParent )
	{}

	/// <summary>
	/// The caller's nW and nH replace the stored capital size.
	/// </summary>
	public IWViewCaptialSprC( int nCapitalID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewCapital(nCapitalID), 
		MgrGVAtlas.PathViewCapital(nCapitalID), 
		nX, nY, nW, nH, pParent )
	{}
	/// <summary>
	/// Only this overload passes a window ID, which nID supplies while nCapitalID selects the
	/// image.
	/// </summary>
	public IWViewCaptialSprC( int nID, int nCapitalID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasViewCapital(nCapitalID), 
		MgrGVAtlas.PathViewCapital(nCapitalID), 
		nX, nY, nW, nH, pParent )
	{}
}

//=======================================================
//	　文化用のスプライト.
//=======================================================
public class IWViewCultureSpr : InfoWndSprite
{
	/// <summary>
	/// nID and nDev together select the culture image; nID goes to MgrGVAtlas, not to the base as a
	/// window ID.
	/// </summary>
	public IWViewCultureSpr( int nID, int nDev, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewCulture(nID, nDev), 
		MgrGVAtlas.PathViewCulture(nID, nDev), 
		nX, nY, 
		MgrGVAtlas.WidthViewCulture(nID, nDev),
		MgrGVAtlas.HeightViewCulture(nID, nDev), pParent )
	{}

	/// <summary>
	/// Same pair of keys with the caller's size in place of the stored one.
	/// </summary>
	public IWViewCultureSpr( int nID, int nDev, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewCulture(nID,nDev), 
		MgrGVAtlas.PathViewCulture(nID,nDev), 
		nX, nY, nW, nH, pParent )
	{}
}

public class IWViewCultureSprC : InfoWndSpriteC
{
	/// <summary>
	/// Built on InfoWndSpriteC; nID and nDev select the image, and no window ID is passed.
	/// </summary>
	public IWViewCultureSprC( int nID, int nDev, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewCulture(nID, nDev), 
		MgrGVAtlas.PathViewCulture(nID, nDev), 
		nX, nY, 
		MgrGVAtlas.WidthViewCulture(nID, nDev),
		MgrGVAtlas.HeightViewCulture(nID, nDev), pParent )
	{}

	/// <summary>
	/// The caller's nW and nH replace the stored culture size.
	/// </summary>
	public IWViewCultureSprC( int nID, int nDev, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewCulture(nID,nDev), 
		MgrGVAtlas.PathViewCulture(nID,nDev), 
		nX, nY, nW, nH, pParent )
	{}

	/// <summary>
	/// Unlike the other culture overloads, nID here is the window ID and nCultureID with nDev
	/// selects the image.
	/// </summary>
	public IWViewCultureSprC( int nID, int nCultureID, int nDev, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasViewCulture(nCultureID,nDev), 
		MgrGVAtlas.PathViewCulture(nCultureID,nDev), 
		nX, nY, nW, nH, pParent )
	{}
}

//=======================================================
//	　施設用のスプライト.
//=======================================================
public class IWViewFacilitySpr : InfoWndSprite
{
	/// <summary>
	/// The only overload with a window ID, and it requires an explicit nW and nH, so
	/// WidthViewFacility and HeightViewFacility are not called.
	/// </summary>
	public IWViewFacilitySpr( int nID, int nFacilityID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasViewFacility(nFacilityID), 
		MgrGVAtlas.PathViewFacility(nFacilityID), 
		nX, nY, 
		nW, nH, pParent )
	{}
	/// <summary>
	/// Uses the stored facility size and the ID-less base constructor.
	/// </summary>
	public IWViewFacilitySpr( int nFacilityID, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewFacility(nFacilityID), 
		MgrGVAtlas.PathViewFacility(nFacilityID), 
		nX, nY, 
		MgrGVAtlas.WidthViewFacility(nFacilityID),
		MgrGVAtlas.HeightViewFacility(nFacilityID), pParent )
	{}
	/// <summary>
	/// The caller's nW and nH replace the stored facility size.
	/// </summary>
	public IWViewFacilitySpr( int nFacilityID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewFacility(nFacilityID), 
		MgrGVAtlas.PathViewFacility(nFacilityID), 
		nX, nY, nW, nH, pParent )
	{}
}

public class IWViewFacilitySprC : InfoWndSpriteC
{
	/// <summary>
	/// Built on InfoWndSpriteC with a caller window ID and the stored size for nFacilityID.
	/// </summary>
	public IWViewFacilitySprC( int nID, int nFacilityID, int nX, int nY, WndBase pParent ) : 
	base( nID, MgrGVAtlas.AtlasViewFacility(nFacilityID), 
	MgrGVAtlas.PathViewFacility(nFacilityID), 
	nX, nY, 
	MgrGVAtlas.WidthViewFacility(nFacilityID),
	MgrGVAtlas.HeightViewFacility(nFacilityID), pParent )
{}
	/// <summary>
	/// Stored size, no window ID.
	/// </summary>
	public IWViewFacilitySprC( int nFacilityID, int nX, int nY, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewFacility(nFacilityID), 
		MgrGVAtlas.PathViewFacility(nFacilityID), 
		nX, nY, 
		MgrGVAtlas.WidthViewFacility(nFacilityID),
		MgrGVAtlas.HeightViewFacility(nFacilityID), pParent )
	{}
	/// <summary>
	/// Caller size, no window ID.
	/// </summary>
	public IWViewFacilitySprC( int nFacilityID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( MgrGVAtlas.AtlasViewFacility(nFacilityID), 
		MgrGVAtlas.PathViewFacility(nFacilityID), 
		nX, nY, nW, nH, pParent )
	{}
	/// <summary>
	/// Window ID, position and size all come from the caller; nFacilityID only selects atlas and
	/// path.
	/// </summary>
	public IWViewFacilitySprC( int nID, int nFacilityID, int nX, int nY, int nW, int nH, WndBase pParent ) : 
		base( nID, MgrGVAtlas.AtlasViewFacility(nFacilityID), 
		MgrGVAtlas.PathViewFacility(nFacilityID), 
		nX, nY, nW, nH, pParent )
	{}
}

//----------------------------------------------------------------
//	　街. 実態IDを入力していく.
//----------------------------------------------------------------
public class IWVillage : InfoWndSprite
{
	/// <summary>
	/// The E_SYS_VILLAGE value is cast to int for each MgrGVAtlas call, and nID is passed to the
	/// base as the window ID.
	/// </summary>
	public IWVillage( int nID, E_SYS_VILLAGE eCGID, int nX, int nY, WndBase wndParent ) : 
		base( nID, MgrGVAtlas.AtlasVillage((int)eCGID), 
		MgrGVAtlas.PathVillage((int)eCGID), 
		nX, nY, 
		MgrGVAtlas.WidthVillage((int)eCGID), 
		MgrGVAtlas.HeightVillage((int)eCGID), wndParent)
	{
	}

	/// <summary>
	/// Same village lookups without a window ID, using the ID-less base constructor.
	/// </summary>
	public IWVillage( E_SYS_VILLAGE eCGID, int nX, int nY, WndBase wndParent ) : 
		base( MgrGVAtlas.AtlasVillage((int)eCGID), 
		MgrGVAtlas.PathVillage((int)eCGID), 
		nX, nY, 
		MgrGVAtlas.WidthVillage((int)eCGID), 
		MgrGVAtlas.HeightVillage((int)eCGID), wndParent)
	{
	}
}
