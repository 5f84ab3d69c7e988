/// <summary>
/// Builds UI windows, sprites and buttons from a single content ID. Every constructor asks
/// MgrGVAtlas for an atlas and a sprite path keyed by a button, chart, fog, discovery, event,
/// extension or icon ID, and most also ask it for the width and height, then pass everything to an
/// InfoWnd- or InfoWndSprite-family base. Classes built on InfoWnd-family bases also take a second
/// atlas/path pair: the button families fill it from nBtnID + 1, while the chart, discovery and
/// icon buttons pass null for both. Overloads that take nW and nH use the caller's size instead of
/// the atlas size. The two Flex classes build at atlas size first, then rescale certain enum values
/// and store the new size in WIDTH and HEIGHT.
/// </summary>
public class IWBtnBtn : InfoWnd // ボタン
{
	/// <summary>
	/// The second image's path comes from nBtnID + 1, but it is paired with AtlasBtn(nBtnID), not
	/// AtlasBtn(nBtnID + 1). For example, nBtnID 10 passes PathBtn(10) and PathBtn(11), and both
	/// are resolved against AtlasBtn(10). Width and height come from the atlas entry for nBtnID
	/// only.
	/// </summary>
	public IWBtnBtn(int nID, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}

	/// <summary>
	/// Takes the same image pair as the overload above, but nW and nH replace WidthBtn/HeightBtn.
	/// The second image still comes from nBtnID + 1.
	/// </summary>
	public IWBtnBtn(int nID, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
}

/// <summary>
/// Has the same two constructors and the same nBtnID + 1 second image as IWBtnBtn; only the base
/// class differs.
/// </summary>
public class IWBtnBtnR : InfoWndR // ボタン
{
	public IWBtnBtnR(int nID, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}

	public IWBtnBtnR(int nID, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
}


/// <summary>
/// Has the same constructor pair as IWBtnBtn, built on InfoWndB.
/// </summary>
public class IWBtnBtnB : InfoWndB // ボタン
{
	public IWBtnBtnB(int nID, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}

	public IWBtnBtnB(int nID, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
}


/// <summary>
/// Has the same constructor pair as IWBtnBtn, built on InfoWndRB.
/// </summary>
public class IWBtnBtnRB : InfoWndRB // ボタン
{
	public IWBtnBtnRB(int nID, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}

	public IWBtnBtnRB(int nID, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
}


/// <summary>
/// Has the same constructor pair as IWBtnBtn, built on InfoWndSpriteC's window sibling InfoWndC.
/// </summary>
public class IWBtnBtnC : InfoWndC // ボタン
{
	public IWBtnBtnC(int nID, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}

	public IWBtnBtnC(int nID, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID + 1))
	{
	}
}


/// <summary>
/// Shows one button image as a sprite with no second image. Its four overloads cover every mix of
/// with or without a window ID and atlas size or explicit size.
/// </summary>
public class IWBtnSpr : InfoWndSprite // ボタン
{
	/// <summary>
	/// Without nID, this calls the base overload that takes no ID at all, so the ID is left to the
	/// base class to decide.
	/// </summary>
	public IWBtnSpr(int nBtnID, int nX, int nY, WndBase rParent)
		: base(MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent)
	{
	}

	public IWBtnSpr(int nID, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent)
	{
	}

	/// <summary>
	/// Explicit nW and nH override the atlas size, and no window ID is passed.
	/// </summary>
	public IWBtnSpr(int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent)
	{
	}

	public IWBtnSpr(int nID, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent)
	{
	}
}

//サイズ可変ボタン（黒丸　黒丸２と同じ）
public class IWBtnSprFlex : IWBtnSpr
{
	/// <summary>
	/// The enum is cast to int for the atlas lookups, so the sprite is first built at
	/// WidthBtn/HeightBtn size. Only after the base constructor returns can ResizeFlex change it.
	/// </summary>
	public IWBtnSprFlex(E_SYS_BTN nBtnID, int nX, int nY, WndBase pParent)
		: base((int)nBtnID, nX, nY, pParent)
	{
		ResizeFlex(nBtnID);
	}

