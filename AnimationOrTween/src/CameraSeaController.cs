using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base camera path for a sea event: points are added in fleet-local space, AddEnd turns them by
/// DIRECTION and shifts them to the allied fleet's start, then Update steps through them until
/// TIME_LIMIT passes.
/// </summary>
public class CameraSeaController : ICameraSeaController
{
    /*****************************************************************************/
    /*                        C A M E R A   S E  A   C O N T R O L L E R          */
    /*****************************************************************************/
    //-------------------------------------------------------------------
    /*! @enum  値取得タイマ
     * @note 
     * 値取得タイマクラスで扱っているデータの名称です。
    */
    public class TimeKeeper
    {
        /// <summary>
        /// Time spent in the current point or segment, in the same units as MgrSystem.DeltaTime.
        /// </summary>
        float m_fTimeNow  = 0.0F;
        int   m_nIndex    = 0;
        /// <summary>
        /// Length of one point or segment; SetEndTime overwrites this default in the controller's
        /// constructor.
        /// </summary>
        float m_fTimeEnd  = 6.0F;

        public TimeKeeper()
        {
        }

        //------------------------------------------------------------------------
        /*! @enum 現在の点
         * 
        */
        public int INDEX
        { 
            get{ return m_nIndex;     }
            set{ m_nIndex = value;    }
        }
        //------------------------------------------------------------------------
        /*! @enum 現在の経過時間
        * @note 
        * 値取得は浮動小数型です
        * 値設定行う場合は、プロパティ関数で設定してください
        */
        public float TIME_NOW{ 
            get{ return m_fTimeNow;     }
            set{ m_fTimeNow = value;    }
        }
        //------------------------------------------------------------------------
        /*! @enum 現在の終了時間
        * @note 
        * 値取得は浮動小数型です
        * 値設定行う場合は、プロパティ関数で設定してください
        */
        public float TIME_END
        { 
            get{ return m_fTimeEnd; }
            set{ m_fTimeEnd = value;}
        }
        //------------------------------------------------------------------------
        /*! @enum 現在の経過時間のパーセントを取得
        * @note 
        * 値取得は整数値です
        */
        public float TIME_PERCENT
        { 
            // Truncates toward zero before returning as float, e.g. 1.5 of 6.0 gives 25, not 25.0
            // exact fraction; a zero TIME_END divides by zero.
            get{ return (int)(TIME_NOW * 100.0f/TIME_END); }
        }
    }
    public CameraSeaController()
    {
        // Runs before any AddPos, so subclasses that split TIME_END per segment in AddEnd start
        // from this whole duration.
        SetEndTime(MgrGVEventField.Inst.END_TIME);
    }
    public TimeKeeper TIME_KEEPER { get{ return m_timeKeepr;} }    
    //------------------------------------------------------------------------
    /*! @enum 現在の点
     * 
    */
    public int INDEX
    { 
        get{ return m_timeKeepr.INDEX;     }
        protected set{ m_timeKeepr.INDEX = value;    }
    }
    //------------------------------------------------------------------------
    /*! @enum 現在の経過時間
    * @note 
    * 値取得は浮動小数型です
    * 値設定行う場合は、プロパティ関数で設定してください
    */
    public float TIME_NOW
    { 
        get{ return m_timeKeepr.TIME_NOW;     }
        protected set{ m_timeKeepr.TIME_NOW = value;    }
    }
    //------------------------------------------------------------------------
    /*! @enum 現在の終了時間
    * @note 
    * 値取得は浮動小数型です
    * 値設定行う場合は、プロパティ関数で設定してください
    */
    public float TIME_END
    {
        get { return m_timeKeepr.TIME_END; }
        protected set { m_timeKeepr.TIME_END = value; }
    }
    //------------------------------------------------------------------------
    /*! @enum 現在の経過時間のパーセントを取得
    * @note 
    * 値取得は整数値です
    */
    public float TIME_PERCENT
    { 
        get{ return m_timeKeepr.TIME_PERCENT; }
    }
    //------------------------------------------------------------------------
    /*! @enum 経過時間を終了時間で割った値の小数部分を取得
    * @note 
    * 値取得は浮動小数型です
    */
    public float TIME_BELOW_DECIMAL_POINT
    { 
        get{ 
            // Fraction of the current segment; e.g. TIME_NOW 7.5 and TIME_END 3 give 2.5, so this
            // returns 0.5.
            float   fTimeEnclosed = TIME_NOW / TIME_END;
            int     nIntegerPart = (int)Mathf.Floor(fTimeEnclosed);
            float   fBelowDecimalPoint = fTimeEnclosed - nIntegerPart;
            return fBelowDecimalPoint;
        }
    }
    //------------------------------------------------------------------------
    /*! @enum 方向のクオータニオン
    * @note 
    * 値取得はクオータニオンです
    */
    public Quaternion DIRECTION
    { 
        get{ return m_quaternionDirection; }
    }
    /// <summary>
    /// Set when the direction has a positive x component; it is not read in this class.
    /// </summary>
    protected bool                  m_isReverse;       //!< 反転しているか
    protected TimeKeeper            m_timeKeepr       = new TimeKeeper(); //!< TIME_KEEPER
    /// <summary>
    /// Whole event duration; TIME_END may later be cut down to one segment, but UpdateTime in this
    /// class still compares against this total.
    /// </summary>
    protected float                 TIME_LIMIT = 6.0f;     //!< 終了時間
    protected ShipsInfo             m_allyShips;            //!< 味方の船の情報
    protected ShipsInfo             m_enemyShips;           //!< 敵の船の情報	
    /// <summary>
    /// Fleet-local offsets until AddEnd runs, world positions afterwards.
    /// </summary>
    protected List<Vector3>         m_arCamPos = new List<Vector3>();//!< 補間する３次元位置
    private Quaternion              m_quaternionDirection = Quaternion.identity; //!< 方向を入れるクオータニオン
    //-------------------------------------------------------------------
    /*! @enum 終了時間を設定する
     * @param time 
     * @note 
     * @return
    */
    public void SetEndTime(float time){
        TIME_LIMIT = time;
        TIME_END = TIME_LIMIT;
    }
    //-------------------------------------------------------------------
    /*! @enum 方向を設定する
     * @param vDirection 方向ベクトル
     * @note 
     * @return
    */
    public void SetDirection(Vector3 vDirection)
    {
        // Only the sign of x is tested; a zero-length vector makes LookRotation log a warning and
        // return identity.
        m_isReverse = 0.0f < vDirection.x;
        m_quaternionDirection = Quaternion.LookRotation(vDirection);
    }
    /*****************************************************************************/
    /*                        C A M E R A   S E  A   C O N T R O L L E R          */
    /*****************************************************************************/
    //------------------------------------------------------------------------
    /*! @brief        カメラのポジションを追加する
     * @param[in]   _pos 追加する位置
     * @returns     無し
     * @note     
     * カメラ位置のポジションを追加する
     */
    public void AddPos( Vector3 _pos ) 
    {
        m_arCamPos.Add( _pos );
    }
    public void AddPos( float _pos_x, float _pos_y, float _pos_z ) 
    {
        AddPos( new Vector3( _pos_x, _pos_y, _pos_z ) );
    }
    //------------------------------------------------------------------------
    /*! @brief        カメラのポジションを追加を終了させる処理
     * @param[in]   _arShipID                   味方船idのリスト
     * @param[in]   _arShipEnemyID              敵船idのリスト
     * @param[in]   _fShipOffsetTime            船のオフセットタイム
     * @returns     無し
     * カメラ位置のポジションを追加を終了させる処理を設定する
     */
    public virtual void AddEnd( List<int> _arShipID, List<int> _arShipEnemyID, float _fShipOffsetTime) 
    {
        CalcShipVelocityAndStartPos(_arShipID, _arShipEnemyID);
        RotateLocalToGlobal(m_arCamPos);
        TranslateStartPos(m_arCamPos);
    }
    //------------------------------------------------------------------------
    /*! @brief  位置計算
     * @param[in]   pos     位置       
     * @param[in]   speed   速度
     * @param[in]   time    時刻
     * @returns     位置
    */
    public static Vector3    CalcPos( Vector3 pos, Vector3 speed, float time ) 
    {
        return pos + speed * time;
    }
    //------------------------------------------------------------------------
    /*! @brief  カメラが次に移行するための準備
     * @param[in|out]   カメラ
     * @returns     無し
    */
    public virtual void First( CameraBase _base ) {
    }
    //------------------------------------------------------------------------
    /*! @brief  カメラが次に進む前に行う最後の処理
     * @param[in|out]   カメラ
     * @returns     無し
    */
    public virtual void Last( CameraBase _base ) {
    }
    //------------------------------------------------------------------------
    /*! @brief  カメラのアップデート処理
     * @param[in|out]   カメラ
     * @returns     処理時間が終わっていなかったらtrue　それ以外　false
    */
    public virtual bool Update( CameraBase _base ) {
        if (!UpdateTime())
        {
            return false;
        }
        Vector3 vPos = CalcPosition();
        Vector3 vReference = CalcReference();
        _base.SetPosRef(vPos, vReference);

        return true;
    }
    //------------------------------------------------------------------------
    /*! @brief  船の初期化処理
     * @note　    
     * 船の初期化処理
     * @param[in]   _arShipID 味方船idのリスト
     * @param[in]   _arShipEnemyID 敵船idのリスト
     * @returns     無し
    */
    protected void CalcShipVelocityAndStartPos(List<int> _arShipID, List<int> _arShipEnemyID)
    {
        m_allyShips.CalcVelocityAndStartPos(_arShipID);
        m_enemyShips.CalcVelocityAndStartPos(_arShipEnemyID);
    }
    //------------------------------------------------------------------------
    /*! @brief  カメラの位置
    */
    protected virtual Vector3 CalcPosition() {
        return Interpolate(m_arCamPos);
    }
    //------------------------------------------------------------------------
    /*! @brief  カメラの注視点
    */
    protected virtual Vector3 CalcReference() {
        // Looks at where the averaged allied fleet would be now, moving in a straight line from
        // its start at its rotated local velocity.
        return CalcNowPos(m_allyShips.GLOBAL_START_POS, m_allyShips.LOCAL_VELOCITY);
    }
    //------------------------------------------------------------------------
    /*! @brief  現在の位置状態を計算
     * @param[in]   global_pos  船のワールド座標
     * @param[in]   local_speed 船のローカル速度
     * @returns     Vector3  船の現在の位置
    */
    protected Vector3 CalcNowPos(Vector3 global_pos, Vector3 local_speed) { 
        // Local speed is turned into world space by DIRECTION, matching how the camera points were
        // rotated.
        return CalcPos(global_pos, DIRECTION* local_speed, TIME_NOW); 
    }
    //------------------------------------------------------------------------
    /*! @brief  ベクトル配列内で現在の時間のベクトルを取得する
     * @param[in]   Vector3     位置配列
     * @returns     Vector3     ベクトル配列から得られる位置
    */
    protected virtual Vector3 Interpolate(List<Vector3> _array)
    { 
        // Steps: holds each point unchanged for its whole slot; INDEX must be below the point
        // count.
        return _array[INDEX]; 
    }
    //------------------------------------------------------------------------
    /*! @brief  浮動小数点配列内で現在の時間の値を取得する
     * @param[in]   float    タイムライン配列
     * @returns     float   配列から得られる値
    */
    protected virtual float Interpolate(List<float> _array) 
    { 
        return _array[INDEX]; 
    }
    //------------------------------------------------------------------------
    /*! @brief  UPDATE TIME
     * @returns     処理時間が終わっていなかったらtrue　それ以外　false
    */
    protected virtual bool UpdateTime() { 
        // Accumulates elapsed time, so TIME_NOW keeps growing here; subclasses reduce it per
        // segment.
        TIME_NOW += MgrSystem.DeltaTime(); 
        return TIME_NOW < TIME_LIMIT;
    }
    //------------------------------------------------------------------------
    /*! @brief  まだ次の位置に移動できるかどうかの判定
     * @returns     trueが移動可能　それ以外は、移動不可
     * @note
     * INDEXが最後の位置だったら、移動を更新しない処理を設定しています。
    */
    protected bool HasNextPos() {
        // True while a point after INDEX exists; e.g. three points and INDEX 1 gives true, INDEX 2
        // gives false.
        return m_arCamPos.Count > INDEX + 1 ;
    }
    //------------------------------------------------------------------------
    /*! @brief  ローカル座標をグローバル座標に回転
     * @param[in|out]   arPos  座標配列
     * @note
     * DIRECTION はローカル座標をグローバル座標へ回転させるクオータニオン
     * DIRECTION == Quaternion.identity は回転なし
    */
    protected virtual void RotateLocalToGlobal(List<Vector3> _arPos) { 
        for(int i = 0; i < _arPos.Count; ++i) 
        {
            _arPos[i] = DIRECTION * _arPos[i];
        }
    }
    //------------------------------------------------------------------------
    /*! @brief  位置を船の中心位置を足す処理
     * @param[in|out]   arPos  座標配列
    */
    protected virtual void TranslateStartPos(List<Vector3> _arPos) 
    {
        for (int i = 0; i < _arPos.Count; ++i) {
            _arPos[i] += m_allyShips.GLOBAL_START_POS;
        }
    }

