/*
 * Defines thin window classes that each bind one kind of game image to an existing window base
 * class. Each constructor turns an image key (an int ID, or an enum cast to int) into an atlas and
 * a sprite path through MgrGVAtlas lookups. It passes those to the base constructor with a
 * position, a parent and either the atlas entry's own width and height or a size the caller gives.
 * No class adds fields or methods, so all drawing, input and layout behaviour comes from the base
 * classes. Overloads differ in whether they take a window ID, a position (missing ones become 0,
 * 0) and an explicit size.
 */
using UnityEngine;


#region MgrGVAtlas 이미지
/// <summary>
/// Icon button on InfoWndRB whose natural size comes from WidthIcon/HeightIcon; the _SP classes
/// below size the same icon ID with WidthIconSP/HeightIconSP instead.
/// </summary>
public class IWIconBtnRB : InfoWndRB
{
	/// <summary>
	/// The window ID is not a parameter; MgrWnd.GetNewWindowID() is called once per construction
	/// and its result goes to the base constructor, with nW and nH used in place of any atlas size.
	/// </summary>
	public IWIconBtnRB(int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrWnd.GetNewWindowID(), MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}

	/// <summary>
	/// Size is read from the icon's atlas entry, so an icon registered at 64 by 64 yields a 64 by
	/// 64 window at (nX, nY).
	/// </summary>
	public IWIconBtnRB(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}