	/// <summary>
	/// Only RENTAL_NUM changes size, to 50 by 50. Every other value, REPAIR included, keeps the
	/// atlas size set by the base constructor.
	/// </summary>
	void ResizeFlex(E_SYS_BTN nBtnID)
	{
		switch (nBtnID)
		{
			case E_SYS_BTN.REPAIR://黒丸２ 修復（ドック）
				break;

			case E_SYS_BTN.RENTAL_NUM://黒丸傭兵オーダーS
				Resize(50, 50);
				break;

			default:
				break;
		}
	}
	/// <summary>
	/// SetScale must run first, because the next two lines copy back whatever it left in m_nScaleX
	/// and m_nScaleY. Those values then overwrite WIDTH and HEIGHT, so the stored size no longer
	/// comes from the atlas.
	/// </summary>
	void Resize(int width, int height)
	{
		SetScale(width, height);
		WIDTH = m_nScaleX;
		HEIGHT = m_nScaleY;
	}
}

/// <summary>
/// Has the same four overload shapes as IWBtnSpr, built on InfoWndSpriteR, with the constructor
/// order shuffled.
/// </summary>
public class IWBtnSprR : InfoWndSpriteR // ボタン
{
	/// <summary>
	/// This constructor passes no window ID and uses the atlas width and height of nBtnID.
	/// </summary>
	public IWBtnSprR(int nBtnID, int nX, int nY, WndBase rParent)
		: base(MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent)
	{
	}

	/// <summary>
	/// This constructor passes no window ID; the caller's nW and nH replace the atlas size.
	/// </summary>
	public IWBtnSprR(int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent)
	{
	}

	public IWBtnSprR(int nID, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent)
	{
	}

	public IWBtnSprR(int nID, int nBtnID, int nX, int nY, int nW, int nH, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, nW, nH, rParent)
	{
	}
}




/// <summary>
/// Offers only one constructor, so a window ID is required and the size always comes from the
/// atlas.
/// </summary>
public class IWBtnSprC : InfoWndSpriteC // ボタン
{
	public IWBtnSprC(int nID, int nBtnID, int nX, int nY, WndBase rParent)
		: base(nID, MgrGVAtlas.AtlasBtn(nBtnID), MgrGVAtlas.PathBtn(nBtnID), nX, nY, MgrGVAtlas.WidthBtn(nBtnID), MgrGVAtlas.HeightBtn(nBtnID), rParent)
	{
	}
}


/***** チャート ******/
public class IWChartBtn : InfoWnd // ボタン
{
	/// <summary>
	/// The image is keyed by two values, nSeaMapID and nIdentify, and passed to both Atlas and Path
	/// lookups. The caller must give the size, and null fills the second image pair.
	/// </summary>
	public IWChartBtn(int nID, int nSeaMapID, int nIdentify, int nX, int nY, int nWidth, int nHeight, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChart(nSeaMapID, nIdentify), MgrGVAtlas.PathChart(nSeaMapID, nIdentify), nX, nY, nWidth, nHeight, pParent, null, null)
	{
	}
}

/// <summary>
/// Has the same chart lookup and null second pair as IWChartBtn, built on InfoWndR.
/// </summary>
public class IWChartBtnR : InfoWndR // ボタン
{
	public IWChartBtnR(int nID, int nSeaMapID, int nIdentify, int nX, int nY, int nWidth, int nHeight, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChart(nSeaMapID, nIdentify), MgrGVAtlas.PathChart(nSeaMapID, nIdentify), nX, nY, nWidth, nHeight, pParent, null, null)
	{
	}
}

/// <summary>
/// Shows a chart image as a sprite, either at a given size or at the size the atlas records for the
/// same two keys.
/// </summary>
public class IWChartSpr : InfoWndSprite // スプライト
{
	public IWChartSpr(int nID, int nSeaMapID, int nIdentify, int nX, int nY, int nWidth, int nHeight, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChart(nSeaMapID, nIdentify), MgrGVAtlas.PathChart(nSeaMapID, nIdentify), nX, nY, nWidth, nHeight, pParent)
	{
	}
	
