/*
 * Holds one ship row parsed from 28 comma-separated columns into byte, ushort and int fields, plus
 * a name and description from the localized line, and derives display and combat values from them.
 * GetKind picks the strictly dominant aptitude. GetFeature and GetWaveRegistDamage combine that
 * kind with the wave resistance. GetWaveResistMsg turns the resistance into a message with a mark,
 * and GetAttrIcon maps the attribute to an icon number.
 */
using System;
using UnityEngine;

public class S_FIX_SHIP_BASE : S_FIX_BASE
{
    protected byte m_nModelID;

    protected byte m_nImageID;

    protected ushort m_nAttack;

    protected byte m_nDefense;

    protected byte m_nSlot;

    protected ushort m_nMaxDurability;

    protected ushort m_nMaxCrew;

    protected byte m_nMaxCargo;

    protected byte m_nMaxCruseRange;

    protected int m_nPrice;

    protected int m_nMaterial;

    protected byte m_nSize;

    protected byte m_nAttr;

    protected ushort m_nAptitudeAP;

    protected ushort m_nAptitudeBP;

    protected ushort m_nAptitudeCP;

    protected byte m_nWaveResist;

    protected byte m_nSailColor;

    protected byte m_nBodyColor;

    protected byte m_nSkillTable1;

    protected byte m_nSkillTable2;

    protected byte m_nSkillTable3;

    protected byte m_nSkillTableProbOffset1;

    protected byte m_nSkillTableProbOffset2;

    protected byte m_nSkillTableProbOffset3;

    protected byte m_nMaxEnhanceNum;

    protected ushort m_nRebuildCost;

    protected string m_strName = string.Empty;

    protected string m_strExp = string.Empty;

