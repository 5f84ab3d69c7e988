/*
 * Shows TITLE as a stack of labels, one per line, after StrToList wraps it to WIDTH_COUNT visible
 * characters. OnCreate makes the labels and keeps their IDs in m_arLbl. SetText rewrites them in
 * order, destroys extras, adds missing ones, and stores the new text and color. With DECO_TYPE
 * DECO, a bracket tag seen on one line is repeated at the start of the next. CalcHeight uses the
 * same split to predict the needed height.
 */
using UnityEngine;
using System.Collections.Generic;
// 指定数で折り返しするテキスト表示エリア
public class GVWndTextArea : WndBase
{
    /// <summary>
    /// Holds the line-label IDs in creation order; SetText pairs them with new lines by this order.
    /// </summary>
    List<int>m_arLbl;

    public GVWndTextArea()
    {
    }

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }
    
    public override void OnCreate()
    {
        GVWPTextArea info = GetParam<GVWPTextArea>();
        
        m_arLbl = new List<int>();
        List<string>list=new List<string>();
        StrToList( info.WIDTH_COUNT, m_infoInit.TITLE, ref list,false );


        bool is_deco = (info.DECO_TYPE == GVWPTextArea.E_DECO_TYPE.DECO);
        int offsetX = m_infoInit.SX * info.OFFSET_RATE / 100;
        string str_tmp = string.Empty;
        for( int ii=0; ii<list.Count; ++ii )
        {
            string txt = list[ii];
            int nX =( m_infoInit.SX * ii) - (offsetX * ii );

            nX -= 8;

            if( str_tmp != string.Empty )
            {
                txt = "[" + str_tmp + "]" + txt;
                str_tmp = string.Empty;
            }

            int newID = MgrWnd.GetNewWindowID();
            if( info.WRITE_IN_CENTER )
            {
                // Pulls all lines back by half the block. Three lines with step 18 move by 18,
                // which puts them at -26, -8 and 10, balanced around -8.
                nX -= (m_infoInit.SX-offsetX) *(list.Count-1) / 2;
                // This label is built with an ID of its own, so that ID is the one added to m_arLbl.
                InfoWndLblC indLbl = new InfoWndLblC( txt, m_infoInit.COLOR, 0, nX, m_infoInit.SX, this, MgrWnd.E_INNER_PIVOT.CENTER );
                MgrWnd.CreateLbl( indLbl );
                newID = indLbl.ID;
            }
            else
            {
                InfoWndLbl indLbl = new InfoWndLbl( newID, txt, m_infoInit.COLOR, 0, nX, m_infoInit.SX, this, info.PIVOT );
                MgrWnd.CreateLbl( indLbl );
            }
            m_arLbl.Add( newID );

            // Carries the text inside this line's last complete brackets to the next line. After
            // "[x]ab", a next line "cd" becomes "[x]cd". A "[-]" tag is not carried, and a "]"
            // before the last "[" gives a negative length and is ignored.
            if( is_deco )
            {
                if( txt.Contains("[") || txt.Contains("]") )
                {
                    int nStart = txt.LastIndexOf("[");
                    int nEnd = txt.LastIndexOf("]");
                    int nLen = nEnd - nStart - 1;
                    if( nStart != -1 && nEnd != -1 && nLen > 0 )
                    {
                        string nums = txt.Substring( nStart+1, nLen );
                        if( nums != "-" )
                            str_tmp = nums;
                    }
                }
            }
        }

        base.OnCreate();
    }

    public static GVWndTextArea CreateFunc(InfoWnd info)
    {
        return MgrWnd.CreateWindow<GVWndTextArea>(info);
    }   
    
    public static int CalcHeight( int nCount, int nSize, string strMes, int nOffset = -20 )
    {
        List<string>list=new List<string>();
        StrToList( nCount, strMes, ref list, false );
        
        int nHeight = list.Count * nSize;
        // The default -20 adds 20 percent: 3 lines of size 20 give 60 - (60 * -20 / 100) = 72.
        nHeight -= list.Count * nSize * nOffset / 100;
        return nHeight;
    }

    public void SetText( string strText, Color col )
    {
        GVWPTextArea info = GetParam<GVWPTextArea>();

        List<string>list=new List<string>();
        StrToList( info.WIDTH_COUNT, strText, ref list, false );

        int offsetX = m_infoInit.SX * info.OFFSET_RATE / 100;
        string str_tmp = string.Empty;

        int nNumOrg = m_arLbl.Count;
        int nNumNew = list.Count;
        int updated = 0;
        bool is_deco = (info.DECO_TYPE == GVWPTextArea.E_DECO_TYPE.DECO);

        // Reuses old labels in order. IDs whose window is gone are skipped without using up a
        // line, and found labels past the new line count are destroyed.
        for( int ii=0; ii<nNumOrg; ++ii )
        {
            if( m_arLbl.Count <= ii )
                continue;

            WndLbl obj = MgrWnd.Find( m_arLbl[ii] ) as WndLbl;
            if( obj != null )
            {
                if( updated < nNumNew )
                {
                    string txt = list[updated];

                    if( str_tmp != string.Empty )
                    {
                        txt = "[" + str_tmp + "]" + txt;
                        str_tmp = string.Empty;
                    }

                    obj.SetText( txt );
                    obj.SetColor( col, true );

                    if( is_deco )
                    {
                        if( txt.Contains("[") || txt.Contains("]") )
                        {
                            int nStart = txt.LastIndexOf("[");
                            int nEnd = txt.LastIndexOf("]");
                            int nLen = nEnd - nStart - 1;
                            if( nStart != -1 && nEnd != -1 && nLen > 0 )
                            {
                                string nums = txt.Substring( nStart+1, nLen );
                                if( nums != "-" )
                                    str_tmp = nums;
                            }
                        }
                    }
                }
                else
                {
                    MgrWnd.FindDestroy( m_arLbl[ii] );
                }
                ++updated;
            }
        }

        // Here updated moves with ii, so list[updated] is the ii-th line. It is positioned with
        // the same step as OnCreate.
        for( int ii=updated; ii<list.Count; ++ii )
        {
            string txt = list[updated];
            int nX =( m_infoInit.SX * updated) - (offsetX * updated );
            nX -= 8;

            if( str_tmp != string.Empty )
            {
                txt = "[" + str_tmp + "]" + txt;
                str_tmp = string.Empty;
            }

            int newID = MgrWnd.GetNewWindowID();
            InfoWndLbl indLbl = new InfoWndLbl( newID, txt, col, 0, nX, m_infoInit.SX, this, info.PIVOT );
            MgrWnd.CreateLbl( indLbl );
            m_arLbl.Add( newID );

            if( is_deco )
            {
                if( txt.Contains("[") || txt.Contains("]") )
                {
                    int nStart = txt.LastIndexOf("[");
                    int nEnd = txt.LastIndexOf("]");
                    int nLen = nEnd - nStart - 1;
                    if( nStart != -1 && nEnd != -1 && nLen > 0 )
                    {
                        string nums = txt.Substring( nStart+1, nLen );
                        if( nums != "-" )
                            str_tmp = nums;
                    }
                }
            }
            ++updated;
        }

        m_infoInit.TITLE = strText;
        m_infoInit.COLOR = col;
    }

    static void StrToList(int nCount, string strMes, ref List<string> arList,  bool bDelRetrunCode = false)
    {
        arList.Clear();

        string tmp = strMes;
        // Turns the two-character sequence backslash-n into a real newline before splitting.
        tmp = tmp.Replace("\\n", "\n");

        int count = 0;
        string _str = string.Empty;
        bool inTag = false;
        for (int ii = 0; ii < tmp.Length; ++ii)
        {
            bool is_return_code = (tmp[ii] == "\n"[0]) ? true : false;
            if ( is_return_code )
            {
                // Every newline ends a line, so two in a row give an empty entry. A trailing
                // newline adds none, since only a non-empty remainder is added after the loop.
                arList.Add(_str);
                _str = string.Empty;
                count = 0;
            }
            else
            {
                // Wraps once nCount counted characters are in, but never just before a "[" or
                // inside a tag, so a tag stays with the text before it. With nCount 3, "ab[x]cde"
                // gives "ab[x]c" and "de".
                if ( nCount <= count && tmp[ii] != "["[0] && !inTag )
                {
                    arList.Add(_str);
                    _str = string.Empty;
                    count = 0;
                }
                
                _str += tmp[ii];

                // Characters from "[" to "]", brackets included, don't count toward the width.
                if (inTag && tmp[ii] == "]"[0])
                {
                    inTag = false;
                }
                else if (inTag || tmp[ii] == "["[0])
                {
                    inTag = true;
                }
                else
                {
                    ++count;
                }
            }
        }
        if (_str != string.Empty)
        {
            arList.Add(_str);
        }
    }
}