	/// <summary>
	/// The size comes from WidthChart/HeightChart for the same (nSeaMapID, nIdentify) pair that
	/// selects the image.
	/// </summary>
	public IWChartSpr(int nID, int nSeaMapID, int nIdentify, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChart(nSeaMapID, nIdentify), MgrGVAtlas.PathChart(nSeaMapID, nIdentify), nX, nY, MgrGVAtlas.WidthChart(nSeaMapID, nIdentify), MgrGVAtlas.HeightChart(nSeaMapID, nIdentify), pParent)
	{
	}
}

/// <summary>
/// Offers only the explicit-size chart constructor, so callers must know the size themselves.
/// </summary>
public class IWChartSprR : InfoWndSpriteR // スプライト
{
	public IWChartSprR(int nID, int nSeaMapID, int nIdentify, int nX, int nY, int nWidth, int nHeight, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChart(nSeaMapID, nIdentify), MgrGVAtlas.PathChart(nSeaMapID, nIdentify), nX, nY, nWidth, nHeight, pParent)
	{
	}
}

/// <summary>
/// Has the same two overloads as IWChartSpr, built on InfoWndSpriteC.
/// </summary>
public class IWChartSprC : InfoWndSpriteC // スプライト
{
	public IWChartSprC(int nID, int nSeaMapID, int nIdentify, int nX, int nY, int nWidth, int nHeight, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChart(nSeaMapID, nIdentify), MgrGVAtlas.PathChart(nSeaMapID, nIdentify), nX, nY, nWidth, nHeight, pParent)
	{
	}

	/// <summary>
	/// Like the IWChartSpr overload, the size is read from the chart atlas for both keys.
	/// </summary>
	public IWChartSprC(int nID, int nSeaMapID, int nIdentify, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChart(nSeaMapID, nIdentify), MgrGVAtlas.PathChart(nSeaMapID, nIdentify), nX, nY, MgrGVAtlas.WidthChart(nSeaMapID, nIdentify), MgrGVAtlas.HeightChart(nSeaMapID, nIdentify), pParent)
	{
	}
}

/***** 霧 ******/
public class IWChartFogSpr : InfoWndSprite // スプライト
{
	public IWChartFogSpr(int nID, int nFogType, int nX, int nY, int nWidth, int nHeight, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChartFog(nFogType), MgrGVAtlas.PathChartFog(nFogType), nX, nY, nWidth, nHeight, pParent)
	{
	}
	/// <summary>
	/// With no size argument, WidthChartFog/HeightChartFog for nFogType set the size.
	/// </summary>
	public IWChartFogSpr(int nID, int nFogType, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChartFog(nFogType), MgrGVAtlas.PathChartFog(nFogType), nX, nY, MgrGVAtlas.WidthChartFog(nFogType), MgrGVAtlas.HeightChartFog(nFogType), pParent)
	{
	}
}

/// <summary>
/// Mirrors IWChartFogSpr on InfoWndSpriteR.
/// </summary>
public class IWChartFogSprR : InfoWndSpriteR // スプライト
{
	public IWChartFogSprR(int nID, int nFogType, int nX, int nY, int nWidth, int nHeight, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChartFog(nFogType), MgrGVAtlas.PathChartFog(nFogType), nX, nY, nWidth, nHeight, pParent)
	{
	}
	public IWChartFogSprR(int nID, int nFogType, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChartFog(nFogType), MgrGVAtlas.PathChartFog(nFogType), nX, nY, MgrGVAtlas.WidthChartFog(nFogType), MgrGVAtlas.HeightChartFog(nFogType), pParent)
	{
	}
}

/// <summary>
/// Mirrors IWChartFogSpr on InfoWndSpriteC.
/// </summary>
public class IWChartFogSprC : InfoWndSpriteC // スプライト
{
	public IWChartFogSprC(int nID, int nFogType, int nX, int nY, int nWidth, int nHeight, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChartFog(nFogType), MgrGVAtlas.PathChartFog(nFogType), nX, nY, nWidth, nHeight, pParent)
	{
	}