    /// <summary>
    /// Each field is parsed with the helper that matches its declared width. Columns run 0 ID, 1
    /// model, 2 image, 3 attack, 4 defense, 5 slot, 6 durability, 7 crew, 8 cargo, 9 cruise range,
    /// 10 price, 11 material, 12 size, 13 attribute, 14 to 16 aptitudes, 17 wave resistance, 18
    /// sail colour, 19 body colour, 20 to 22 skill tables, 23 to 25 their probability offsets, 26
    /// enhance limit and 27 rebuild cost.
    /// </summary>
    public S_FIX_SHIP_BASE(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] _spr = _line.Split(',');
            this.m_nID = base.ParseINT(_spr, 0);
            this.m_nModelID = base.ParseBYTE(_spr, 1);
            this.m_nImageID = base.ParseBYTE(_spr, 2);
            this.m_nAttack = base.ParseUSHORT(_spr, 3);
            this.m_nDefense = base.ParseBYTE(_spr, 4);
            this.m_nSlot = base.ParseBYTE(_spr, 5);
            this.m_nMaxDurability = base.ParseUSHORT(_spr, 6);
            this.m_nMaxCrew = base.ParseUSHORT(_spr, 7);
            this.m_nMaxCargo = base.ParseBYTE(_spr, 8);
            this.m_nMaxCruseRange = base.ParseBYTE(_spr, 9);
            this.m_nPrice = base.ParseINT(_spr, 10);
            this.m_nMaterial = base.ParseINT(_spr, 11);
            this.m_nSize = base.ParseBYTE(_spr, 12);
            this.m_nAttr = base.ParseBYTE(_spr, 13);
            this.m_nAptitudeAP = base.ParseUSHORT(_spr, 14);
            this.m_nAptitudeBP = base.ParseUSHORT(_spr, 15);
            this.m_nAptitudeCP = base.ParseUSHORT(_spr, 16);
            this.m_nWaveResist = base.ParseBYTE(_spr, 17);
            this.m_nSailColor = base.ParseBYTE(_spr, 18);
            this.m_nBodyColor = base.ParseBYTE(_spr, 19);
            this.m_nSkillTable1 = base.ParseBYTE(_spr, 20);
            this.m_nSkillTable2 = base.ParseBYTE(_spr, 21);
            this.m_nSkillTable3 = base.ParseBYTE(_spr, 22);
            this.m_nSkillTableProbOffset1 = base.ParseBYTE(_spr, 23);
            this.m_nSkillTableProbOffset2 = base.ParseBYTE(_spr, 24);
            this.m_nSkillTableProbOffset3 = base.ParseBYTE(_spr, 25);
            this.m_nMaxEnhanceNum = base.ParseBYTE(_spr, 26);
            this.m_nRebuildCost = base.ParseUSHORT(_spr, 27);
        }
        // The localized line gives the ID, name and description in columns 0 to 2. Fewer columns
        // throw IndexOutOfRangeException, and the name and description cannot contain commas
        // because the line is split on them.
        if (_line_local != null && !(_line_local == string.Empty))
        {
            string[] _spr2 = _line_local.Split(',');
            base.CheckLocalizeIndex(this.m_nID, int.Parse(_spr2[0]));
            this.m_strName = _spr2[1];
            this.m_strExp = _spr2[2];
        }
    }

    public byte MODEL_ID
    {
        get
        {
            return this.m_nModelID;
        }
    }

    public byte IMAGE_ID
    {
        get
        {
            return this.m_nImageID;
        }
    }

    public ushort ATTACK
    {
        get
        {
            return this.m_nAttack;
        }
    }

    public byte DEFENSE
    {
        get
        {
            return this.m_nDefense;
        }
    }

    public byte SLOT
    {
        get
        {
            return this.m_nSlot;
        }
    }

    public ushort MAX_DURABILITY
    {
        get
        {
            return this.m_nMaxDurability;
        }
    }

    public ushort MAX_CREW
    {
        get
        {
            return this.m_nMaxCrew;
        }
    }

    public byte MAX_CARGO
    {
        get
        {
            return this.m_nMaxCargo;
        }
    }

    public byte MAX_CURSE_RANGE
    {
        get
        {
            return this.m_nMaxCruseRange;
        }
    }

    public int PRICE
    {
        get
        {
            return this.m_nPrice;
        }
    }

    public int MATERIAL
    {
        get
        {
            return this.m_nMaterial;
        }
    }

    public byte SIZE
    {
        get
        {
            return this.m_nSize;
        }
    }

    public byte ATTR
    {
        get
        {
            return this.m_nAttr;
        }
    }

    public ushort APTITUDE_AP
    {
        get
        {
            return this.m_nAptitudeAP;
        }
    }

    public ushort APTITUDE_BP
    {
        get
        {
            return this.m_nAptitudeBP;
        }
    }

    public ushort APTITUDE_CP
    {
        get
        {
            return this.m_nAptitudeCP;
        }
    }

    public byte WAVE_RESIST
    {
        get
        {
            return this.m_nWaveResist;
        }
    }

    public byte BODY_COLOR
    {
        get
        {
            return this.m_nBodyColor;
        }
    }

    public byte SAIL_COLOR
    {
        get
        {
            return this.m_nSailColor;
        }
    }

    public byte SKILL_TABLE_1
    {
        get
        {
            return this.m_nSkillTable1;
        }
    }

    public byte SKILL_TABLE_2
    {
        get
        {
            return this.m_nSkillTable2;
        }
    }

    public byte SKILL_TABLE_3
    {
        get
        {
            return this.m_nSkillTable3;
        }
    }

    public byte SKILL_TABLE_PROB_OFFSET_1
    {
        get
        {
            return this.m_nSkillTableProbOffset1;
        }
    }

    public byte SKILL_TABLE_PROB_OFFSET_2
    {
        get
        {
            return this.m_nSkillTableProbOffset2;
        }
    }

    public byte SKILL_TABLE_PROB_OFFSET_3
    {
        get
        {
            return this.m_nSkillTableProbOffset3;
        }
    }

    public byte MAX_ENHANCE_NUM
    {
        get
        {
            return this.m_nMaxEnhanceNum;
        }
    }

    public ushort REBUILD_COST
    {
        get
        {
            return this.m_nRebuildCost;
        }
    }

    public string NAME
    {
        get
        {
            return this.m_strName;
        }
    }

    public string EXP
    {
        get
        {
            return this.m_strExp;
        }
    }

    /// <summary>
    /// Returns the aptitude that is strictly greater than both others, and any tie for the top
    /// value gives INVALID. For example, AP 50, BP 30, CP 20 gives AP. AP 40, BP 40, CP 10 gives
    /// INVALID because neither 40 beats the other.
    /// </summary>
    public E_OFFICER_POW_KIND GetKind()
    {
        int nAp = (int)this.APTITUDE_AP;
        int nSp = (int)this.APTITUDE_BP;
        int nCp = (int)this.APTITUDE_CP;
        if (nAp > nSp && nAp > nCp)
        {
            return E_OFFICER_POW_KIND.AP;
        }
        if (nSp > nAp && nSp > nCp)
        {
            return E_OFFICER_POW_KIND.BP;
        }
        if (nCp > nAp && nCp > nSp)
        {
            return E_OFFICER_POW_KIND.CP;
        }
        return E_OFFICER_POW_KIND.INVALID;
    }

    /// <summary>
    /// Appends ○, △ or × to the base message for GOOD, NORMAL or BAD resistance. Any other
    /// WAVE_RESIST value returns the base message unchanged.
    /// </summary>
    public string GetWaveResistMsg()
    {
        string strResult = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_SEA_KINDLINESS);
        switch ((E_SHIP_SEA_KINDLINESS)this.WAVE_RESIST)
        {
            case E_SHIP_SEA_KINDLINESS.GOOD:
                strResult += "○";
                break;
            case E_SHIP_SEA_KINDLINESS.NORMAL:
                strResult += "△";
                break;
            case E_SHIP_SEA_KINDLINESS.BAD:
                strResult += "×";
                break;
        }
        return strResult;
    }

    /// <summary>
    /// Joins the size, aptitude and wave texts as size/aptitude/wave.
    /// </summary>
    public string GetFeature()
    {
        string strResult = string.Empty;
        // Message IDs are offsets from 2215 by size: SIZE 1 gives message 2215 and SIZE 3 gives
        // 2217. The next line uses the same pattern with 2163 plus the kind's enum value minus 1,
        // so the enum values of E_OFFICER_POW_KIND, including INVALID, decide which message is
        // read.
        string sz = MgrGVFix.GetMes((E_SYS_MES)(2215 + (int)this.SIZE - 1));
        string apt = MgrGVFix.GetMes((E_SYS_MES)(2163 + (int)this.GetKind() - 1));
        string wel = this.GetWaveResistMsg();
        strResult = string.Format("{0}/{1}/{2}", sz, apt, wel);
        return strResult;
    }

    /// <summary>
    /// Delegates to the static overload with this row's attribute.
    /// </summary>
    public int GetAttrIcon()
    {
        return S_FIX_SHIP_BASE.GetAttrIcon((int)this.m_nAttr);
    }

    /// <summary>
    /// Attributes 1, 2 and 3 map to icons 275, 276 and 277. Every other value, including 0, returns
    /// 0.
    /// </summary>
    public static int GetAttrIcon(int nAttr)
    {
        switch (nAttr)
        {
            case 1:
                return 275;
            case 2:
                return 276;
            case 3:
                return 277;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Damage depends on the wave resistance and the dominant aptitude. GOOD gives 20, 25 or 22 for
    /// AP, BP or CP, NORMAL gives 30, 35 or 35, and BAD gives 70 whatever the kind. A tied aptitude
    /// (INVALID) under GOOD or NORMAL, or any other resistance value, gives 0. For example, NORMAL
    /// with BP dominant returns 35.
    /// </summary>
    public int GetWaveRegistDamage()
    {
        E_OFFICER_POW_KIND eKind = this.GetKind();
        switch ((E_SHIP_SEA_KINDLINESS)this.WAVE_RESIST)
        {
            case E_SHIP_SEA_KINDLINESS.GOOD:
                switch (eKind)
                {
                    case E_OFFICER_POW_KIND.AP:
                        return 20;
                    case E_OFFICER_POW_KIND.BP:
                        return 25;
                    case E_OFFICER_POW_KIND.CP:
                        return 22;
                    default:
                        return 0;
                }
            case E_SHIP_SEA_KINDLINESS.NORMAL:
                switch (eKind)
                {
                    case E_OFFICER_POW_KIND.AP:
                        return 30;
                    case E_OFFICER_POW_KIND.BP:
                        return 35;
                    case E_OFFICER_POW_KIND.CP:
                        return 35;
                    default:
                        return 0;
                }
            case E_SHIP_SEA_KINDLINESS.BAD:
                return 70;
        }
        return 0;
    }

    /// <summary>
    /// Returns the largest of the three skill-table probability offsets, with the earlier one
    /// winning ties. For example, offsets 5, 9 and 9 fail the first test and return 9 from the
    /// second.
    /// </summary>
    public int GetMaxShipSkillProbOffset()
    {
        int res1 = (int)this.m_nSkillTableProbOffset1;
        int res2 = (int)this.m_nSkillTableProbOffset2;
        int res3 = (int)this.m_nSkillTableProbOffset3;
        if (res1 >= res2 && res1 >= res3)
        {
            return res1;
        }
        if (res2 >= res1 && res2 >= res3)
        {
            return res2;
        }
        if (res3 >= res1 && res3 >= res2)
        {
            return res3;
        }
        return 0;
    }
}
