/*
 * Holds the sea area table for the world map. Each S_FIX_SEA row is a rectangle in grid units (X,
 * Y, WIDTH, HEIGHT) with terrain and weather columns, up to twelve sea point IDs and a localized
 * name. S_FIX_ARRAY_SEA finds areas by ID or by a world-map position, scaling each rectangle by 10
 * before testing the point. The row's own IsContain tests a point in unscaled grid units.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class S_FIX_SEA : S_FIX_BASE
{
    //===================================================================
    //  オリジナル定義	
    //===================================================================
    protected byte m_nX;	
    protected byte m_nY;	
    protected byte m_nWidth;	
    protected byte m_nHeight;	
    protected byte m_nScale;	
    protected short m_nBlock;	
    protected byte m_nRain;	
    protected byte m_nHeat;	
    protected byte m_nSkin;	
    protected byte m_nCliff;	
    protected byte m_nOceanKind;	
    /// <summary>
    /// Always has twelve slots and is allocated before parsing, so the slots stay 0 when no raw
    /// line is given.
    /// </summary>
    protected ushort[] m_arPointID;	


    protected string m_strName = string.Empty;

    //===================================================================
    //  関数定義	
    //===================================================================
    public S_FIX_SEA( string _line, string _line_local )
    {
        m_arPointID = new ushort[12];
        
        if( _line != null )
        {
            string[] temp = _line.Split(","[0]);

            // Columns 0 to 11 hold the ID, rectangle, scale, block and terrain fields; columns 12
            // to 23 hold the twelve point IDs.
            m_nID = ParseINT(temp, 0);
            m_nX = ParseBYTE(temp,1);
            m_nY = ParseBYTE(temp,2);
            m_nWidth = ParseBYTE(temp,3);
            m_nHeight = ParseBYTE(temp,4);
            m_nScale = ParseBYTE(temp,5);
            m_nBlock = ParseSHORT(temp,6);
            m_nRain = ParseBYTE(temp,7);
            m_nHeat = ParseBYTE(temp,8);
            m_nSkin = ParseBYTE(temp, 9);
            m_nCliff = ParseBYTE(temp, 10);
            m_nOceanKind = ParseBYTE(temp, 11);


            //存在する海ポイントIDを取得
            for (int i = 0; i < 12; ++i)
            {
                m_arPointID[i] = ParseUSHORT(temp, 12 + i);
            }

        }

        if( _line_local != null && _line_local != string.Empty)
        {
            string[] temp = _line_local.Split(","[0]);
            
            // Column 0 of the localized line is its own ID, passed with this row's ID to
            // CheckLocalizeIndex; column 1 is the name.
            CheckLocalizeIndex(m_nID, int.Parse(temp[0]));

            m_strName = temp[1];

        }
    }

    //===================================================================
    //   public メソッド	
    public byte X{ get { return  m_nX;}}
    public byte Y{ get { return  m_nY;}}
    public byte WIDTH{ get { return  m_nWidth;}}
    public byte HEIGHT{ get { return  m_nHeight;}}
    public byte SCALE{ get { return  m_nScale;}}
    public short BLOCK{ get { return  m_nBlock;}}
    public byte RAIN{ get { return  m_nRain;}}
    public byte HEAT{ get { return  m_nHeat;}}
    public byte SKIN { get { return m_nSkin; } }
    public byte CLIFF { get { return m_nCliff; } }
    public byte OCEAN_KIND { get { return m_nOceanKind; } }

    public ushort[] POINT { get { return m_arPointID; } }

    public string NAME { get { return m_strName; } }

    /// <summary>
    /// Handles wrap-around at x = 180. Without adjustment, an area at X 0 is placed at 180. With
    /// adjustment, an area whose right edge reaches 180 is shifted left by 180, so X 170 with width
    /// 10 gives -10. Otherwise X is returned unchanged.
    /// </summary>
    public int AdjustX( bool bAdjust )
    {
        int nNum = m_nX;
        
        //位置補正について
        //値としてはX=0の部分も座標としては使う
        if( bAdjust == false && m_nX == 0 )
        {//180 + 0
            return 180;
        }
        else if (bAdjust == true && (m_nX + m_nWidth) == 180)
        {
            // 180 + (m_nX (179) - 180) 
            return nNum - 180;
        }

        return m_nX;
    }


    //===================================================================
    //   所属確認
    //===================================================================

    //===================================================================
    // uv座標の所属確認
    //===================================================================
    public bool IsContain(Vector2 vPos)
    {
        // Unity's Rect.Contains includes the minimum x and y edges and excludes the maximum ones,
        // so a point on a shared border falls into only one of two touching areas.
        Rect rMapRect = new Rect(m_nX, m_nY, m_nWidth, m_nHeight);
        if (rMapRect.Contains(vPos))
        {
            return true;
        }

        return false;
    }
    //===================================================================
    // 内部に指定海ベースポイントが見つかるか検索
    //===================================================================
    public bool IsContainPointBase(int nPointBaseID)
    {
        for (int i = 0; i < 12; ++i)
        {
            if (m_arPointID[i] == nPointBaseID)
            {
                return true;
            }
        }
        return false;
    }
	
}

public class S_FIX_ARRAY_SEA : S_FIX_ARRAY_BASE
{
    //===================================================================
    //  関数定義	
    //===================================================================
    //---------------------------------------
    //生成
    public S_FIX_ARRAY_SEA():base() {}

    //---------------------------------------
    //IDから検索
    public S_FIX_SEA FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id))
        {
            return m_htData[_id] as S_FIX_SEA;
        }

        return null;
    }


    //---------------------------------------
    //参照先座標から海域データを探す
    public S_FIX_SEA FindFromWorldMap(Vector2 vMap)
    {
        // Returns the first area, in enumeration order, whose rectangle scaled by 10 contains the
        // point, or null if none does. Example: X 3 and WIDTH 2 cover x from 30 up to, but not
        // including, 50.
        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_SEA fixData = pair.Value as S_FIX_SEA;


            float X = fixData.X * 10f;
            float W = fixData.WIDTH * 10f;
            float Y = fixData.Y * 10f;
            float H = fixData.HEIGHT * 10f;

            
            Rect rMapRect =  new Rect(X, Y, W , H);

            if (rMapRect.Contains(new Vector2(vMap.x, vMap.y)))
            {
                return fixData;
            }

        }

        return null;
    }

    //---------------------------------------
    //参照先座標からイベント海の海域データを探す
    public S_FIX_SEA FindFromEventWorldMap(Vector2 vMap)
    {
        // Candidate IDs come from the values of E_WORLD_EVENT_SEA_AREA, not from the table. Values
        // of 0 or below are skipped, and each remaining value is used as a sea ID.
        foreach (int nSeaID in Enum.GetValues(typeof(E_WORLD_EVENT_SEA_AREA)))
        {
            if (nSeaID <= 0)
            {
                continue;
            }

            S_FIX_SEA fixData = FindByID( nSeaID );

            float X = fixData.X * 10f;
            float W = fixData.WIDTH * 10f;
            float Y = fixData.Y * 10f;
            float H = fixData.HEIGHT * 10f;


            Rect rMapRect = new Rect(X, Y, W, H);

            if (rMapRect.Contains(new Vector2(vMap.x, vMap.y)))
            {
                return fixData;
            }

        }

        return null;
    }
    //---------------------------------------

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        // Row factory override: builds one sea area from a raw line and its localized line.
        return (new S_FIX_SEA(_line, _line_local));
    }
}