	public IWChartFogSprC(int nID, int nFogType, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasChartFog(nFogType), MgrGVAtlas.PathChartFog(nFogType), nX, nY, MgrGVAtlas.WidthChartFog(nFogType), MgrGVAtlas.HeightChartFog(nFogType), pParent)
	{
	}
}

/***** 発見 ******/
public class IWDiscoverySpr : InfoWndSprite // スプライト
{
	/// <summary>
	/// Every constructor here uses the StillDiscovery lookups. Overloads without nID call the
	/// ID-less base constructor, and overloads without nX and nY place the sprite at 0, 0.
	/// </summary>
	public IWDiscoverySpr(int nDiscoveryID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), nX, nY, MgrGVAtlas.WidthStillDiscovery(nDiscoveryID), MgrGVAtlas.HeightStillDiscovery(nDiscoveryID), pParent)
	{
	}

	/// <summary>
	/// Places the sprite at 0, 0 relative to whatever the base uses as origin, at the atlas size.
	/// </summary>
	public IWDiscoverySpr(int nDiscoveryID, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), 0, 0, MgrGVAtlas.WidthStillDiscovery(nDiscoveryID), MgrGVAtlas.HeightStillDiscovery(nDiscoveryID), pParent)
	{
	}

	public IWDiscoverySpr(int nID, int nDiscoveryID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), nX, nY, MgrGVAtlas.WidthStillDiscovery(nDiscoveryID), MgrGVAtlas.HeightStillDiscovery(nDiscoveryID), pParent)
	{
	}

	/// <summary>
	/// Also places the sprite at 0, 0, but passes a window ID.
	/// </summary>
	public IWDiscoverySpr(int nID, int nDiscoveryID, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), 0, 0, MgrGVAtlas.WidthStillDiscovery(nDiscoveryID), MgrGVAtlas.HeightStillDiscovery(nDiscoveryID), pParent)
	{
	}

	/// <summary>
	/// The caller's nW and nH replace WidthStillDiscovery/HeightStillDiscovery.
	/// </summary>
	public IWDiscoverySpr(int nDiscoveryID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), nX, nY, nW, nH, pParent)
	{
	}

	public IWDiscoverySpr(int nID, int nDiscoveryID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// Offers only atlas-size overloads, with and without a window ID.
/// </summary>
public class IWDiscoverySprR : InfoWndSpriteR // スプライト
{
	public IWDiscoverySprR(int nDiscoveryID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), nX, nY, MgrGVAtlas.WidthStillDiscovery(nDiscoveryID), MgrGVAtlas.HeightStillDiscovery(nDiscoveryID), pParent)
	{
	}

	public IWDiscoverySprR(int nID, int nDiscoveryID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), nX, nY, MgrGVAtlas.WidthStillDiscovery(nDiscoveryID), MgrGVAtlas.HeightStillDiscovery(nDiscoveryID), pParent)
	{
	}
}

/// <summary>
/// Offers the same two overloads as IWDiscoverySprR, built on InfoWndSpriteC.
/// </summary>
public class IWDiscoverySprC : InfoWndSpriteC // スプライト
{
	public IWDiscoverySprC(int nDiscoveryID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), nX, nY, MgrGVAtlas.WidthStillDiscovery(nDiscoveryID), MgrGVAtlas.HeightStillDiscovery(nDiscoveryID), pParent)
	{
	}

	public IWDiscoverySprC(int nID, int nDiscoveryID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), nX, nY, MgrGVAtlas.WidthStillDiscovery(nDiscoveryID), MgrGVAtlas.HeightStillDiscovery(nDiscoveryID), pParent)
	{
	}
}

