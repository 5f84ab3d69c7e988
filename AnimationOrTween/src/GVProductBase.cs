/*
 * Base for timed cutscene windows. A subclass sets m_eSE and m_eState and runs its own coroutine,
 * while Update watches for a tap while m_eCancel is ENABLE, or for the PRODUCT_END state. Either
 * one calls EndProduct, which stops the subclass coroutine, marks FINISH and arms an after-call
 * that posts PRODUCT_END through PostCommand once 0.1 s have passed.
 */
using UnityEngine;

//! 演出基底
public class GVProductBase : WndBase
{
    /// <summary>
    /// Command codes start at 22; PRODUCT_END is 23 and is sent with this window's ID.
    /// </summary>
    public enum E_COM                   // 通信
    {
        INVALID = 22,                   // 不正
        PRODUCT_END,                    // 演出終了
    };

    //! パラメータ
    const float m_fDelayMax = 0.1f;

    protected E_PRODUCT         m_eProduct;             // 演出
    protected E_STATE           m_eState;               // ステート

    /// <summary>
    /// Defaults to ENABLE, the enum's zero value, unless a subclass sets it, so by default a tap
    /// ends the product.
    /// </summary>
    protected E_CANCEL          m_eCancel;              // キャンセル可能かフラグ
    protected float             m_fSec;                 // 更新事のタイム
    protected E_SE              m_eSE;                  // SE
    private bool                m_bAfterCall;           // アフターコール要求
    private float               m_fDelay = m_fDelayMax; // アフターコールディレイ

    /// <summary>
    /// One frame at 24 fps; subclasses time their steps as FPS*n, e.g. FPS*48 = 2 s.
    /// </summary>
    protected static float      m_fFPS = (1.0f/24.0f);  // 24FPS基準
    public static float         FPS { get { return m_fFPS; } }

    // 演出
    public E_PRODUCT PRODUCT
    {
        get { return m_eProduct; }
    }

    // ステート
    public E_STATE STATE
    {
        get { return m_eState; }
    }

    // 開始
    public void Start()
    {
        base.Start();
    }

    // 更新
    public void Update()
    {
        base.Update();

        // 画面のどっかタッチで演出終わり
        // 演出の任意のキャンセル
        if(MgrInput.Inst.IsTrigLeft() && m_eCancel == E_CANCEL.ENABLE)
        {
            // SE停止
            MgrGVSE.Stop(m_eSE);

            // 演出終了
            EndProduct ();
        }

        // 演出終わり
        if(m_eState == E_STATE.PRODUCT_END)
        {
            // 演出終了
            EndProduct ();
        }

        // アフターコール
        if(IsNeedAfterCall())
        {
            // アフターコールの処理
            ExecAfterCall ();
        }
    }

    // 作成
    public override void OnCreate()
    {
        // SE再生
        if(m_eSE != E_SE.INVALID)
        {
            MgrGVSE.Play(m_eSE);
        }

        // Resets the flag before WndBase.OnCreate, so a new window starts with no pending finish
        // command.
        m_bAfterCall = false;
        base.OnCreate();
    }

    // エフェクトタイプの数取得
    public static int GetTotalNum()
    {
        // Counts the E_PRODUCT values minus INVALID: 36 entries give 35.
        return System.Enum.GetValues(typeof(E_PRODUCT)).Length-1;
    }

    // 演出終了(必要に応じコールバック呼出し)
    protected void EndProduct()
    {
        // コルーチン停止
        StopProductCoroutine ();

        // 終了
        m_eState = E_STATE.FINISH;

        // アフターコール要求
        m_bAfterCall = true;

        // ディレイ
        m_fDelay = m_fDelayMax;
    }

    // アフターコール等を要求するかフラグ取得
    protected bool IsNeedAfterCall()
    {
        return m_bAfterCall;
    }

    // アフターコール
    protected void ExecAfterCall()
    {
        // ディレイ分待ってから
        {
            // Counts down 0.1 s of MgrSystem time after EndProduct; clearing m_bAfterCall after
            // posting makes the command go out once per request.
            m_fDelay -= MgrSystem.DeltaTime ();

            if(m_fDelay < 0)
            {
                PostCommand (ID, (int)E_COM.PRODUCT_END);
                m_bAfterCall = false;
            }
        }
    }

    // 演出コルーチン停止
    protected virtual void StopProductCoroutine()
    {
    }

    // 演出
    public enum E_PRODUCT
    {
        INVALID,
        LEVEL_UP,
        CHARA_BRING,
        CHARA_AWAKE,
        SCOUT,
        SKILL_EMIT,
        SKILL_EMIT_MULTI,
        RUIN_BATTLE,
        CHART_GET,
        CHART_CHANGE,
        COMPLETE,
        SUB_TITLE,
        SUB_TITLE_B,
        TOWN_ARRIVAL,
        ADD_OFFICER,
        HISTORY_CLEAR,
        GAIN_SKILL,
        IDLE_REWARD,
        BTL_RESULT,
        STILL_EVENT,
        SHIP_BUILD,
        LOGIN_BONUS_STR,
        FADE_EFFECT,
        DIG_COMP,
        SHIP_REPAIR,
        CHART_MISSION,
        TEXT_RAINBOW,
        PVP_RANK,
        UR_SCOUT,
        SHIP_ENHANCE,
        GRAD_BG,
        FLOW_BG,
        HAMMER,
        WIND_STORM,
        RAY,
        TEXT_NORMAL,
    };

    // 状態
    public enum E_STATE
    {
        /// <summary>
        /// NONE → PRODUCT (set by the subclass) → PRODUCT_END (subclass finished) → FINISH (set by
        /// EndProduct).
        /// </summary>
        NONE,
        PRODUCT,
        PRODUCT_END,
        FINISH,
    };

    //! キャンセル可能フラグ
    public enum E_CANCEL
    {
        ENABLE,             //!< キャンセル可
        DISABLE,            //!< キャンセル不可
    };
};
