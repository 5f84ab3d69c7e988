/*
 * Offsets the rectangle _x and _y inward from the far x and y edges of the parent's area, or of
 * 960 by 600 without a parent.
 */
using UnityEngine;

public class WndParamSubUIRB : WndParamSubUI {
    public WndParamSubUIRB(int _x, int _y, int _w, int _h, WndBase _parent) {
        int nW = _parent != null ? (int)_parent.GetSize().x + (int)_parent.GetTopLeftGlobal().x : 960;
        int nH = _parent != null ? (int)_parent.GetSize().y + (int)_parent.GetTopLeftGlobal().y : 600;
        SetCamRect(nW - _w - _x, nH - _h - _y, _w, _h);
    }
}