/// <summary>
/// Makes a discovery image into a button at its atlas size. The second image pair is null, so there
/// is no alternate picture from this class.
/// </summary>
public class IWDiscoveryyBtn : InfoWnd // ボタン
{
	public IWDiscoveryyBtn(int nID, int nDiscoveryID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillDiscovery(nDiscoveryID), MgrGVAtlas.PathStillDiscovery(nDiscoveryID), nX, nY, MgrGVAtlas.WidthStillDiscovery(nDiscoveryID), MgrGVAtlas.HeightStillDiscovery(nDiscoveryID), pParent, null, null)
	{
	}
}


public class IWEvent : InfoWndSprite // イベント
{
	/// <summary>
	/// Always placed at 0, 0 and sized from WidthEvent/HeightEvent for the same nEventID.
	/// </summary>
	public IWEvent(int nEventID, WndBase pParent)
		: base(MgrGVAtlas.AtlasEvent(nEventID), MgrGVAtlas.PathEvent(nEventID), 0, 0, MgrGVAtlas.WidthEvent(nEventID), MgrGVAtlas.HeightEvent(nEventID), pParent)
	{	}	
}

// イベントバナー
public class IWEventBunnerFromWWW : InfoWndSprite // イベントバナー 
{
	/// <summary>
	/// Takes its image from the ...fromWWW atlas and path lookups, but its size from
	/// WidthStillEvent/HeightStillEvent. Both sources are keyed by the same nEventID, so it shares
	/// dimensions with IWEventBunner.
	/// </summary>
	public IWEventBunnerFromWWW(int nEventID, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillEventfromWWW(nEventID), MgrGVAtlas.PathStillEventfromWWW(nEventID), 0, 0, MgrGVAtlas.WidthStillEvent(nEventID), MgrGVAtlas.HeightStillEvent(nEventID), pParent)
	{ }
}

// イベントバナー
public class IWEventBunner: InfoWndSprite // イベントバナー 
{
	/// <summary>
	/// Sits at 0, 0 and takes no window ID; the StillEvent lookups give the image and size.
	/// </summary>
	public IWEventBunner(int nEventID, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillEvent(nEventID), MgrGVAtlas.PathStillEvent(nEventID), 0, 0, MgrGVAtlas.WidthStillEvent(nEventID), MgrGVAtlas.HeightStillEvent(nEventID), pParent)
	{ }

	/// <summary>
	/// Same as above, but the position comes from nX and nY.
	/// </summary>
	public IWEventBunner(int nEventID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasStillEvent(nEventID), MgrGVAtlas.PathStillEvent(nEventID), nX, nY, MgrGVAtlas.WidthStillEvent(nEventID), MgrGVAtlas.HeightStillEvent(nEventID), pParent)
	{ }

	/// <summary>
	/// The only IWEventBunner overload that passes a window ID to the base.
	/// </summary>
	public IWEventBunner(int nID, int nEventID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasStillEvent(nEventID), MgrGVAtlas.PathStillEvent(nEventID), nX, nY, MgrGVAtlas.WidthStillEvent(nEventID), MgrGVAtlas.HeightStillEvent(nEventID), pParent)
	{ }
}

/************ 拡張 ************/
public class IWExMenu : InfoWndSprite // 拡張メニュー背景
{
	/// <summary>
	/// Here nID is the atlas key, not a window ID: it goes only to MgrGVAtlas, and the ID-less base
	/// constructor is used. The size always comes from the atlas.
	/// </summary>
	public IWExMenu(int nID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasExMenu(nID), MgrGVAtlas.PathExMenu(nID), nX, nY, MgrGVAtlas.WidthExMenu(nID), MgrGVAtlas.HeightExMenu(nID), pParent)
	{ }
}

public class IWExSmall : InfoWndSprite // 汎用背景 小
{
	/// <summary>
	/// As in IWExMenu, nID only selects the ExSmall image and its size.
	/// </summary>
	public IWExSmall(int nID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasExSmall(nID), MgrGVAtlas.PathExSmall(nID), nX, nY, MgrGVAtlas.WidthExSmall(nID), MgrGVAtlas.HeightExSmall(nID), pParent)
	{ }
}

