// Stand-in for the NGUI UI library: a widget showing text in a font. It keeps the text and the
// layout settings the game sets; the label's local scale is the font size in pixels.
using UnityEngine;

public class UILabel : UIWidget
{
	UIFont mFont;
	string mText = string.Empty;
	bool mEncoding = true;
	UIFont.SymbolStyle mSymbols = UIFont.SymbolStyle.None;
	bool mMultiline = false;
	int mMaxLineCount = 0;
	int mLineWidth = 0;
	bool mShowLastChar = false;

	public UIFont font
	{
		get { return mFont; }
		set { mFont = value; }
	}

	/// <summary>The text shown; null is kept as an empty string.</summary>
	public string text
	{
		get { return mText; }
		set { mText = value ?? string.Empty; }
	}

	/// <summary>True when colour codes in the text are read rather than printed.</summary>
	public bool supportEncoding
	{
		get { return mEncoding; }
		set { mEncoding = value; }
	}

	public UIFont.SymbolStyle symbolStyle
	{
		get { return mSymbols; }
		set { mSymbols = value; }
	}

	public bool multiLine
	{
		get { return mMultiline; }
		set { mMultiline = value; }
	}

	/// <summary>Most lines shown; 0 for no limit.</summary>
	public int maxLineCount
	{
		get { return mMaxLineCount; }
		set { mMaxLineCount = value; }
	}

	/// <summary>Width in pixels a line may take before it wraps; 0 for no limit.</summary>
	public int lineWidth
	{
		get { return mLineWidth; }
		set { mLineWidth = value; }
	}

	/// <summary>True while a password label shows its last typed character.</summary>
	public bool showLastPasswordChar
	{
		get { return mShowLastChar; }
		set { mShowLastChar = value; }
	}
}
