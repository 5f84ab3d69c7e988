/*
 * Eases the camera between neighbouring positions on a half-cosine curve, using the segment timing
 * and index stepping inherited from the linear controller.
 */
using System.Collections.Generic;
using UnityEngine;

public class CameraSeaCosine : CameraSeaLinear
{
    const float HALF_ANGLE = 180.0f;//!< 半周の角度
    //------------------------------------------------------------------------
    /*! @brief  ベクトル配列内で現在の時間のベクトルを取得する
     * @param[in]   Vector3     位置配列
     * @returns     Vector3     ベクトル配列から得られる位置
     * @note
     * 半径が合成ベクトルの半分のイージング
    */
    protected override Vector3 Interpolate(List<Vector3> _array)
    {
        var current = _array[INDEX];
        if( 0.0f == TIME_NOW)
            return current; 
        var next = _array[INDEX+1];
        if (TIME_NOW >= TIME_END) { 
            return next;
        }
        var move = (next - current) / 2.0f;

        float angle = HALF_ANGLE / TIME_END * TIME_NOW;

        // The angle sweeps 0 to 180 degrees over the segment: 0 gives current, 90 the midpoint,
        // 180 next.
        return current + move - move * Mathf.Cos(angle / 180.0f * Mathf.PI);
    }
}
