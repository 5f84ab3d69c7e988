/*
 * Centers a camera rectangle inside the parent's area, or inside a 960 by 600 area without a
 * parent, then shifts it by _x and _y. The extent used is the parent's size plus its global
 * top-left, so with 960 wide, _x 0 and _w 200 the left edge is 0 + 480 - 100 = 380.
 */
using UnityEngine;

public class WndParamSubUIC : WndParamSubUI {
    public WndParamSubUIC(int _x, int _y, int _w, int _h) {
        int nW = 960;
        int nH = 600;
        SetCamRect(_x + nW / 2 - _w / 2, _y + nH / 2 - _h / 2, _w, _h);
    }
    public WndParamSubUIC(int _x, int _y, int _w, int _h, WndBase _parent) {
        int nW = _parent != null ? (int)_parent.GetSize().x + (int)_parent.GetTopLeftGlobal().x : 960;
        int nH = _parent != null ? (int)_parent.GetSize().y + (int)_parent.GetTopLeftGlobal().y : 600;
        SetCamRect(_x + nW / 2 - _w / 2, _y + nH / 2 - _h / 2, _w, _h);
    }
    public WndParamSubUIC(int _x, int _y, int _w, int _h, WndBase _parent, bool bClose) {
        int nW = _parent != null ? (int)_parent.GetSize().x + (int)_parent.GetTopLeftGlobal().x : 960;
        int nH = _parent != null ? (int)_parent.GetSize().y + (int)_parent.GetTopLeftGlobal().y : 600;
        if (bClose) {
            _y += CLOSE_H;
            _w += CLOSE_W;
            _h += CLOSE_H;
        }
        SetCamRect(_x + nW / 2 - _w / 2, _y + nH / 2 - _h / 2, _w, _h);
    }
}
