/*
 * Adds a movable caret to an NGUI text input: caretPosition indexes into mText, Append edits at
 * that index, and UpdateLabel rebuilds the label text with the caret character spliced in. A
 * repeating call started in Init blinks the caret, and clicks map a hit point back to a text
 * index. Because the label also holds wrap breaks and the caret, label and mText indices are
 * converted by skipping characters that differ. On Android and iOS, Update copies the on-screen
 * keyboard's text into mText.
 */
using System.Text;
using UnityEngine;
using System.Globalization;


public class UiInputExtension : UIInput
{
	/// <summary>
	/// Whether the blink last wrote the caret character or a space into the label.
	/// </summary>
	private bool isCaretShown;
	/// <summary>
	/// Insertion index in mText; Append and the string overload of UpdateCaretPosition pull it back
	/// to the text length when it is larger.
	/// </summary>
	public int caretPosition;
	public int characterOffset;
	public float blinkingRate = 0.4f;



	protected override void Init ()
	{
		base.Init ();
		InvokeRepeating("BlinkingCaratChar", 0.0f, blinkingRate);
	}

	/// <summary>
	/// Maps caretPosition to a label index by skipping label characters that differ from mText:
	/// with text abcdef wrapped after c and caret 5, the break at index 3 is skipped, so the caret
	/// sits at label index 6.
	/// </summary>
	private void BlinkingCaratChar()
	{
		if (enabled && selected)
		{
			int blinkingCaratCharPosition = caretPosition;
			string tempString = label.text;
			for (int x = 0; x < caretPosition; x++)
			{
				if (x < this.mText.Length && x < tempString.Length && this.mText[x] != tempString[x])
				{
					tempString = tempString.Remove(x, 1);
					blinkingCaratCharPosition++;
				}
			}
			// Gives up when the mapped index lies beyond the label text.
			if (blinkingCaratCharPosition >= label.text.Length) return;
			
			if (isCaretShown)
			{
				StringBuilder str = new StringBuilder(label.text);
				str[blinkingCaratCharPosition] = ' ';
				label.text = str.ToString();
				isCaretShown = false;
			}
			else
			{
				StringBuilder str = new StringBuilder(label.text);
				str[blinkingCaratCharPosition] = this.caratChar[0];
				label.text = str.ToString();
				isCaretShown = true;
			}
		}
	}

	/// <summary>
	/// A click on a selected field moves the caret under the pointer; otherwise the caret goes to
	/// the end of the text.
	/// </summary>
	void OnClick()
	{
		if (enabled)
		{
			if (selected)
			{
				UpdateCaretPosition(CalculateCaretPosition());
			}
			else
			{
				UpdateCaretPosition(this.mText.Length);
			}
		}
	}

	/// <summary>
	/// Inverse of the blink mapping: each differing label character before the clicked index is
	/// dropped and the index reduced, so index 5 in "abc", break, "def" over text abcdef becomes 4,
	/// the e.
	/// </summary>
	private int CalculateCaretPosition()
	{
		int position = GetClickPos();
		
		string tempString = label.text;
		for(int x = 0; x < position; x++)
		{
			if(x < this.mText.Length && x < tempString.Length && this.mText[x] != tempString[x])
			{
				tempString = tempString.Remove(x, 1);
				position--;
			}
		}
		return position;
	}

	// Help user to set the caret
	private int GetClickPos()
	{
		float pointerXPos = UICamera.lastHit.point.x;
		float pointerYPos = UICamera.lastHit.point.y;
		
		float labelYPos = label.transform.position.y;
		float labelHeight = label.transform.TransformPoint(label.font.CalculatePrintedSize (label.text, label.supportEncoding, label.symbolStyle)).y - labelYPos;
		
		string[] lines = label.text.Split('\n');
		if (lines.Length == 0)
		{
			return this.mText.Length;
		}
		else
		{
			float lineHeight = labelHeight / lines.Length;
			int previousLineChars = 0;
			for (int i = 0; i < lines.Length; i++) {
				string line = lines[i];
				StringBuilder stringBuilder = new StringBuilder(line.Length);
				for (int j = 0; j < line.Length; j++) {
					stringBuilder.Append(line[j]);
					// Each growing prefix of the line is measured in world space; the first one
					// reaching past the pointer's x gives the index.
					Vector3 printedSize = label.transform.TransformPoint(label.font.CalculatePrintedSize(stringBuilder.ToString(), label.supportEncoding, label.symbolStyle)); 
					float printedSizeX = printedSize.x;
					if (pointerYPos < labelYPos - (i+1)*lineHeight ) {
						// next line
						previousLineChars += line.Length + 1;
						break;
					}
					else if (printedSizeX > pointerXPos) {
						return j + previousLineChars;
					}
					else if ( j == line.Length - 1 ) {
						return j + previousLineChars + 1;
					}
				}
			}
			
			return this.mText.Length;
		}
	}