public class IWExLarge : InfoWndSprite // 汎用背景 大
{
	/// <summary>
	/// nID only selects the ExLarge image and its size; no window ID is passed.
	/// </summary>
	public IWExLarge(int nID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasExLarge(nID), MgrGVAtlas.PathExLarge(nID), nX, nY, MgrGVAtlas.WidthExLarge(nID), MgrGVAtlas.HeightExLarge(nID), pParent)
	{ }
}

public class IWExIcon : InfoWndSprite // 汎用アイコン
{
	/// <summary>
	/// nID only selects the ExIcon image and its size; no window ID is passed.
	/// </summary>
	public IWExIcon(int nID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasExIcon(nID), MgrGVAtlas.PathExIcon(nID), nX, nY, MgrGVAtlas.WidthExIcon(nID), MgrGVAtlas.HeightExIcon(nID), pParent)
	{ }
}

public class IWExMenuRakuten : InfoWndSprite // 拡張メニュー背景
{
	/// <summary>
	/// Takes its image from this class's own ExMenu atlas and path, but its size from
	/// WidthExMenu/HeightExMenu. A given nID therefore gets the same dimensions as IWExMenu.
	/// </summary>
	public IWExMenuRakuten(int nID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasExMenuRakuten(nID), MgrGVAtlas.PathExMenuRakuten(nID), nX, nY, MgrGVAtlas.WidthExMenu(nID), MgrGVAtlas.HeightExMenu(nID), pParent)
	{ }
}

public class IWExLargeRakuten : InfoWndSprite // 汎用背景 大
{
	/// <summary>
	/// As above, the image comes from its own lookups, while the size is borrowed from
	/// WidthExLarge/HeightExLarge.
	/// </summary>
	public IWExLargeRakuten(int nID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasExLargeRakuten(nID), MgrGVAtlas.PathExLargeRakuten(nID), nX, nY, MgrGVAtlas.WidthExLarge(nID), MgrGVAtlas.HeightExLarge(nID), pParent)
	{ }
}

/***** アイコン ******/
public class IWIconSpr : InfoWndSprite // アイコンスプライト
{
	/// <summary>
	/// Of the six overloads, those without nX and nY place the icon at 0, 0. Those without nID use
	/// the ID-less base, and those with nW and nH override WidthIcon/HeightIcon.
	/// </summary>
	public IWIconSpr(int nIconID, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), 0, 0, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}

	public IWIconSpr(int nID, int nIconID, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), 0, 0, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}

	/// <summary>
	/// Uses atlas size with no window ID; the caller supplies the position.
	/// </summary>
	public IWIconSpr(int nIconID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}

	public IWIconSpr(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}

	/// <summary>
	/// Uses the caller's size with no window ID.
	/// </summary>
	public IWIconSpr(int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}

	public IWIconSpr(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}
}

//サイズ可変アイコン
public class IWIconSprFlex : IWIconSpr
{
	/// <summary>
	/// Each constructor builds the icon at atlas size through IWIconSpr, then calls ResizeFlex, so
	/// the resize always wins over the atlas size.
	/// </summary>
	public IWIconSprFlex(E_SYS_ICON nIconID, WndBase pParent)
		: base((int)nIconID, pParent)
	{
		ResizeFlex(nIconID);
	}
	public IWIconSprFlex(E_SYS_ICON nIconID, int nX, int nY, WndBase pParent)
		: base((int)nIconID, nX, nY, pParent)
	{
		ResizeFlex(nIconID);
	}

	/// <summary>
	/// This is the only Flex overload that forwards a window ID as well as the position.
	/// </summary>
	public IWIconSprFlex(int nID, E_SYS_ICON nIconID, int nX, int nY, WndBase pParent)
		: base(nID, (int)nIconID, nX, nY, pParent)
	{
		ResizeFlex(nIconID);
	}

