/*
 * Holds one ship part row parsed from columns 0 to 10, with name and comments from the localized
 * line. It adds helpers for sell value and descending rarity order, and a KIND check used by
 * IsEmblem. IsEmblem looks the part up through MgrGVFix.FindDataShipParts before testing it.
 */
using System;
using UnityEngine;

public class S_FIX_SHIP_PARTS : S_FIX_BASE
{
    protected int m_nKind;

    protected short m_nImageID;

    protected int m_nTradeFlag;

    protected int m_nPrice;

    protected int m_nRarity;

    protected byte m_nNeedLevel;

    protected byte m_nLotProbFree;

    protected byte m_nLotProbPay;

    protected byte m_nAddType;

    protected int m_nAddValue;

    protected string m_strName = string.Empty;

    protected string m_strComments = string.Empty;

    public S_FIX_SHIP_PARTS(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] _spr = _line.Split(',');
            this.m_nID = base.ParseINT(_spr, 0);
            this.m_nKind = base.ParseINT(_spr, 1);
            this.m_nImageID = base.ParseSHORT(_spr, 2);
            // The trade flag is read as a byte and widened into an int field, so TRADE_FLAG lies
            // between 0 and 255.
            this.m_nTradeFlag = base.ParseBYTE(_spr, 3);
            this.m_nPrice = base.ParseINT(_spr, 4);
            this.m_nRarity = base.ParseINT(_spr, 5);
            this.m_nNeedLevel = base.ParseBYTE(_spr, 6);
            this.m_nLotProbFree = base.ParseBYTE(_spr, 7);
            this.m_nLotProbPay = base.ParseBYTE(_spr, 8);
            this.m_nAddType = base.ParseBYTE(_spr, 9);
            this.m_nAddValue = base.ParseINT(_spr, 10);
            // Localized parsing sits inside the _line check, so a null _line also leaves the name
            // and comments empty. The localized columns are ID, name and comments, and fewer than
            // three throw IndexOutOfRangeException.
            if (_line_local != null && !(_line_local == string.Empty))
            {
                string[] _spr2 = _line_local.Split(',');
                base.CheckLocalizeIndex(this.m_nID, int.Parse(_spr2[0]));
                this.m_strName = _spr2[1];
                this.m_strComments = _spr2[2];
            }
        }
    }

    public int KIND
    {
        get
        {
            return this.m_nKind;
        }
    }

    public short IMAGE_ID
    {
        get
        {
            return this.m_nImageID;
        }
    }

    public int TRADE_FLAG
    {
        get
        {
            return this.m_nTradeFlag;
        }
    }

    public int PRICE
    {
        get
        {
            return this.m_nPrice;
        }
    }

    public int RARITY
    {
        get
        {
            return this.m_nRarity;
        }
    }

    public byte NEED_LEVEL
    {
        get
        {
            return this.m_nNeedLevel;
        }
    }

    public byte LOT_PROB_FREE
    {
        get
        {
            return this.m_nLotProbFree;
        }
    }

    public byte LOT_PROB_PAY
    {
        get
        {
            return this.m_nLotProbPay;
        }
    }

    public byte ADD_TYPE
    {
        get
        {
            return this.m_nAddType;
        }
    }

    public int ADD_VALUE
    {
        get
        {
            return this.m_nAddValue;
        }
    }

    public string NAME
    {
        get
        {
            return this.m_strName;
        }
    }

    public string COMMENTS
    {
        get
        {
            return this.m_strComments;
        }
    }

    /// <summary>
    /// Sell value is rarity times 100; for example, rarity 3 sells for 300.
    /// </summary>
    public int GetSellNP()
    {
        return this.RARITY * 100;
    }

    /// <summary>
    /// Comparison for sorting by descending rarity: comparing rarity 5 with rarity 2 gives -3,
    /// which places the rarity-5 part first. It fits List.Sort with a Comparison delegate.
    /// </summary>
    public static int CompareRarityDsc(S_FIX_SHIP_PARTS rA, S_FIX_SHIP_PARTS rB)
    {
        return rB.RARITY - rA.RARITY;
    }

    /// <summary>
    /// Returns true only when the lookup yields a part whose KIND is 2. A null lookup result gives
    /// false.
    /// </summary>
    public static bool IsEmblem(int nPartsID)
    {
        S_FIX_SHIP_PARTS fsp = MgrGVFix.FindDataShipParts(nPartsID);
        if (fsp == null)
        {
            return false;
        }
        if (fsp.KIND == 2)
        {
            return true;
        }
        return false;
    }
}
