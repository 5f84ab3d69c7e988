/*
 * Builds a vertical list of backlog entries. MakeSelectItem creates one GVSelItemBackLog child
 * window for each slot up to m_nItemNum that has data, and hands it the matching entry of the list
 * parameter. Each row sits at its index times the fixed item height.
 */
using UnityEngine;
using System;

public class GVSelListBackLog : SelListBase
{
    public GVSelListBackLog()
    {
    }

    new public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    protected override void MakeSelectItem()
    {
        GVSPListBackLog rParam = GetParam<GVSPListBackLog>();

        for (int i = 0; i < m_nItemNum; i++)
        {
            // A slot past the end of the data is skipped and the loop goes on, so extra child IDs
            // simply stay unused.
            if (rParam.PARAM.Count <= i)
                continue;

            int Y = i * CalcItemHeight();
            int Width = CalcItemWidth();
            int Height = CalcItemHeight();
            InfoWnd rInfo = new InfoWnd(m_arChildID[i], 0, Y, Width, Height, this);

            rInfo.PARAM = rParam.PARAM[i];
            MgrWnd.CreateWindow<GVSelItemBackLog>(rInfo);
        }
    }

    protected override int CalcItemWidth()
    {
        return GVSelItemBackLog.CalcWidth();
    }

    protected override int CalcItemHeight()
    {
        return GVSelItemBackLog.CalcHeight();
    }
}
