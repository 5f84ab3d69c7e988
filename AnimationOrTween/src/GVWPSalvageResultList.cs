using UnityEngine;

/// <summary>
/// サルベージ結果一覧ウィンドウ
/// </summary>
public class GVWPSalvageResultList {
    /// <summary>
    /// Holds no data; the window needs only the fact that it was opened.
    /// </summary>
    public GVWPSalvageResultList ()
    {
    }
}
