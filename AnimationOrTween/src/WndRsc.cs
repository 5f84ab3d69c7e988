/*
 * Maps window classes to the Resources path of the prefab each is built from. PATH_RSC lists the
 * prefab paths and is indexed both by the fixed table below and by E_GVWND_RSC_TYPE values passed
 * to RegWnd, so its order must stay in step with that enum. GetPath looks up a type, Get loads the
 * prefab through Resources.Load, and GetSprite and GetTile turn the path into a frame sprite path
 * and a tiling flag for the two base prefabs only.
 */
using UnityEngine;
using System.Collections.Generic;

public class WndRsc {
    public const int INVALID_ID = 0;
    /// <summary>
    /// Some paths appear twice (pfWndNull at 1 and 4, pfWndBtn at 14 and 18), so different indices
    /// can load the same prefab.
    /// </summary>
    public static string[] PATH_RSC = {
        "WndSys/pfWndBase",             // Base
        "WndSys/pfWndNull",             // Null
        "WndSys/pfWndTrueNull",         // Null
        "WndSys/pfWndColNull",          // Null
        "WndSys/pfWndNull",             // Null

        "WndSys/pfWndHeaderSP",         // Header
        "WndSys/pfWndPlaneHeader",      // Header
        "WndSys/pfWndHalfHeader",       // Header
        "WndSys/pfWndFooter",           // Footer
        "WndSys/pfWndInfo",             // Inform
        "WndSys/pfWndPlate",            // Plate
        "WndSys/pfWndRibbon",           // Ribbon
        "WndSys/pfWndShadow",           // Shadow
        "WndSys/pfWndFouddation",       // Fouddation

        "WndSys/pfWndBtn",              // Button
        "WndSys/pfWndCircleBtn",        // りんかっく
        "WndSys/pfWndChk",              // Toggle
        "WndSys/pfWndLbl",              // Label
        "WndSys/pfWndBtn",              // Button
        "WndSys/pfWndSprite",           // Sprite
        "WndSys/pfWndLine",             // Line
        "WndSys/pfWndBar",              // Bar
        "WndSys/pfWndEdit",             // Edit
        "WndSys/pfWndEditOld",          // Edit OLD
        "WndSys/pfWndScrollBar",        // Bar
        "WndSys/pfWndBarLarge",         // Bar

        "WndSys/pfWndBarSmall",         // Bar
        "WndSys/pfWndBarBattle",        // Bar
        "WndSys/pfWndBarShip",          // Bar
        "WndSys/pfWndBarChargeScout",   // Bar

        "WndSys/pfChildBase",
        "WndSys/pfSelItemBase",
        
    };
    /// <summary>
    /// Indices point into PATH_RSC, for example 30 is pfChildBase and 4 is the second pfWndNull.
    /// Several types share index 0 (pfWndBase) and 30. No type in this initial table maps to index
    /// 31, so GetSprite and GetTile reach their pfSelItemBase case only for types added with
    /// RegWnd.
    /// </summary>
    private static Dictionary<System.Type, string>  m_htRsc = new Dictionary<System.Type, string> {
        {typeof(WndBase),               PATH_RSC[0]},   // DebugMenu
        {typeof(WndTrueNull),           PATH_RSC[2]},   // Hash
        {typeof(WndColNull),            PATH_RSC[3]},   // Hash
        {typeof(WndBtn),                PATH_RSC[14]},  // Button
        {typeof(WndCircleBtn),          PATH_RSC[15]},  // Button
        {typeof(WndTgl),                PATH_RSC[14]},  // Button
        {typeof(WndChk),                PATH_RSC[16]},  // Button
        {typeof(WndLbl),                PATH_RSC[17]},  // Button
        {typeof(WndLblBtn),             PATH_RSC[18]},  // Button
        {typeof(WndLblCircleBtn),       PATH_RSC[15]},  // Button
        {typeof(WndSprite),             PATH_RSC[19]},  // Sprite
        {typeof(WndLine),               PATH_RSC[20]},  // Sprite
        {typeof(WndBar),                PATH_RSC[21]},  // Sprite
        {typeof(WndMovable),            PATH_RSC[30]},  // Hash
        {typeof(WndPager),              PATH_RSC[0]},   // Hash
        {typeof(WndLock),               PATH_RSC[0]},   // Hash
        {typeof(WndTab),                PATH_RSC[0]},

        {typeof(ChildBase),             PATH_RSC[30]},
        {typeof(ChildScrollBar),        PATH_RSC[24]},
        {typeof(ChildEdit),             PATH_RSC[23]},
        {typeof(ChildChkLbl),           PATH_RSC[30]},
        {typeof(ChildBarLbl),           PATH_RSC[30]},

        {typeof(ChildAnimeLbl),         PATH_RSC[1]},


        {typeof(ChildComboBase),        PATH_RSC[30]},
        {typeof(ChildComboText),        PATH_RSC[4]},
        {typeof(ChildListBase),         PATH_RSC[30]},
        {typeof(ChildGridBase),         PATH_RSC[30]},
        {typeof(ChildFlickable),        PATH_RSC[30]},


        {typeof(SelListBase),           PATH_RSC[4]},   // Hash
        {typeof(SelListText),           PATH_RSC[0]},
        {typeof(SelGridBase),           PATH_RSC[4]},   // Hash
        {typeof(SelItemBase),           PATH_RSC[4]},   // Hash
        {typeof(SelItemText),           PATH_RSC[30]},

        {typeof(WndYesNo),              PATH_RSC[0]},   // DebugMenu

        {typeof(WndSysObserve),         PATH_RSC[12]},
    };