	public void ResetCaret()
	{
		UpdateCaretPosition(this.mText.Length);
	}

	/// <summary>
	/// Works on a copy of mText and a saved caret for each character, commits the copy only if it
	/// passes the length and line checks, then redraws once.
	/// </summary>
	protected override void Append (string input)
	{
		for (int i = 0, imax = input.Length; i < imax; ++i)
		{
			string tempText = mText;
			int temporaryCaretPosition = caretPosition;
			char val = input[i];

			// Backspace key
			if (val == '\b' && mText.Length > 0)
			{
				// With the caret at 0, a backspace changes nothing.
				if (caretPosition > 0)
				{
					tempText = mText.Remove(caretPosition - 1, 1);
					caretPosition--;
					BroadcastMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
				}
			}
			// Sometimes as you are typing, Return may accidentally get added along with it
			else if (val == '\r' || val == '\n')
			{
				// With Return as a submit key on a single-line label, the text goes to onSubmit
				// and to functionName on eventReceiver, or on this object if none is set; the
				// field is then deselected and both the remaining input and the label update are
				// skipped.
				if (UICamera.current.submitKey0 == KeyCode.Return || UICamera.current.submitKey1 == KeyCode.Return)
				{
					if (!label.multiLine)
					{
						UIInput.current = this;
						if (onSubmit != null) onSubmit(mText);
						if (eventReceiver == null) eventReceiver = gameObject;
						eventReceiver.SendMessage (functionName, mText, SendMessageOptions.DontRequireReceiver);
						UIInput.current = null;
						selected = false;
						return;
					}
				}
				
				characterOffset++;
				
				if (validator != null) val = validator(mText, val);
				if (val == '\0') continue;
				if (val == '\n' || val == '\r')
				{
					if (label.multiLine)
					{
						tempText = mText.Insert(caretPosition, "\n");
						caretPosition++;
					}
				}
				else
				{
					tempText = mText + val;
				}
				BroadcastMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
			}
			// A regular character
			else if (val >= ' ')
			{
				Vector2 extents = label.font.CalculatePrintedSize(val.ToString(), label.supportEncoding, label.symbolStyle);
				
				// Characters that the font prints with zero width are dropped.
				if (extents.x == 0)
					val = '\0';
				
				if (validator != null) val = validator(mText, val);
				if (val == '\0') continue;
				
				if(mText.Length > 0)
				{
					if(caretPosition > mText.Length)
					{
						caretPosition = mText.Length;
					}
					tempText = mText.Insert(caretPosition, val.ToString());
				}
				else
				{
					tempText = mText + val;
				}
				caretPosition++;
				BroadcastMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
			}
			
			// Exceeded the maximum length? Do not go any further
			if (maxChars > 0 && tempText.Length > maxChars)
			{
				// Over the limit, the caret is restored and mText keeps its old value, so the
				// character is lost.
				caretPosition = temporaryCaretPosition;
			}
			else
			{
				// Go through some additional validation
				if (label.maxLineCount > 0 && label.multiLine)
				{
					Vector3 scale = label.cachedTransform.localScale;
					// Wraps the candidate text at the label width in local units and counts
					// breaks; one break means two lines.
					string temp = label.font.WrapText( tempText, label.lineWidth / scale.x, 0, false, UIFont.SymbolStyle.None );
					int lines = 1;
					for (int x = 0; x < temp.Length; x++)
					{
						if(temp[x] == '\n')
						{
							lines++;
						}
					}
					if(lines > label.maxLineCount)
					{
						caretPosition = temporaryCaretPosition;
						continue;
					}
				}

				// Store the temp text
				mText = tempText;
			}
		}
		
		// Finally, update the label's visible text
		UpdateLabel();
	}