	/// <summary>
	/// Atlas and path are still looked up from nIconID even though the size is supplied, so nIconID
	/// matters for the image whichever overload is chosen.
	/// </summary>
	public IWIconBtnRB(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// Centred-base variant with a single overload taking an explicit ID and the WidthIcon/HeightIcon
/// size.
/// </summary>
public class IWIconBtnC : InfoWndC
{
	public IWIconBtnC(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}
}

/// <summary>
/// Icon sprite sized with WidthIconSP/HeightIconSP; overloads without nID call the base constructor
/// that takes no ID, leaving the ID to that constructor.
/// </summary>
public class IWIconSpr_SP : InfoWndSprite
{
	/// <summary>
	/// Position is fixed at (0, 0) here and in the next overload; use a positioned overload to
	/// place the sprite elsewhere.
	/// </summary>
	public IWIconSpr_SP(int nIconID, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), 0, 0, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	public IWIconSpr_SP(int nID, int nIconID, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), 0, 0, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	/// <summary>
	/// With three ints before the parent, the first is the icon ID; the next overload has four, and
	/// there the first int is nID, so adding or dropping one argument silently changes which value
	/// is read as the icon.
	/// </summary>
	public IWIconSpr_SP(int nIconID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	public IWIconSpr_SP(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	/// <summary>
	/// Explicit-size overloads skip the SP size lookups entirely; only atlas and path depend on
	/// nIconID.
	/// </summary>
	public IWIconSpr_SP(int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}

	public IWIconSpr_SP(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// InfoWndSpriteC version; its overloads follow the same argument shapes as IWIconSpr_SP but
/// without the (0, 0) forms.
/// </summary>
public class IWIconSprC_SP : InfoWndSpriteC
{
	public IWIconSprC_SP(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}

	/// <summary>
	/// Four ints before the parent mean (nID, nIconID, nX, nY); the next overload's three ints mean
	/// (nIconID, nX, nY) with no ID.
	/// </summary>
	public IWIconSprC_SP(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	public IWIconSprC_SP(int nIconID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}
}

/// <summary>
/// InfoWndSpriteR version of the SP icon sprite, sized by WidthIconSP/HeightIconSP unless nW and nH
/// are given.
/// </summary>
public class IWIconSprR_SP : InfoWndSpriteR
{
	public IWIconSprR_SP(int nIconID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	public IWIconSprR_SP(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	/// <summary>
	/// Only this overload accepts an explicit size, and it requires an ID as well.
	/// </summary>
	public IWIconSprR_SP(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}
}
/// <summary>
/// InfoWndSpriteRB version; its explicit-size overload has no ID form, unlike the R and C variants
/// above.
/// </summary>
public class IWIconSprRB_SP : InfoWndSpriteRB
{
	public IWIconSprRB_SP(int nIconID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	public IWIconSprRB_SP(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	/// <summary>
	/// Without nID the base constructor that takes no ID is used, and nW/nH replace the SP size.
	/// </summary>
	public IWIconSprRB_SP(int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}
}
/// <summary>
/// Icon button on InfoWnd; both overloads require the caller to supply the window ID.
/// </summary>
public class IWIconBtn_SP : InfoWnd
{
	public IWIconBtn_SP(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}
	/// <summary>
	/// Caller-given nW and nH are passed instead of the SP size, so the window can differ from the
	/// icon's registered dimensions.
	/// </summary>
	public IWIconBtn_SP(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// InfoWndR button variant with the same two argument shapes as IWIconBtn_SP.
/// </summary>
public class IWIconBtnR_SP : InfoWndR
{
	public IWIconBtnR_SP(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	public IWIconBtnR_SP(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// InfoWndB button variant; only the SP-sized overload with an explicit ID exists.
/// </summary>
public class IWIconBtnB_SP : InfoWndB
{
	public IWIconBtnB_SP(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}
}

/// <summary>
/// InfoWndRB button that uses the SP size lookups, whereas IWIconBtnRB above uses
/// WidthIcon/HeightIcon for the same base class.
/// </summary>
public class IWIconBtnRB_SP : InfoWndRB
{
	/// <summary>
	/// Like IWIconBtnRB's first overload, the ID comes from MgrWnd.GetNewWindowID() and the size
	/// from the caller, so the only difference between the two is the class type.
	/// </summary>
	public IWIconBtnRB_SP(int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrWnd.GetNewWindowID(), MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}

	public IWIconBtnRB_SP(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}

	public IWIconBtnRB_SP(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// InfoWndC button sized by WidthIconSP/HeightIconSP; compare IWIconBtnC, which takes the same
/// arguments but uses WidthIcon/HeightIcon.
/// </summary>
public class IWIconBtnC_SP : InfoWndC
{
	public IWIconBtnC_SP(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIconSP(nIconID), MgrGVAtlas.HeightIconSP(nIconID), pParent)
	{
	}
}
#endregion

#region MgrGVAtlas 이미지 아이템
/// <summary>
/// Item sprite whose atlas, path and natural size all come from the StillItem lookups keyed by
/// nImageID.
/// </summary>
public class IWItemSpr : InfoWndSprite
{
	public IWItemSpr(int nImageID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillItem(nImageID), MgrGVAtlas.PathStillItem(nImageID), nX, nY, MgrGVAtlas.WidthStillItem(nImageID), MgrGVAtlas.HeightStillItem(nImageID), pParent)
	{
	}

	/// <summary>
	/// No position is taken, so the sprite is placed at (0, 0) with its StillItem size.
	/// </summary>
	public IWItemSpr(int nImageID, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillItem(nImageID), MgrGVAtlas.PathStillItem(nImageID), 0, 0, MgrGVAtlas.WidthStillItem(nImageID), MgrGVAtlas.HeightStillItem(nImageID), pParent)
	{
	}

	public IWItemSpr(int nID, int nImageID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillItem(nImageID), MgrGVAtlas.PathStillItem(nImageID), nX, nY, MgrGVAtlas.WidthStillItem(nImageID), MgrGVAtlas.HeightStillItem(nImageID), pParent)
	{
	}

	/// <summary>
	/// Same as the previous overload but with an explicit window ID; the ID comes before nImageID,
	/// so swapping them changes which image loads.
	/// </summary>
	public IWItemSpr(int nID, int nImageID, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillItem(nImageID), MgrGVAtlas.PathStillItem(nImageID), 0, 0, MgrGVAtlas.WidthStillItem(nImageID), MgrGVAtlas.HeightStillItem(nImageID), pParent)
	{
	}

	/// <summary>
	/// Explicit size replaces WidthStillItem/HeightStillItem; atlas and path still follow nImageID.
	/// </summary>
	public IWItemSpr(int nImageID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillItem(nImageID), MgrGVAtlas.PathStillItem(nImageID), nX, nY, nW, nH, pParent)
	{
	}

	public IWItemSpr(int nID, int nImageID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillItem(nImageID), MgrGVAtlas.PathStillItem(nImageID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// InfoWndSpriteR item sprite; the key parameter is named nItemID here but is passed to the same
/// StillItem lookups as nImageID above.
/// </summary>
public class IWItemSprR : InfoWndSpriteR
{
	public IWItemSprR(int nItemID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillItem(nItemID), MgrGVAtlas.PathStillItem(nItemID), nX, nY, MgrGVAtlas.WidthStillItem(nItemID), MgrGVAtlas.HeightStillItem(nItemID), pParent)
	{
	}
	/// <summary>
	/// Four ints before the parent are read as (nID, nItemID, nX, nY); three ints select the
	/// overload without an ID.
	/// </summary>
	public IWItemSprR(int nID, int nItemID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillItem(nItemID), MgrGVAtlas.PathStillItem(nItemID), nX, nY, MgrGVAtlas.WidthStillItem(nItemID), MgrGVAtlas.HeightStillItem(nItemID), pParent)
	{
	}
}

/// <summary>
/// InfoWndSpriteC item sprite with the same two overload shapes as IWItemSprR.
/// </summary>
public class IWItemSprC : InfoWndSpriteC
{
	public IWItemSprC(int nItemID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillItem(nItemID), MgrGVAtlas.PathStillItem(nItemID), nX, nY, MgrGVAtlas.WidthStillItem(nItemID), MgrGVAtlas.HeightStillItem(nItemID), pParent)
	{
	}
	public IWItemSprC(int nID, int nItemID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillItem(nItemID), MgrGVAtlas.PathStillItem(nItemID), nX, nY, MgrGVAtlas.WidthStillItem(nItemID), MgrGVAtlas.HeightStillItem(nItemID), pParent)
	{
	}
}

/// <summary>
/// Item image used as an InfoWnd button, sized by the StillItem entry and requiring an explicit ID.
/// </summary>
public class IWItemBtn : InfoWnd
{
	public IWItemBtn(int nID, int nItemID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillItem(nItemID), MgrGVAtlas.PathStillItem(nItemID), nX, nY, MgrGVAtlas.WidthStillItem(nItemID), MgrGVAtlas.HeightStillItem(nItemID), pParent)
	{
	}
}
#endregion

#region MgrGVAtlas 버튼 라벨 
/// <summary>
/// Label button built from two button images: PathBtn(nBtnID) and PathBtn(nBtnID + 1), both paired
/// with AtlasBtn(nBtnID); with nBtnID 10 the paths are entries 10 and 11 and the atlas is entry
/// 10's, so entry 11 is expected to share that atlas.
/// </summary>
public class IWLblBtn : InfoWndLblBtn
{
	/// <summary>
	/// No position parameter, so the button is created at (0, 0) with the caller's nW and nH;
	/// strLabel and rCol go straight to the base.
	/// </summary>
	public IWLblBtn(int nID, string strLabel, Color rCol, int nBtnID, int nW, int nH, WndBase rParent)
		: base(nID, strLabel, rCol, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), 0, 0, nW, nH, rParent
		, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
	/// <summary>
	/// Same image pairing as above, with the position supplied by the caller.
	/// </summary>
	public IWLblBtn(int nID, string strLabel, Color rCol, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
	   : base(nID, strLabel, rCol, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent
	   , MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
}

/// <summary>
/// InfoWndLblBtnR variant; the image pair is resolved exactly as in IWLblBtn.
/// </summary>
public class IWLblBtnR : InfoWndLblBtnR
{
	/// <summary>
	/// Natural size is read from entry nBtnID only, so the dimensions of entry nBtnID + 1 never
	/// affect the window size.
	/// </summary>
	public IWLblBtnR(int nID, string strLabel, Color rCol, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, strLabel, rCol, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent
		, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
	/// <summary>
	/// Explicit nW and nH replace WidthBtn/HeightBtn; both image paths are still derived from
	/// nBtnID.
	/// </summary>
	public IWLblBtnR(int nID, string strLabel, Color rCol, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(nID, strLabel, rCol, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent
		, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
}

/// <summary>
/// InfoWndLblBtnB variant with the same image pairing and the same two overload shapes as
/// IWLblBtnR.
/// </summary>
public class IWLblBtnB : InfoWndLblBtnB
{
	public IWLblBtnB(int nID, string strLabel, Color rCol, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, strLabel, rCol, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent
		, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
	/// <summary>
	/// Caller-sized form; position and size both come from the arguments rather than the atlas.
	/// </summary>
	public IWLblBtnB(int nID, string strLabel, Color rCol, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(nID, strLabel, rCol, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent
		, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
}

/// <summary>
/// InfoWndLblBtnRB variant, again with paths nBtnID and nBtnID + 1 drawn against AtlasBtn(nBtnID).
/// </summary>
public class IWLblBtnRB : InfoWndLblBtnRB
{
	public IWLblBtnRB(int nID, string strLabel, Color rCol, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, strLabel, rCol, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent
		, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
	/// <summary>
	/// Caller-sized form; only the images and label depend on nBtnID and strLabel.
	/// </summary>
	public IWLblBtnRB(int nID, string strLabel, Color rCol, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(nID, strLabel, rCol, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent
		, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
}
#endregion

#region MgrGVAtlas 로고
// 로고
public class IWLogos : InfoWndSprite
{
	/// <summary>
	/// The E_SYS_LOGO value is cast to int for each of the four lookups, so the enum's underlying
	/// numbers act directly as MgrGVAtlas logo indices.
	/// </summary>
	public IWLogos(int nID, E_SYS_LOGO eCGID, int nX, int nY, WndBase wndParent)
		: base(nID, MgrGVAtlas.AtlasLogos((int)eCGID), MgrGVAtlas.PathLogos((int)eCGID), nX, nY,
				MgrGVAtlas.WidthLogos((int)eCGID), MgrGVAtlas.HeightLogos((int)eCGID), wndParent)
	{
	}
	/// <summary>
	/// No ID is passed, so the base constructor without an ID is used; size comes from
	/// WidthLogos/HeightLogos.
	/// </summary>
	public IWLogos(E_SYS_LOGO eCGID, int nX, int nY, WndBase wndParent)
		: base(MgrGVAtlas.AtlasLogos((int)eCGID), MgrGVAtlas.PathLogos((int)eCGID), nX, nY,
				MgrGVAtlas.WidthLogos((int)eCGID), MgrGVAtlas.HeightLogos((int)eCGID), wndParent)
	{
	}
	/// <summary>
	/// nWidth and nHeight replace the logo's registered size, while atlas and path still come from
	/// eCGID.
	/// </summary>
	public IWLogos(int nID, E_SYS_LOGO eCGID, int nX, int nY, int nWidth, int nHeight, WndBase wndParent)
		: base(nID, MgrGVAtlas.AtlasLogos((int)eCGID), MgrGVAtlas.PathLogos((int)eCGID), nX, nY, nWidth, nHeight, wndParent)
	{
	}
}
#endregion

#region MgrGVAtlas 장수
/// <summary>
/// Officer image sprite keyed by nNPCID, with atlas, path and natural size from the Officer
/// lookups.
/// </summary>
public class IWOfficer : InfoWndSprite
{
	public IWOfficer(int nNPCID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasOfficer(nNPCID), MgrGVAtlas.PathOfficer(nNPCID), nX, nY, MgrGVAtlas.WidthOfficer(nNPCID), MgrGVAtlas.HeightOfficer(nNPCID), pParent)
	{
	}

	public IWOfficer(int nID, int nNPCID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficer(nNPCID), MgrGVAtlas.PathOfficer(nNPCID), nX, nY, MgrGVAtlas.WidthOfficer(nNPCID), MgrGVAtlas.HeightOfficer(nNPCID), pParent)
	{
	}

	/// <summary>
	/// Three ints before the size are (nNPCID, nX, nY); the next overload adds nID in front, so its
	/// first int is the window ID, not the NPC.
	/// </summary>
	public IWOfficer(int nNPCID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrGVAtlas.AtlasOfficer(nNPCID), MgrGVAtlas.PathOfficer(nNPCID), nX, nY, nW, nH, pParent)
	{
	}

	public IWOfficer(int nID, int nNPCID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficer(nNPCID), MgrGVAtlas.PathOfficer(nNPCID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// InfoWndSpriteR officer sprite; both overloads require an explicit ID.
/// </summary>
public class IWOfficerR : InfoWndSpriteR
{
	public IWOfficerR(int nID, int nNPCID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficer(nNPCID), MgrGVAtlas.PathOfficer(nNPCID), nX, nY, MgrGVAtlas.WidthOfficer(nNPCID), MgrGVAtlas.HeightOfficer(nNPCID), pParent)
	{
	}

	public IWOfficerR(int nID, int nNPCID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficer(nNPCID), MgrGVAtlas.PathOfficer(nNPCID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// InfoWndSpriteB officer sprite.
/// </summary>
public class IWOfficerB : InfoWndSpriteB
{
	/// <summary>
	/// The window ID is taken from MgrWnd.GetNewWindowID() at construction instead of from the
	/// caller.
	/// </summary>
	public IWOfficerB(int nNPCID, int nX, int nY, WndBase pParent)
		: base(MgrWnd.GetNewWindowID(), MgrGVAtlas.AtlasOfficer(nNPCID), MgrGVAtlas.PathOfficer(nNPCID), nX, nY, MgrGVAtlas.WidthOfficer(nNPCID), MgrGVAtlas.HeightOfficer(nNPCID), pParent)
	{
	}

	public IWOfficerB(int nID, int nNPCID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficer(nNPCID), MgrGVAtlas.PathOfficer(nNPCID), nX, nY, MgrGVAtlas.WidthOfficer(nNPCID), MgrGVAtlas.HeightOfficer(nNPCID), pParent)
	{
	}

	/// <summary>
	/// Natural width and height are multiplied by nScale and cast to int, which truncates toward
	/// zero: width 150 at 0.5 gives 75, width 101 at 0.5 gives 50.5 and then 50, and a scale of 0
	/// gives a 0 by 0 window.
	/// </summary>
	public IWOfficerB(int nID, int nNPCID, int nX, int nY, float nScale, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficer(nNPCID), MgrGVAtlas.PathOfficer(nNPCID),
				nX, nY, (int)(MgrGVAtlas.WidthOfficer(nNPCID) * nScale), (int)(MgrGVAtlas.HeightOfficer(nNPCID) * nScale), pParent)
	{
	}
}

/// <summary>
/// InfoWndSpriteC officer sprite with a single ID-taking, naturally sized overload.
/// </summary>
public class IWOfficerC : InfoWndSpriteC
{
	public IWOfficerC(int nID, int nNPCID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficer(nNPCID), MgrGVAtlas.PathOfficer(nNPCID), nX, nY, MgrGVAtlas.WidthOfficer(nNPCID), MgrGVAtlas.HeightOfficer(nNPCID), pParent)
	{
	}
}

/// <summary>
/// Officer face sprite keyed by nOfficerID through the OfficerFace lookups, a separate table from
/// the Officer lookups keyed by nNPCID above.
/// </summary>
public class IWOfficerFaceSpr : InfoWndSprite
{
	/// <summary>
	/// No position is taken, so the face is placed at (0, 0) with its registered face size.
	/// </summary>
	public IWOfficerFaceSpr(int nOfficerID, WndBase pParent)
		: base(MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), 0, 0, MgrGVAtlas.WidthOfficerFace(nOfficerID), MgrGVAtlas.HeightOfficerFace(nOfficerID), pParent)
	{
	}

	public IWOfficerFaceSpr(int nOfficerID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, MgrGVAtlas.WidthOfficerFace(nOfficerID), MgrGVAtlas.HeightOfficerFace(nOfficerID), pParent)
	{
	}

	/// <summary>
	/// Four ints before the parent select this ID-taking form; three select the previous one, where
	/// the first int is the officer ID.
	/// </summary>
	public IWOfficerFaceSpr(int nID, int nOfficerID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, MgrGVAtlas.WidthOfficerFace(nOfficerID), MgrGVAtlas.HeightOfficerFace(nOfficerID), pParent)
	{
	}

	/// <summary>
	/// Explicit size replaces WidthOfficerFace/HeightOfficerFace; atlas and path still follow
	/// nOfficerID.
	/// </summary>
	public IWOfficerFaceSpr(int nOfficerID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, nW, nH, pParent)
	{
	}

	public IWOfficerFaceSpr(int nID, int nOfficerID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// InfoWndSpriteC face sprite, naturally sized and requiring an ID.
/// </summary>
public class IWOfficerFaceSprC : InfoWndSpriteC
{
	public IWOfficerFaceSprC(int nID, int nOfficerID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, MgrGVAtlas.WidthOfficerFace(nOfficerID), MgrGVAtlas.HeightOfficerFace(nOfficerID), pParent)
	{
	}
}

/// <summary>
/// InfoWndSpriteR face sprite; the explicit-size overloads come in forms with and without an ID.
/// </summary>
public class IWOfficerFaceSprR : InfoWndSpriteR
{
    public IWOfficerFaceSprR(int nID, int nOfficerID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, MgrGVAtlas.WidthOfficerFace(nOfficerID), MgrGVAtlas.HeightOfficerFace(nOfficerID), pParent)
	{
	}

	public IWOfficerFaceSprR(int nOfficerID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, nW, nH, pParent)
	{
	}

	public IWOfficerFaceSprR(int nID, int nOfficerID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// Officer face shown as an InfoWnd button, sized by the face entry unless nWidth/nHeight are
/// given.
/// </summary>
public class IWOfficerFaceBtn : InfoWnd
{
	public IWOfficerFaceBtn(int nID, int nOfficerID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, MgrGVAtlas.WidthOfficerFace(nOfficerID), MgrGVAtlas.HeightOfficerFace(nOfficerID), pParent)
	{
	}

	/// <summary>
	/// Position defaults to (0, 0) while the ID and face size still apply.
	/// </summary>
	public IWOfficerFaceBtn(int nID, int nOfficerID, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), 0, 0, MgrGVAtlas.WidthOfficerFace(nOfficerID), MgrGVAtlas.HeightOfficerFace(nOfficerID), pParent)
	{
	}

	public IWOfficerFaceBtn(int nID, int nOfficerID, int nX, int nY, int nWidth, int nHeight, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, nWidth, nHeight, pParent)
	{
	}
}

/// <summary>
/// InfoWndR face button with the same three overload shapes as IWOfficerFaceBtn.
/// </summary>
public class IWOfficerFaceBtnR : InfoWndR
{
	public IWOfficerFaceBtnR(int nID, int nOfficerID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, MgrGVAtlas.WidthOfficerFace(nOfficerID), MgrGVAtlas.HeightOfficerFace(nOfficerID), pParent)
	{
	}

	public IWOfficerFaceBtnR(int nID, int nOfficerID, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), 0, 0, MgrGVAtlas.WidthOfficerFace(nOfficerID), MgrGVAtlas.HeightOfficerFace(nOfficerID), pParent)
	{
	}

	public IWOfficerFaceBtnR(int nID, int nOfficerID, int nX, int nY, int nWidth, int nHeight, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasOfficerFace(nOfficerID), MgrGVAtlas.PathOfficerFace(nOfficerID), nX, nY, nWidth, nHeight, pParent)
	{
	}
}
#endregion

#region MgrGVAtlas 괴수 이미지
/// <summary>
/// Sprite for the StillScout image table; neither overload takes a window ID, so both use the
/// ID-less base constructor.
/// </summary>
public class IWScout : InfoWndSprite
{
	/// <summary>
	/// Placed at (0, 0) with the WidthStillScout/HeightStillScout size.
	/// </summary>
	public IWScout(int nScoutID, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillScout(nScoutID), MgrGVAtlas.PathStillScout(nScoutID), 0, 0, MgrGVAtlas.WidthStillScout(nScoutID), MgrGVAtlas.HeightStillScout(nScoutID), pParent)
	{
	}


	public IWScout(int nScoutID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillScout(nScoutID), MgrGVAtlas.PathStillScout(nScoutID), nX, nY, MgrGVAtlas.WidthStillScout(nScoutID), MgrGVAtlas.HeightStillScout(nScoutID), pParent)
	{
	}
}
#endregion

#region MgrGVAtlas CG 이미지
/// <summary>
/// Product image sprite; the E_SYS_PRODCUTCG value is cast to int and used as the ProductCG index
/// for atlas, path and size.
/// </summary>
public class IWProductCG : InfoWndSprite
{
	public IWProductCG(E_SYS_PRODCUTCG eCGID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasProductCG((int)eCGID), MgrGVAtlas.PathProductCG((int)eCGID), nX, nY, MgrGVAtlas.WidthProductCG((int)eCGID), MgrGVAtlas.HeightProductCG((int)eCGID), pParent)
	{
	}

	/// <summary>
	/// Caller-given nW and nH replace the registered ProductCG size.
	/// </summary>
	public IWProductCG(E_SYS_PRODCUTCG eCGID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrGVAtlas.AtlasProductCG((int)eCGID), MgrGVAtlas.PathProductCG((int)eCGID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// InfoWndSpriteC version of the product image, naturally sized and without a window ID parameter.
/// </summary>
public class IWProductCGC : InfoWndSpriteC
{
	public IWProductCGC(E_SYS_PRODCUTCG eCGID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasProductCG((int)eCGID), MgrGVAtlas.PathProductCG((int)eCGID), nX, nY, MgrGVAtlas.WidthProductCG((int)eCGID), MgrGVAtlas.HeightProductCG((int)eCGID), pParent)
	{
	}
}
#endregion
