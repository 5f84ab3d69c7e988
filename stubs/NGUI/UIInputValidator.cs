// Stand-in for the NGUI UI library: filters what is typed into the text field on its object.
// Name takes letters (of any script) and digits, and single spaces between words.
using UnityEngine;

public class UIInputValidator : MonoBehaviour
{
	public enum Validation
	{
		None,
		Name,
	}

	public Validation logic = Validation.None;

	void Start()
	{
		UIInput input = GetComponent<UIInput>();
		if (input != null) input.validator = Validate;
	}

	/// <summary>The character to add after text, or '\0' to drop it.</summary>
	char Validate(string text, char ch)
	{
		if (logic == Validation.None) return ch;

		if (char.IsLetterOrDigit(ch)) return ch;
		if (ch == ' ' && text.Length > 0 && text[text.Length - 1] != ' ') return ch;
		return '\0';
	}
}