    //------------------------------------------------------------------------
    /*! @struct     船の情報
     * @note        　
    */
    protected struct ShipsInfo
    {
        Vector3 m_vStartGlobalPos;
        Vector3 m_vLocalVelocity;
        //------------------------------------------------------------------------
        /*! @enum   船の向きから見た速度
        * @note 
        * 船の平均速度です
        */
        public Vector3 LOCAL_VELOCITY {
            get{ return m_vLocalVelocity; }
        }
        //------------------------------------------------------------------------
        /*! @enum   船の初期位置
        * @note 
        * 船の平均初期位置です
        */
        public Vector3 GLOBAL_START_POS{
            get{ return m_vStartGlobalPos; }
        }
        //------------------------------------------------------------------------
        /*! @brief   船の初期位置 ・船の速度を計算の呼び出し関数
        * @param[in]   _arShipID  船の情報配列
        * @note 
        * CalcStartPos　CalcVelocity の順に実行されています
        */
        public void CalcVelocityAndStartPos( List<int> _arShipID ) 
        {
            // Start position is computed first; both loops look the ships up again, and an empty
            // list leaves zero vectors.
            CalcStartPos(_arShipID);
            CalcVelocity(_arShipID);
        }
        //------------------------------------------------------------------------
        /*! @brief   船の速度を計算
        * @param[in]   _arShipID  船の情報配列
        * @note 
        * 　CalcVelocityAndStartPos の中で実行されています
        */
        void CalcVelocity( List<int> _arShipID ) 
        {
            m_vLocalVelocity = Vector3.zero;
            for( int i=0 ; i<_arShipID.Count ; i++ ) {
                var ship = MgrGVShip.Find( _arShipID[i] ) as ShipMap;
                m_vLocalVelocity += ship.LOCAL_VELOCITY;
            }
            // Skipped for one ship, where dividing by 1 would not change the sum; an empty list
            // stays zero.
            if( 1 < _arShipID.Count )
                m_vLocalVelocity /= _arShipID.Count;
        }
        //------------------------------------------------------------------------
        /*! @brief   船の初期位置の計算
        * @param[in]   _arShipID  船の情報配列
        * @note 
        * CalcVelocityAndStartPos の中で実行されています
        */
        void CalcStartPos( List<int> _arShipID ) 
        {
            m_vStartGlobalPos = Vector3.zero;
            float fLocalBodyLength = 0.0f;
            for( int i=0 ; i<_arShipID.Count ; i++ ) {
                var ship = MgrGVShip.Find( _arShipID[i] ) as ShipMap;
                m_vStartGlobalPos += ship.START_POS;
                // Keeps the largest quarter body length, which becomes the look height instead of
                // the averaged y.
                fLocalBodyLength = Mathf.Max(fLocalBodyLength, ship.GetLocalBodyLength().y / 4.0f);
            }
            if( 1 < _arShipID.Count )
                m_vStartGlobalPos /= _arShipID.Count;
            // Replaces the averaged y, so the camera targets a height above the hulls rather than
            // their mean start height.
            m_vStartGlobalPos.y = fLocalBodyLength;
        }
    }
}
