/*
 * Web view orientation and transition edge options; Portrait and None are each 0.
 */
using UnityEngine;

public enum UniWebViewOrientation {
    Portrait,
    LandScape
};

public enum UniWebViewTransitionEdge {
    None,
    Top,
    Left,
    Bottom,
    Right,
};
