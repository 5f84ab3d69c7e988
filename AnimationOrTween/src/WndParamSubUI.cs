/*
 * Builds the screen rectangle for a sub UI camera, with depth constants for layering. The
 * constructor offsets the given position by the parent's global top-left corner and stores the
 * result through SetCamRect.
 */
using UnityEngine;

public class WndParamSubUI {
    public const int DEPTH_NORMAL = 2;
    public const int DEPTH_FRONT = DEPTH_NORMAL + 48;
    public const int DEPTH_EVENT = DEPTH_NORMAL + 73;
    public const int DEPTH_OVER = DEPTH_NORMAL + 98;

    public const int CLOSE_W = 0;
    public const int CLOSE_H = 0;

    protected Rect  m_rcCamera = new Rect();

    public WndParamSubUI() {
    }
    public WndParamSubUI(int _x, int _y, int _w, int _h, WndBase _parent = null, bool bClose = false) {
        int nTopX = _parent != null ? (int)_parent.GetTopLeftGlobal().x : 0;
        int nTopY = _parent != null ? (int)_parent.GetTopLeftGlobal().y : 0;
        // With a parent whose top-left is (100, 50), _x 10 and _y 20 give a rectangle at (110,
        // 70).
        int nX = (_x + nTopX);
        int nY = (_y + nTopY);
        // CLOSE_W and CLOSE_H are both zero, so this adjustment changes nothing with the current
        // constants.
        if (bClose) {
            nY -= CLOSE_H;
            _w += CLOSE_W;
            _h += CLOSE_H;
        }
        SetCamRect(nX, nY, _w, _h);
    }

    public Rect CAM_RECT     { get { return m_rcCamera; } }

    public void SetCamRect(int _x, int _y, int _w, int _h) {
        m_rcCamera = new Rect(_x, _y, _w, _h);
    }
    public void SetCamRect(float _x, float _y, float _w, float _h) {
        m_rcCamera = new Rect(_x, _y, _w, _h);
    }
}
