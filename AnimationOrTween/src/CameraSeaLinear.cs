/*
 * Moves the camera in straight lines between the added positions, giving each segment an equal
 * share of the time limit; UpdateTime steps the index as segments finish and Interpolate blends
 * the current and next positions by the elapsed fraction.
 */
using System.Collections.Generic;
using UnityEngine;

public class CameraSeaLinear : CameraSeaController
{
    //------------------------------------------------------------------------
    /*! @brief        カメラのポジションを追加を終了させる処理
     * @param[in]   _arShipID                   味方船idのリスト
     * @param[in]   _arShipEnemyID              敵船idのリスト
     * @param[in]   _fShipOffsetTime            船のオフセットタイム
     * @returns     無し
     * @note        　
     * カメラ位置のポジションを追加を終了させる処理 
     * を実行したタイミングで、TIME_ENDの計算を行います
     */
    public override void AddEnd(List<int> _arShipID, List<int> _arShipEnemyID, float _fShipOffsetTime)
    {
        // Three or more positions split the limit evenly, e.g. 4 positions and a limit of 6 give 2
        // seconds per segment.
        if (2 < m_arCamPos.Count)
        { 
            TIME_END = (TIME_LIMIT / ( m_arCamPos.Count - 1));//!< 1区間の終了時間を計算する
        }
        base.AddEnd(_arShipID, _arShipEnemyID, _fShipOffsetTime);

    }
    //------------------------------------------------------------------------
    /*! @brief  ベクトル配列内で現在の時間のベクトルを取得する
     * @param[in]   Vector3     位置配列
     * @returns     Vector3     ベクトル配列から得られる位置
     * @note
     * 線形補間で目的の座標を求める
    */
    protected override Vector3 Interpolate(List<Vector3> _array)
    { 
        
        var start = _array[INDEX];
        // At the last position there is nothing ahead to blend toward.
        if (!HasNextPos())
        {
            return start;
        }
        var next = _array[INDEX + 1];
        var speed = next - start;
        return start + speed * (TIME_NOW / TIME_END); 
    }
    //------------------------------------------------------------------------
    /*! @brief  浮動小数点配列内で現在の時間の値を取得する
     * @param[in]   float    タイムライン配列
     * @returns     float    配列から得られる値
     * @note
     * 線形補間で目的の座標を求める
    */
    protected override float Interpolate(List<float> _array)
    {
        var start = _array[INDEX];
        if (!HasNextPos()) {
            return start;
        }
        var next = _array[INDEX + 1];
        var speed = next - start;
        return start + speed * (TIME_NOW / TIME_END);
    }
    //------------------------------------------------------------------------
    /*! @brief      時間を更新し、区間の終わりで次の位置へ進める処理
    */
    protected override bool UpdateTime()
    {
        base.UpdateTime();
        // Looping lets a long frame skip several segments and keeps the remainder: 5.0 with
        // TIME_END 2 becomes 1.0, index up by 2.
        while (TIME_NOW >= TIME_END)
        {
            TIME_NOW = TIME_NOW - TIME_END;
            INDEX++;
        }

        // The base result is ignored; the move ends when the index reaches the last position.
        return HasNextPos();
    }
}
