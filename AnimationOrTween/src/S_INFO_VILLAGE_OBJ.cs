/*
 * Holds the data for one district slot: building ID and level, two timestamps, a state, and grid
 * coordinates derived from the index. SetInfo overwrites every field at once, and the properties
 * only read them.
 */
using UnityEngine;
using System;

/// <summary>
/// 地区情報
/// </summary>
public class S_INFO_VILLAGE_OBJ {
    //インデックス
    int m_nIndex;

    //建物ID
    int m_nBuildID;

    //建物Lv
    int m_nBuildLV;

    //稼働開始時間
    //isACTION == true の時、この日時から１５分毎に調査効果がUPしていく。
    System.DateTime m_dtActive = System.DateTime.Now;

    //調査開始時間
    System.DateTime m_dtAction = System.DateTime.Now;

    /// <summary>
    /// 状態
    /// </summary>
    E_VILLAGE_OBJ_STATE m_eState;

    /// <summary>
    /// 座標
    /// </summary>
    int m_nX;
    int m_nY;

    /// <summary>
    /// プロパティ
    /// </summary>
    //インデックス
    public int INDEX {
        get { return m_nIndex; }
    }

    //建物のID
    public int BUILD_ID {
        get { return m_nBuildID; }
    }

    //建物のレベル
    public int BUILD_LV {
        get { return m_nBuildLV; }
    }

    //稼働開始時間
    public System.DateTime ACTIVE {
        get { return m_dtActive; }
    }

    //調査を開始した時間
    public System.DateTime ACTION {
        get { return m_dtAction; }
    }

    //状態
    public E_VILLAGE_OBJ_STATE STATE {
        get { return m_eState; }
    }

    //座標
    public int COORD_X {
        get { return m_nX; }
    }
    public int COORD_Y {
        get { return m_nY; }
    }

    public void SetInfo(int nIndex, int nBuildID, int nBuildLV, System.DateTime dtActive, System.DateTime dtAction, E_VILLAGE_OBJ_STATE eState) {
        m_nIndex = nIndex;
        m_nBuildID = nBuildID;

        m_nBuildLV = nBuildLV;

        m_dtActive = dtActive;
        m_dtAction = dtAction;

        m_eState = eState;

        //インデックスから、座標を導く
        m_nX = (nIndex - 1) % 4;
        // The index is 1-based and laid out four per row: index 1 gives (0, 0), 4 gives (3, 0), 5
        // gives (0, 1) and 6 gives (1, 1).
        m_nY = (nIndex - 1) / 4;
    }

    public string GetDebugInfo() {
        // Returns one "NAME:value" line per field, leaving out the index and coordinates.
        string str = string.Empty;

        str += "BUILD_ID:" + m_nBuildID + "\n";
        str += "BUILD_LV:" + m_nBuildLV + "\n";
        str += "ACTIVE:" + m_dtActive + "\n";
        str += "ACTION:" + m_dtAction + "\n";
        str += "STATE:" + m_eState + "\n";

        return str;
    }
}
