// Stand-in for the NGUI UI library: a font. With no glyph data to read, it measures text by a fixed
// rule: a half-width character (ASCII, half-width kana) is half an em wide, any other character one
// em, and each line one em high. All sizes are in ems (units of one font size).
using System.Text;
using UnityEngine;

public class UIFont : MonoBehaviour
{
	public enum SymbolStyle
	{
		None,
	}

	/// <summary>Width in ems of one character.</summary>
	internal static float GlyphWidth(char ch)
	{
		if (ch < 0x0080) return 0.5f;
		if (ch >= 0xFF61 && ch <= 0xFF9F) return 0.5f;
		return 1f;
	}

	/// <summary>
	/// Length of the colour code ("[rrggbb]" or "[-]") starting at index, or 0 when none starts there.
	/// </summary>
	internal static int ParseSymbol(string text, int index)
	{
		if (text[index] != '[') return 0;
		if (index + 2 < text.Length && text[index + 1] == '-' && text[index + 2] == ']') return 3;
		if (index + 7 < text.Length && text[index + 7] == ']')
		{
			for (int i = index + 1; i < index + 7; ++i)
			{
				if (!System.Uri.IsHexDigit(text[i])) return 0;
			}
			return 8;
		}
		return 0;
	}

	/// <summary>Width of the widest line and the number of lines, in ems.</summary>
	public Vector2 CalculatePrintedSize(string text, bool encoding, SymbolStyle symbolStyle)
	{
		if (string.IsNullOrEmpty(text)) return Vector2.zero;

		float maxX = 0f, x = 0f;
		int lines = 1;
		for (int i = 0; i < text.Length; ++i)
		{
			char ch = text[i];
			if (ch == '\n')
			{
				if (x > maxX) maxX = x;
				x = 0f;
				++lines;
				continue;
			}
			if (encoding)
			{
				int skip = ParseSymbol(text, i);
				if (skip > 0) { i += skip - 1; continue; }
			}
			if (ch < ' ') continue;
			x += GlyphWidth(ch);
		}
		if (x > maxX) maxX = x;
		return new Vector2(maxX, lines);
	}

	/// <summary>
	/// Breaks the text into lines no wider than lineWidth ems, at the last space of a line when it
	/// has one, else between characters. A maxLineCount above 0 drops the lines past it.
	/// </summary>
	public string WrapText(string text, float lineWidth, int maxLineCount, bool encoding, SymbolStyle symbolStyle)
	{
		if (string.IsNullOrEmpty(text)) return string.Empty;

		StringBuilder sb = new StringBuilder();
		StringBuilder line = new StringBuilder();
		float x = 0f;
		int lines = 1;

		for (int i = 0; i < text.Length; ++i)
		{
			char ch = text[i];

			if (ch == '\n')
			{
				if (maxLineCount > 0 && lines >= maxLineCount) break;
				sb.Append(line).Append('\n');
				line.Length = 0;
				x = 0f;
				++lines;
				continue;
			}

			if (encoding)
			{
				int skip = ParseSymbol(text, i);
				if (skip > 0) { line.Append(text, i, skip); i += skip - 1; continue; }
			}

			float w = (ch < ' ') ? 0f : GlyphWidth(ch);

			if (x + w > lineWidth && line.Length > 0)
			{
				if (maxLineCount > 0 && lines >= maxLineCount) { break; }

				string cur = line.ToString();
				int space = cur.LastIndexOf(' ');
				string rest = string.Empty;

				if (ch != ' ' && space > 0)
				{
					rest = cur.Substring(space + 1);
					cur = cur.Substring(0, space);
				}
				sb.Append(cur).Append('\n');
				++lines;
				line.Length = 0;
				line.Append(rest);
				x = CalculatePrintedSize(rest, encoding, symbolStyle).x;

				if (ch == ' ') continue;
			}

			line.Append(ch);
			x += w;
		}

		sb.Append(line);
		return sb.ToString();
	}

	/// <summary>The longest end of the text that fits in lineWidth ems.</summary>
	public string GetEndOfLineThatFits(string text, float lineWidth, bool encoding, SymbolStyle symbolStyle)
	{
		if (string.IsNullOrEmpty(text)) return string.Empty;

		float x = 0f;
		int start = text.Length;
		while (start > 0)
		{
			float w = GlyphWidth(text[start - 1]);
			if (x + w > lineWidth) break;
			x += w;
			--start;
		}
		return text.Substring(start);
	}
}