	/// <summary>
	/// Maps specific icons to fixed sizes. For example, GEN_CHECK becomes 40 by 42, the three
	/// BTL_ATTR ..._S icons share 45 by 35, and the GEN_ADV/TRD/BTL and SHIP_SKILL icons share 23
	/// by 22. Any value not listed keeps its atlas size.
	/// </summary>
	void ResizeFlex(E_SYS_ICON nIconID)
	{
		switch (nIconID)
		{
			case E_SYS_ICON.GEN_GOLD:
				Resize(20, 20);
				break;

			case E_SYS_ICON.AWARD_PLAN:
				Resize(60, 60);
				break;

			case E_SYS_ICON.GEN_CHECK:
				Resize(40, 42);
				break;

			case E_SYS_ICON.BTL_ATTR_LONG_S://長
			case E_SYS_ICON.BTL_ATTR_MIDDLE_S://中
			case E_SYS_ICON.BTL_ATTR_SHORT_S://短
				Resize(45, 35);
				break;

			case E_SYS_ICON.GEN_ADV:
			case E_SYS_ICON.GEN_TRD:
			case E_SYS_ICON.GEN_BTL:
			case E_SYS_ICON.SHIP_SKILL_FACE:
			case E_SYS_ICON.SHIP_SKILL:
				Resize(23, 22);
				break;

			default:
				break;
		}
	}
	/// <summary>
	/// As in IWBtnSprFlex, SetScale runs before m_nScaleX and m_nScaleY are copied into WIDTH and
	/// HEIGHT. Reversing the order would store the values from before the call.
	/// </summary>
	void Resize(int width, int height)
	{
		SetScale(width, height);
		WIDTH = m_nScaleX;
		HEIGHT = m_nScaleY;
	}
}


/// <summary>
/// Has three overloads: explicit size with an ID, atlas size with an ID, and atlas size without an
/// ID.
/// </summary>
public class IWIconSprC : InfoWndSpriteC // アイコンスプライトセンタリング
{
	public IWIconSprC(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}

	public IWIconSprC(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}

	/// <summary>
	/// Has no window ID, so the ID-less InfoWndSpriteC constructor is used.
	/// </summary>
	public IWIconSprC(int nIconID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}
}

/// <summary>
/// Built on InfoWndSpriteR. Atlas-size overloads come with and without an ID, and the explicit-size
/// overload needs an ID.
/// </summary>
public class IWIconSprR : InfoWndSpriteR // アイコンスプライト右詰
{
	public IWIconSprR(int nIconID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}

	public IWIconSprR(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}

	public IWIconSprR(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// Built on InfoWndSpriteRB. The explicit-size overload here passes no window ID, unlike
/// IWIconSprR's.
/// </summary>
public class IWIconSprRB : InfoWndSpriteRB // アイコンスプライト右下
{
	public IWIconSprRB(int nIconID, int nX, int nY, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}

	public IWIconSprRB(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent)
	{
	}

	public IWIconSprRB(int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent)
	{
	}
}

/// <summary>
/// Makes an icon into a button with a null second image pair, at atlas size or at nW by nH.
/// </summary>
public class IWIconBtn : InfoWnd // アイコンボタン
{
	public IWIconBtn(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent, null, null)
	{
	}

	public IWIconBtn(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent, null, null)
	{
	}
}

/// <summary>
/// Has the same icon-button pair as IWIconBtn, built on InfoWndR.
/// </summary>
public class IWIconBtnR : InfoWndR // アイコンボタン
{
	public IWIconBtnR(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent, null, null)
	{
	}
	public IWIconBtnR(int nID, int nIconID, int nX, int nY, int nW, int nH, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, nW, nH, pParent, null, null)
	{
	}
}

/// <summary>
/// Offers only the atlas-size icon button, built on InfoWndB.
/// </summary>
public class IWIconBtnB : InfoWndB // アイコンボタン
{
	public IWIconBtnB(int nID, int nIconID, int nX, int nY, WndBase pParent)
		: base(nID, MgrGVAtlas.AtlasIcon(nIconID), MgrGVAtlas.PathIcon(nIconID), nX, nY, MgrGVAtlas.WidthIcon(nIconID), MgrGVAtlas.HeightIcon(nIconID), pParent, null, null)
	{
	}
}
