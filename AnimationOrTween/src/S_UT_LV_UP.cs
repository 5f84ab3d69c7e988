/*
 * Level, water, food and dig-point scalars, logged in order by Print.
 */
using UnityEngine;

public class S_UT_LV_UP
{
    public byte LEVEL;                  // 提督レベル
    /// <summary>
    /// Water fields are int here, while S_UT_PLAYER keeps WATER_NOW and WATER_MAX as ushort, so
    /// copying across needs a cast and values over 65535 wrap.
    /// </summary>
    public int WATER_NOW;               // 現在の水
    public int WATER_MAX;               // 最大の水
    public int WATER_TO_RECOVER;        // 回復までの時間
    public byte FOOD_NOW;               // 現在の食料
    public byte FOOD_MAX;               // 最大の食料
    public ushort DIG_POINT;            // 発掘ポイント

    public S_UT_LV_UP()
    {
    }

    public void Print()
    {
        Debug.Log(LEVEL);
        Debug.Log(WATER_NOW);
        Debug.Log(WATER_MAX);
        Debug.Log(WATER_TO_RECOVER);
        Debug.Log(FOOD_NOW);
        Debug.Log(FOOD_MAX);
        Debug.Log(DIG_POINT);
    }
}
