// Stand-in for the NGUI UI library: a text field. While selected (UICamera.selectedObject is its
// object) it takes the typed text that UICamera sends as OnInput, runs each character through the
// validator, keeps at most maxChars, and shows the text with a caret on its label. Return submits
// a single-line field: onSubmit is called and functionName is sent to eventReceiver (its own
// object when unset) with the text, and the field is deselected. On a phone (Android, iPhone)
// selecting it opens the on-screen keyboard (mKeyboard) with its text: each frame the keyboard's
// text, run through the validator, becomes the field's, and the keyboard's Done key submits.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public delegate char Validator(string currentText, char nextChar);
	public delegate void OnSubmit(string inputString);

	/// <summary>The field whose submit is being sent.</summary>
	public static UIInput current;

	public UILabel label;
	public int maxChars = 0;
	public bool isPassword = false;
	public string caratChar = "|";
	public Color activeColor = Color.white;
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";
	public Validator validator;
	public OnSubmit onSubmit;

	protected string mText = string.Empty;
	protected bool mDoInit = true;
	protected UIWidget.Pivot mPivot = UIWidget.Pivot.Left;
	protected float mPosition = 0f;
	protected TouchScreenKeyboard mKeyboard;
	Color mDefaultColor = Color.white;

	public string text
	{
		get
		{
			if (mDoInit) Init();
			return mText;
		}
		set
		{
			if (mDoInit) Init();
			mText = value ?? string.Empty;
			UpdateLabel();
		}
	}

	public bool selected
	{
		get { return UICamera.selectedObject == gameObject; }
		set
		{
			if (value) UICamera.selectedObject = gameObject;
			else if (UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
		}
	}

	/// <summary>True when Return inserts a new line rather than submitting.</summary>
	protected virtual bool returnIsNewLine
	{
		get { return label != null && label.multiLine; }
	}

	protected virtual void Init()
	{
		mDoInit = false;
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label != null)
		{
			mDefaultColor = label.color;
			mPivot = label.pivot;
			mPosition = label.cachedTransform.localPosition.x;
		}
	}

	static bool IsPhone
	{
		get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; }
	}

	void OnSelect(bool isSelected)
	{
		if (mDoInit) Init();
		if (!enabled) return;

		if (isSelected && IsPhone)
		{
			mKeyboard = TouchScreenKeyboard.Open(mText);
		}
		else if (!isSelected && mKeyboard != null)
		{
			mKeyboard.active = false;
			mKeyboard = null;
		}
		if (label == null) return;

		if (isSelected)
		{
			label.color = activeColor;
		}
		else
		{
			label.color = mDefaultColor;
		}
		UpdateLabel();
	}

	/// <summary>A field that goes away takes its on-screen keyboard with it.</summary>
	void OnDisable()
	{
		if (mKeyboard == null) return;
		mKeyboard.active = false;
		mKeyboard = null;
	}

	void Update()
	{
		if (mKeyboard == null) return;

		string typed = mKeyboard.text;
		if (typed != mText)
		{
			mText = string.Empty;
			for (int i = 0; i < typed.Length; ++i)
			{
				char c = typed[i];
				if (validator != null) c = validator(mText, c);
				if (c != '\0') mText += c;
			}
			if (maxChars > 0 && mText.Length > maxChars) mText = mText.Substring(0, maxChars);
			UpdateLabel();
			if (mText != typed) mKeyboard.text = mText;
		}

		if (mKeyboard.done)
		{
			mKeyboard = null;
			Submit();
		}
	}

	void OnInput(string input)
	{
		if (mDoInit) Init();
		if (selected && enabled && gameObject.activeInHierarchy)
		{
			Append(input);
		}
	}

	protected virtual void Append(string input)
	{
		for (int i = 0; i < input.Length; ++i)
		{
			char c = input[i];

			if (c == '\b')
			{
				if (mText.Length > 0) mText = mText.Substring(0, mText.Length - 1);
				continue;
			}

			if (c == '\r' || c == '\n')
			{
				if (!returnIsNewLine)
				{
					Submit();
					return;
				}
				c = '\n';
			}
			else if (c < ' ')
			{
				continue;
			}

			if (validator != null) c = validator(mText, c);
			if (c == '\0') continue;
			if (maxChars > 0 && mText.Length >= maxChars) continue;
			mText += c;
		}
		UpdateLabel();
	}

	void Submit()
	{
		current = this;
		if (onSubmit != null) onSubmit(mText);
		GameObject receiver = (eventReceiver != null) ? eventReceiver : gameObject;
		receiver.SendMessage(functionName, mText, SendMessageOptions.DontRequireReceiver);
		current = null;
		selected = false;
	}

	protected virtual void UpdateLabel()
	{
		if (mDoInit) Init();
		if (maxChars > 0 && mText.Length > maxChars) mText = mText.Substring(0, maxChars);
		if (label == null || label.font == null) return;

		string shown = isPassword ? new string('*', mText.Length) : mText;
		if (selected) shown += Input.compositionString + caratChar;

		label.supportEncoding = false;
		label.text = shown;
		label.showLastPasswordChar = selected;
	}

	/// <summary>Puts the label back to its first pivot and x position.</summary>
	protected void RestoreLabel()
	{
		if (label == null) return;
		label.pivot = mPivot;
		Vector3 pos = label.cachedTransform.localPosition;
		pos.x = mPosition;
		label.cachedTransform.localPosition = pos;
	}
}
