using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CameraSeaSpline : CameraSeaController
{
    private int     m_targetShipId      = 0;
    private float   m_fBackupNealClip   = -1.0f;	//!< Nearクリップの退避値
    //------------------------------------------------------------------------
    /*! @brief  カメラが次に移行するための準備
     * @param[in|out]   カメラ
     * @returns     無し
     * @note ニアクリップを変更しています
    */
    public override void First(CameraBase _base)
    {
        SetNearClip(_base);
    }
    //------------------------------------------------------------------------
    /*! @brief  カメラが次に進む前に行う最後の処理
     * @param[in|out]   カメラ
     * @returns     無し
     * @note ニアクリップを元に戻しています
    */
    public override void Last(CameraBase _base)
    {
        RevertNearClip(_base);
    }
    //------------------------------------------------------------------------
    /*! @brief        カメラのポジションを追加を終了させる処理
     * @param[in]   _arShipID                   味方船idのリスト
     * @param[in]   _arShipEnemyID              敵船idのリスト
     * @param[in]   _fShipOffsetTime            船のオフセットタイム
     * @returns     無し
     * カメラ位置のポジションを追加を終了させる処理を設定する
     */
    public override void AddEnd(List<int> _arShipID, List<int> _arShipEnemyID, float _fShipOffsetTime) 
    {
        // Repeats the last point before the base call, so the copy is rotated and shifted along
        // with the others.
        m_arCamPos.Add(m_arCamPos[m_arCamPos.Count - 1]);
        base.AddEnd(_arShipID,_arShipEnemyID,_fShipOffsetTime);
        // With at most two ships one is chosen at random; with more, the second from last is
        // always watched. An empty list throws here.
        int shipNo = _arShipID.Count <= 2 ? Random.Range(0, _arShipID.Count) : _arShipID.Count - 2;
        m_targetShipId = _arShipID[shipNo];
    }
    //------------------------------------------------------------------------
    /*! @brief  浮動小数点配列内で現在の時間の値を取得する
     * @param[in]   float    タイムライン配列
     * @returns     float   配列から得られる値
     * @note
     * float配列を対象にスプラインの計算を行う
    */
    protected override float Interpolate(List<float> _array) {
        // Here TIME_END is the whole duration, so t runs from 0 to 1 across all points.
        float t = TIME_NOW / TIME_END;
        return Interpolate(_array, t);
    }
    //------------------------------------------------------------------------
    /*! @brief  ベクトル配列内で現在の時間のベクトルを取得する
     * @param[in]   Vector3     位置配列
     * @returns     Vector3     ベクトル配列から得られる位置
     * @note
     * Vector3 配列をfloat配列に変換して、
     * スプラインの計算を行う
    */
    protected override Vector3 Interpolate(List<Vector3> _array) {
        float t = TIME_NOW / TIME_END;
        return Interpolate(_array,t);
    }
    //------------------------------------------------------------------------
    /*! @brief  float型でスプライン補間を計算を行う
     * @param[in]   _array  配列
     * @param[in]   t 時間
     * @returns     補間した値
    */
    protected float Interpolate(List<float> _array, float t) {
        // A new spline is built every call from the full array.
        MathSpline spline = new MathSpline();
        spline.Init(_array);
        return spline.Culc(t);
    }
    //------------------------------------------------------------------------
    /*! @brief  Vector3型でスプライン補間を計算を行う
     * @param[in]   _array  配列
     * @param[in]   t 時間
     * @returns     カメラの位置
    */
    protected Vector3 Interpolate(List<Vector3> _array,float t) {
        var listX = new List<float>();
        var listY = new List<float>();
        var listZ = new List<float>();
        foreach(var point in _array) {
            listX.Add(point.x);
            listY.Add(point.y);
            listZ.Add(point.z);
        }

        return new Vector3(Interpolate(listX,t),
                            Interpolate(listY,t),
                            Interpolate(listZ,t)                        
                        );
    }

    //------------------------------------------------------------------------
    /*! @brief  時間を更新し、現在の点を求める
     * @returns         カメラの処理状態が最後まで、終わっていないのであれば、TRUE
    */
    protected override bool UpdateTime() { 
        bool bContinue = base.UpdateTime();
        // Derived from total time rather than accumulated, and reaches 1 only at the end.
        INDEX = (int)(TIME_NOW / TIME_END);
        return bContinue;
    }
    //------------------------------------------------------------------------
    /*! @brief  ニアクリップを変更する
     * @param[in|out]   _base  カメラ
     * @param[in]       _fNear  ニアー
     * @returns         無し
     * @note
    */
    protected void SetNearClip(CameraBase _base, float _fNear = 0.3f)
    {
        // Keeps the camera's own value so Last can restore it.
        m_fBackupNealClip = _base.GetComponent<Camera>().nearClipPlane;
        _base.GetComponent<Camera>().nearClipPlane = _fNear;
    }
    //------------------------------------------------------------------------
    /*! @brief  ニアクリップを元に戻す
     * @param[in|out]   _base  カメラ
     * @returns         無し
    */
    protected void RevertNearClip(CameraBase _base)
    {
        // Restores only if a value was saved and resets the marker, so a second Last, or Last
        // without First, leaves the camera unchanged.
        if (0.0f < m_fBackupNealClip)
        {
            _base.GetComponent<Camera>().nearClipPlane = m_fBackupNealClip;
            m_fBackupNealClip = -1.0f;
        }
    }
    //------------------------------------------------------------------------
    /*! @brief  カメラの注視点
     * @returns         位置を返す
     * @note            注視点は AddEnd で選んだ船を指定しています
    */
    protected override Vector3 CalcReference()
    { 
        var ship = MgrGVShip.Find(m_targetShipId) as ShipMap;
        // Follows one chosen ship from its own start instead of the fleet average.
        return CalcNowPos( ship.START_POS, ship.LOCAL_VELOCITY ); 
    }
}
