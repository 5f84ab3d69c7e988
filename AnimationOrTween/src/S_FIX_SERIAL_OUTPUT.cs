/*
 * Holds one serial task row: subject, title and condition IDs, a required count, five
 * general-purpose integers and three dates, all from comma-separated columns 0 to 12. It also
 * holds a title name and task text from the localized line. Every value is read-only after
 * construction.
 */
using System;
using UnityEngine;

public class S_FIX_SERIAL_OUTPUT : S_FIX_BASE
{
    protected int m_nSubjectID;

    protected int m_nTitleID;

    protected int m_nConditionID;

    protected int m_nRequired;

    protected int m_nGeneralPurpose1;

    protected int m_nGeneralPurpose2;

    protected int m_nGeneralPurpose3;

    protected int m_nGeneralPurpose4;

    protected int m_nGeneralPurpose5;

    protected string m_strTitleName = string.Empty;

    protected string m_strTaskText = string.Empty;

    /// <summary>
    /// The date defaults are earliest for the begin date and latest for the end and final dates.
    /// They remain only when _line is null; otherwise ParseDATE supplies all three.
    /// </summary>
    protected DateTime m_dtBeginDate = DateTime.MinValue;

    protected DateTime m_dtEndDate = DateTime.MaxValue;

    protected DateTime m_dtFinalDate = DateTime.MaxValue;

    /// <summary>
    /// Column positions are fixed: 0 ID, 1 subject, 2 title, 3 to 5 begin, end and final dates, 6
    /// condition, 7 required, and 8 to 12 the general-purpose values.
    /// </summary>
    public S_FIX_SERIAL_OUTPUT(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] _spr = _line.Split(',');
            this.m_nID = base.ParseINT(_spr, 0);
            this.m_nSubjectID = base.ParseINT(_spr, 1);
            this.m_nTitleID = base.ParseINT(_spr, 2);
            this.m_dtBeginDate = base.ParseDATE(_spr, 3);
            this.m_dtEndDate = base.ParseDATE(_spr, 4);
            this.m_dtFinalDate = base.ParseDATE(_spr, 5);
            this.m_nConditionID = base.ParseINT(_spr, 6);
            this.m_nRequired = base.ParseINT(_spr, 7);
            this.m_nGeneralPurpose1 = base.ParseINT(_spr, 8);
            this.m_nGeneralPurpose2 = base.ParseINT(_spr, 9);
            this.m_nGeneralPurpose3 = base.ParseINT(_spr, 10);
            this.m_nGeneralPurpose4 = base.ParseINT(_spr, 11);
            this.m_nGeneralPurpose5 = base.ParseINT(_spr, 12);
        }
        // A null or empty localized line leaves the title name and task text as empty strings.
        // Otherwise column 0 is an ID checked against m_nID, and columns 1 and 2 are taken
        // verbatim. Fewer than three columns throw IndexOutOfRangeException, and the texts cannot
        // contain commas because the line is split on them.
        if (_line_local != null && !(_line_local == string.Empty))
        {
            string[] _spr2 = _line_local.Split(',');
            base.CheckLocalizeIndex(this.m_nID, int.Parse(_spr2[0]));
            this.m_strTitleName = _spr2[1];
            this.m_strTaskText = _spr2[2];
        }
    }

    public int SUBJECT_ID
    {
        get
        {
            return this.m_nSubjectID;
        }
    }

    public int TITLE_ID
    {
        get
        {
            return this.m_nTitleID;
        }
    }

    public string TITLE_NAME
    {
        get
        {
            return this.m_strTitleName;
        }
    }

    public string TASK_TEXT
    {
        get
        {
            return this.m_strTaskText;
        }
    }

    public DateTime BEGIN_DATE
    {
        get
        {
            return this.m_dtBeginDate;
        }
    }

    public DateTime END_DATE
    {
        get
        {
            return this.m_dtEndDate;
        }
    }

    public DateTime FINAL_DATE
    {
        get
        {
            return this.m_dtFinalDate;
        }
    }

    public int CONDITION_ID
    {
        get
        {
            return this.m_nConditionID;
        }
    }

    public int REQUIRED
    {
        get
        {
            return this.m_nRequired;
        }
    }

    public int GENERAL_PURPOSE1
    {
        get
        {
            return this.m_nGeneralPurpose1;
        }
    }

    public int GENERAL_PURPOSE2
    {
        get
        {
            return this.m_nGeneralPurpose2;
        }
    }

    public int GENERAL_PURPOSE3
    {
        get
        {
            return this.m_nGeneralPurpose3;
        }
    }

    public int GENERAL_PURPOSE4
    {
        get
        {
            return this.m_nGeneralPurpose4;
        }
    }

    public int GENERAL_PURPOSE5
    {
        get
        {
            return this.m_nGeneralPurpose5;
        }
    }
}
