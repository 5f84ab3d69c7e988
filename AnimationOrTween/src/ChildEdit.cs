/*
 * Wraps a UIInputOld text field in a window child. OnCreate builds the edit label through MgrWnd,
 * binds it to the input component and seeds the starting text, and the setters later reconfigure
 * that same component. Submitted text is cached in m_strInput and sent to the owner with
 * PostCommand, while GetText reads the live field instead of the cache.
 */
using UnityEngine;

public class ChildEdit : ChildBase
{
    /// <summary>
    /// Cached text. It changes only in OnCreate, SetText and OnSubmit, so TEXT can lag behind what
    /// the user is typing until submit.
    /// </summary>
    private string m_strInput = string.Empty;

	public ChildEdit()
	{
	}

    public string TEXT
    {
        get { return m_strInput; }
    }

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        ChildParamEdit param = GetParam<ChildParamEdit>();

        m_strInput = string.Empty;
        
        WndLbl lbl = MgrWnd.CreateEditLbl(new InfoWndLbl(m_strInput, Color.white, param.X, param.Y, param.LB_SIZE, this));
        lbl.TYPE = WndLbl.E_TYPE.EDIT;

        gameObject.GetComponent<UIInputOld>().label = lbl.UI_LABEL;
        gameObject.GetComponent<UIInputOld>().activeColor = DefsCol.UI;
        gameObject.GetComponent<UIInputOld>().text = param.TEXT;
        // The validator is added here, so SetValidator, which fetches this component, works only
        // after OnCreate has run.
        gameObject.AddComponent<UIInputValidator>();

        // The starting text is applied again through SetText so it is cut to maxChars and cached
        // as well.
        SetText(param.TEXT);

        base.OnCreate();
    }

    public virtual void OnSubmit()
    {
        UIInputOld input = gameObject.GetComponent<UIInputOld>();
        if (input != null)
        {
            m_strInput = input.text;
        }
        // The command is posted with type 0 even when no input component is found; in that case
        // the previously cached text is sent.
        PostCommand(ID, 0, m_strInput);
    }

    public void SetText(string _str)
    {
        UIInputOld txt_input = gameObject.GetComponent<UIInputOld>();
        if (txt_input != null)
        {
            // A maxChars of 0 means no limit; with maxChars 5, "abcdefg" becomes "abcde". A null
            // string skips the cut and is stored as is.
            if (txt_input.maxChars != 0 && _str != null)
            {
                int length = Mathf.Min(txt_input.maxChars, _str.Length);
                _str = _str.Substring(0, length);
            }
            txt_input.text = _str;
            m_strInput = _str;
        }
    }

    public string GetText()
    {
        UIInputOld input = gameObject.GetComponent<UIInputOld>();
        if (input != null)
        {
            return input.text;
        }
        return string.Empty;
    }

    public void SetEnableEdit(bool bEnable)
    {
        UIInputOld input = gameObject.GetComponent<UIInputOld>();
        input.enabled = bEnable;
    }

    public void SetMaxChars(int nMax)
    {
        UIInputOld input = gameObject.GetComponent<UIInputOld>();
        input.maxChars = nMax;
    }

    public void SetMultiLine(int nMaxLine, int nMaxWidth)
    {
        UIInputOld input = gameObject.GetComponent<UIInputOld>();
        input.bMultiLine = true;
        UILabel lbl = input.label;
        lbl.multiLine = true;
        lbl.maxLineCount = nMaxLine;
        lbl.lineWidth = nMaxWidth;
    }

    public void SetValidator(UIInputValidator.Validation eValidation)
    {
        gameObject.GetComponent<UIInputValidator>().logic = eValidation;
    }

    public static WndBase CreateFunc(InfoWnd _info)
    {
        return MgrWnd.CreateEdit(_info);
    }
    public void ChangeBackground(string path)
    {
        UISlicedSprite sprite_background = gameObject.GetComponentInChildren<UISlicedSprite>();
        sprite_background.spriteName = path;
    }

    public void SetSelected(bool bSelected)
    {
        UIInputOld input = gameObject.GetComponent<UIInputOld>();
        input.selected = bSelected;
    }

}