    /// <summary>
    /// Returns the live dictionary itself, so callers can add or remove entries directly without
    /// RegWnd's duplicate check.
    /// </summary>
    public static Dictionary<System.Type, string> WINDOW_TABLE      { get { return m_htRsc; } }

    /// <summary>
    /// A type already in the table is logged and skipped, so a duplicate never replaces the path.
    /// Registrations stay in this static table for as long as it lives.
    /// </summary>
    public static void RegWnd(System.Type _t, E_GVWND_RSC_TYPE _type) {
        if (m_htRsc.ContainsKey(_t)) {
            Debug.LogError("Already register key: " + _t.ToString());
            return;
        }
        // An enum value past PATH_RSC's last index (31) throws IndexOutOfRangeException here.
        m_htRsc.Add(_t, PATH_RSC[(int)_type]);
    }

    public static string GetPath<T>() where T : WndBase {
        // A missing type logs and returns an empty string rather than throwing; GetSprite and
        // GetTile then fall into their default branch and log again.
        if (!m_htRsc.ContainsKey(typeof(T))) {
            Debug.LogError("No found key:" + typeof(T).ToString() + ". Please Inseert [key] to m_htRsc.");
            return string.Empty;
        }
        return m_htRsc[typeof(T)];
    }

    
    public static string GetSprite<T>() where T : WndBase {
        string strPath = GetPath<T>();
        // Matches on the resolved path string, so every type mapped to pfWndBase, such as WndBase,
        // WndPager and WndYesNo, gets the frame base sprite.
        switch (strPath) {
        case "WndSys/pfWndBase":
            return MgrWnd.PATH_FRAME_BASE;
        case "WndSys/pfSelItemBase":
            return MgrWnd.PATH_SELECT_BASE;
        default:
            Debug.LogError(strPath + "の対応が必要.");
            return string.Empty;
        }
    }

    
    public static bool GetTile<T>() where T : WndBase {
        string strPath = GetPath<T>();
        // Only pfWndBase is tiled; every other path, unknown ones included, yields false.
        switch (strPath) {
        case "WndSys/pfWndBase":
            return true;
        case "WndSys/pfSelItemBase":
            return false;
        default:
            Debug.LogError(strPath + "の対応が必要.");
            return false;
        }
    }
    
    public static Object Get<T>() where T : WndBase {
        if (!m_htRsc.ContainsKey(typeof(T))) {
            Debug.LogError("No found key:" + typeof(T).ToString() + ". Please Inseert [key] to m_htRsc.");
            return null;
        }
        // Resources.Load returns null when nothing exists at the path, so callers get null both
        // for an unregistered type and for a missing prefab.
        return Resources.Load(m_htRsc[typeof(T)]);
    }
}
