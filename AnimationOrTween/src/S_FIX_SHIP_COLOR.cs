/*
 * Holds one ship colour row with red, green and blue bytes from columns 1 to 3, and converts them
 * to a Unity Color.
 */
using System;
using UnityEngine;

public class S_FIX_SHIP_COLOR : S_FIX_BASE
{
    public const int MAX_COLOR = 255;

    protected byte m_nRed;

    protected byte m_nGreen;

    protected byte m_nBlue;

    public S_FIX_SHIP_COLOR(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] _spr = _line.Split(',');
            this.m_nID = base.ParseINT(_spr, 0);
            this.m_nRed = base.ParseBYTE(_spr, 1);
            this.m_nGreen = base.ParseBYTE(_spr, 2);
            this.m_nBlue = base.ParseBYTE(_spr, 3);
        }
    }

    public byte RED
    {
        get
        {
            return this.m_nRed;
        }
    }

    public byte GREEN
    {
        get
        {
            return this.m_nGreen;
        }
    }

    public byte BLUE
    {
        get
        {
            return this.m_nBlue;
        }
    }

    /// <summary>
    /// Divides each byte by 255 to get channel values from 0 to 1. For example, red 255, green 128
    /// and blue 0 give about (1, 0.502, 0). The three-argument Color constructor sets alpha to 1.
    /// </summary>
    public Color GetColor()
    {
        float red = (float)this.m_nRed / 255f;
        float green = (float)this.m_nGreen / 255f;
        float blue = (float)this.m_nBlue / 255f;
        return new Color(red, green, blue);
    }
}
