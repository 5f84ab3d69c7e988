/*
 * Right-aligns the rectangle _x in from the parent's right edge, or from 960 without a parent.
 */
using UnityEngine;

public class WndParamSubUIR : WndParamSubUI {
    public WndParamSubUIR(int _x, int _y, int _w, int _h, WndBase _parent) {
        int nW = _parent != null ? (int)_parent.GetSize().x + (int)_parent.GetTopLeftGlobal().x : 960;
        SetCamRect(nW - _w - _x, _y, _w, _h);
    }
}