	/// <summary>
	/// Masks passwords, adds any pending IME composition while selected, inserts the caret, then
	/// wraps the text or fits it to the label width.
	/// </summary>
	protected override void UpdateLabel()
	{
		if (mDoInit) Init();
		if (maxChars > 0 && mText.Length > maxChars) mText = mText.Substring(0, maxChars);
		
		// Don't do anything if there is no font
		if (label.font == null) return;
		
		string fullText;
		
		if (isPassword && selected)
		{
	        fullText = string.Empty;
			int length = mText.Length;
			for (int i = 0; i < length; ++i)
				fullText += "*";
			fullText += Input.compositionString;
		}
		else if(selected)
		{
			fullText = (mText + Input.compositionString);
		}
		else
		{
			fullText = this.mText;
		}

		if (maxChars > 0 && fullText.Length > maxChars)
		{
			fullText = fullText.Substring(0, maxChars);
		}
		
		// With encoding off, bracketed color codes that the user types are shown as they are.
		label.supportEncoding = false;
		fullText = UpdateCaretPosition(fullText);
		
		// Update the label's end result
		Vector3 scale = label.cachedTransform.localScale;
		
		if (label.multiLine)
		{
			fullText = label.font.WrapText(fullText, label.lineWidth / scale.x, 0, false, UIFont.SymbolStyle.None);
		}
		else
		{
			string final = label.font.GetEndOfLineThatFits(fullText, label.lineWidth / scale.x, false, UIFont.SymbolStyle.None);
			
			// GetEndOfLineThatFits keeps the trailing part, so cut text is moved to the field's
			// right end and left pivots become right ones, which keeps the newest characters
			// visible.
			if (final != fullText)
			{
				fullText = final;
				
				// Pivot seems to cause the text to not get centered correctly
				Vector3 v = label.cachedTransform.localPosition;
				v.x = mPosition + label.lineWidth;
				
				if (mPivot == UIWidget.Pivot.Left)
				{
					label.pivot = UIWidget.Pivot.Right;
				}
				else if (mPivot == UIWidget.Pivot.TopLeft)
				{
					label.pivot = UIWidget.Pivot.TopRight;
				}
				else if (mPivot == UIWidget.Pivot.BottomLeft)
				{
					label.pivot = UIWidget.Pivot.BottomRight;
				}
				label.cachedTransform.localPosition = v;
			} 
			else
			{
				RestoreLabel();
			}
		}
		
		BroadcastMessage("UpdatedLabelText", fullText, SendMessageOptions.DontRequireReceiver);
		label.text = fullText;
		label.showLastPasswordChar = selected;
	}

	/// <summary>
	/// Appends or inserts the caret character at caretPosition and clamps that field to the string
	/// length; mobile platforms return before this.
	/// </summary>
	private string UpdateCaretPosition(string processedText)
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// On Android and iOS the label shows the on-screen keyboard's text, unless the field is
			// a password or no keyboard is open, and no caret is inserted.
			if (isPassword || mKeyboard == null) return processedText;
			return mKeyboard.text;
		}
		if (caretPosition == processedText.Length)
		{
			processedText += caratChar;
		}
		else
		{
			if (caretPosition > processedText.Length)
				caretPosition = processedText.Length;
			
			processedText = processedText.Insert(caretPosition, caratChar.ToString(CultureInfo.InvariantCulture));
		}
		return processedText;
	}

	public void UpdateCaretPosition(int position)
	{
		this.caretPosition = position;
		this.UpdateLabel();
	}

	public void DeleteNextChar()
	{
		if(caretPosition < mText.Length)
		{
			mText = mText.Remove(caretPosition, 1);
			BroadcastMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
			UpdateLabel();
		}
	}

	/// <summary>
	/// Changed keyboard text passes through the validator one character at a time, is cut to
	/// maxChars, and goes back to the keyboard if filtering altered it.
	/// </summary>
	void Update()
	{
		if (mKeyboard != null)
		{
			string tempText = mKeyboard.text;
			
			if (mText != tempText)
			{
				mText = string.Empty;

				for(int i = 0; i < tempText.Length; i++)
				{
					char c = tempText[i];
					
					if (validator != null) c = validator(mText, c);
					if (c != '\0') mText += c;
				}
				
				if (maxChars > 0 && mText.Length > maxChars)
					mText = mText.Substring(0, maxChars);
				
				UpdateLabel();
				
				if (mText != tempText)
					mKeyboard.text = mText;
				
				SendMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
			}
			
			// The keyboard reference is cleared before the submit, so later frames stop syncing.
			if (mKeyboard.done)
			{
				mKeyboard = null;
				UIInput.current = this;
				if (onSubmit != null) onSubmit(mText);
				if (eventReceiver == null) eventReceiver = gameObject;
				eventReceiver.SendMessage(functionName, mText, SendMessageOptions.DontRequireReceiver);
				UIInput.current = null;
				selected = false;
			}
		}
	}
}
