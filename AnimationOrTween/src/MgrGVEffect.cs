/*
 * Spawns particle-effect prefabs from Resources, gives each one an integer ID, plays a matching
 * sound and cleans effects up once they report themselves destroyed. Every public static entry
 * point goes through the lazily created singleton Inst, whose InitInternal builds the two lists
 * this class depends on: m_arEff for live effects and m_arReserve for delayed spawns. The
 * immediate Emit overloads call a private CreateEffect. It instantiates the prefab found by
 * indexing PATH_EFFECT with the enum value, attaches EffectBase, calls PlaySE, assigns an ID and
 * registers the result. The delayed overloads only queue an S_EFF_RESERVE, which Update spawns
 * when its timer runs out; Update also prunes m_arEff. GetKind and GetSE are pure lookups from an
 * effect value to its category and its sound.
 */
using UnityEngine;
using System.Collections.Generic;

public class MgrGVEffect : MonoBehaviour
{
    // =======================================================================
    // 変数
    // =======================================================================

    public Shader m_shaderIgnoreZTest = Shader.Find("Custom/ParticleAdditiveBlendIgnoreZTest");
    /// <summary>
    /// These shader fields are looked up by name when the component is constructed. Because they
    /// are public, values serialized on the MgrGVEffect prefab replace these initial lookups when
    /// it loads, and the read-only properties at the end of the class expose them.
    /// </summary>
    public Shader m_shaderScaleAdditive = Shader.Find("Custom/ParticleAdditiveScale");
    public Shader m_shaderScaleAdditiveSmooth = Shader.Find("Custom/ParticleAdditiveSmoothScale");
    public Shader m_shaderScaleAlpha = Shader.Find("Custom/ParticleAlphaBlendScale");

    // エフェクトID
    private int m_nEffectUID = 0;
    // エフェクト配列
    private List<EffectBase> m_arEff;

    // エフェクト再生遅延リスト.
    private List<S_EFF_RESERVE> m_arReserve;

    // エフェクトのリソースパス
    protected static string[] PATH_EFFECT = new string[]
    {
        string.Empty,
        "DataEffect/EF_000_USE_SKILL",
        "DataEffect/EF_001_RECOVER_STATUS",
        "DataEffect/EF_002_REPAIR",
        "DataEffect/EF_003_HEAL_CREW",
        "DataEffect/EF_004_PARAM_UP",
        "DataEffect/EF_005_DISCOVERY",
        "DataEffect/EF_006_SICK",
        "DataEffect/EF_006_WATERWEED",
        "DataEffect/EF_007_RAT",
        "DataEffect/EF_007_REVOLT",
        "DataEffect/EF_008_RAT",
        "DataEffect/EF_008_STORM",
        "DataEffect/EF_009_AGROUND",
        "DataEffect/EF_009_DRIVE_SHIP",
        "DataEffect/EF_010_ICE",
        "DataEffect/EF_010_PARAM_DOWN",
        "DataEffect/EF_011_SHIP_LEAK",
        "DataEffect/EF_040_SUNBAKED2",
        "DataEffect/EF_012_COMETOBLOWS",
        "DataEffect/EF_012_WATERWEED",
        "DataEffect/EF_013_OVERLOAD",
        "DataEffect/EF_013_SIREN",
        "DataEffect/EF_014_GET_EQUIPMENT1",
        "DataEffect/EF_015_GET_EXP1",
        "DataEffect/EF_016_COMETOBLOWS",
        "DataEffect/EF_025_LIGHT",
        "DataEffect/EF_027_SCURVY",
        "DataEffect/EF_030_COIN",
        "DataEffect/EF_031_COIN2",
        "DataEffect/EF_032_INTIMACY",
        "DataEffect/EF_033_INTIMACY2",
        "DataEffect/EF_034_INTIMACY3",
        "DataEffect/EF_035_INTIMACY_SHOT",
        "DataEffect/EF_036_ITEM",
        "DataEffect/EF_037_WIN",
        "DataEffect/EF_038_WIN2",
        "DataEffect/EF_039_PARTICLE2",
        "DataEffect/EF_041_FONT",
        "DataEffect/EF_042_FONT2",
        "DataEffect/EF_043_FONT3",
        "DataEffect/EF_044_CHARS_BRING",
        "DataEffect/EF_045_CHARS_AWAKE",
        "DataEffect/EF_046_SUB_TITLE",
        "DataEffect/EF_047_STAGE_SHINE",
        "DataEffect/EF_048_STAGE_SHINE2",
        "DataEffect/EF_049_STAGE_SHINE3",
        "DataEffect/EF_050_STAGE_GLOW",
        "DataEffect/EF_051_CHART_CHANGE",
        "DataEffect/EF_052_CHART_CHANGE2",
        "DataEffect/EF_053_CHART_CHANGE3",
        "DataEffect/EF_054_CHARS_BRING2",
        "DataEffect/EF_055_CHARS_BRING3",
        "DataEffect/EF_056_COMPLETE",
        "DataEffect/EF_057_RUIN_BATTLE",
        "DataEffect/EF_058_RUIN_BATTLE2",
        "DataEffect/EF_059_LEVEL_UP",
        "DataEffect/EF_060_GACHA_CHARA",
        "DataEffect/EF_060_GACHA_CHARA2",
        "DataEffect/EF_062_GACHA_ITEM",
        "DataEffect/EF_063_GACHA_ITEM2",
        "DataEffect/EF_066_PHANTOM_SHIP",
        "DataEffect/EF_067_SUNKEN SHIP",
        "DataEffect/EF_CAPITAL_003",
        "DataEffect/EF_CAPITAL_005",
        "DataEffect/EF_CULTURE_002",
        "DataEffect/EF_CULTURE_003",
        "DataEffect/EF_CULTURE_004",
        "DataEffect/EF_CULTURE_005",
        "DataEffect/EF_CULTURE_006",
        "DataEffect/EF_CULTURE_007",
        "DataEffect/EF_CULTURE_008",
        "DataEffect/EF_CULTURE_009",
        "DataEffect/EF_CULTURE_010",
        "DataEffect/EF_CULTURE_011",
        "DataEffect/EF_CULTURE_012",
        "DataEffect/EF_CULTURE_034",
        "DataEffect/EF_CULTURE_035",
        "DataEffect/EF_CULTURE_036",
        "DataEffect/EF_CULTURE_043",
        "DataEffect/EF_CULTURE_044",
        "DataEffect/EF_CULTURE_045",
        "DataEffect/EF_CULTURE_046",
        "DataEffect/EF_CULTURE_047",
        "DataEffect/EF_CULTURE_048",
        "DataEffect/EF_CULTURE_049",
        "DataEffect/EF_CULTURE_050",
        "DataEffect/EF_CULTURE_051",
        "DataEffect/EF_FACILITY_034",
        "DataEffect/EF_FACILITY_044",
        "DataEffect/EF_200_CONFUSION",
        "DataEffect/EF_201_CATCH_FIRE",
        "DataEffect/EF_202_BULLET_NORMAL_S",
        "DataEffect/EF_203_BULLET_NORMAL_M",
        "DataEffect/EF_204_BULLET_NORMAL_L",
        "DataEffect/EF_205_FIRE_CANNON_S",
        "DataEffect/EF_206_FIRE_CANNON_M",
        "DataEffect/EF_207_FIRE_CANNON_L",
        "DataEffect/EF_208_BALLET_MISS",
        "DataEffect/EF_209_DAMAGE_NORMAL_S",
        "DataEffect/EF_210_DAMAGE_NORMAL_M",
        "DataEffect/EF_211_DAMAGE_NORMAL_L",
        "DataEffect/EF_212_BULLET_FIREBOMB_S",
        "DataEffect/EF_213_BULLET_FIREBOMB_M",
        "DataEffect/EF_214_BULLET_FIREBOMB_L",
        "DataEffect/EF_215_DAMAGE_FIREBOMB_S",
        "DataEffect/EF_216_DAMAGE_FIREBOMB_M",
        "DataEffect/EF_217_DAMAGE_FIREBOMB_L",
        "DataEffect/EF_218_SMOKE_SCREEN",
        "DataEffect/EF_219_BULLET_SMOKEBOMB_S",
        "DataEffect/EF_220_BULLET_SMOKEBOMB_M",
        "DataEffect/EF_221_BULLET_SMOKEBOMB_L",
        "DataEffect/EF_222_DAMAGE_SMORKBOMB_S",
        "DataEffect/EF_223_DAMAGE_SMORKBOMB_M",
        "DataEffect/EF_224_DAMAGE_SMORKBOMB_L",
        "DataEffect/EF_225_DAMAGE_COLLISION",
        "DataEffect/EF_226_BATTLE_CREW",
        "DataEffect/EF_228_BULLET_ARMORPIERCE_S",
        "DataEffect/EF_229_BULLET_ARMORPIERCE_M",
        "DataEffect/EF_230_BULLET_ARMORPIERCE_L",
        "DataEffect/EF_231_DAMAGE_ARMORPIERCE_S",
        "DataEffect/EF_232_DAMAGE_ARMORPIERCE_M",
        "DataEffect/EF_233_DAMAGE_ARMORPIERCE_L",
        "DataEffect/EF_234_ROB",
        "DataEffect/EF_235_SHIP_LEAK",
        "DataEffect/EF_236_BATTLE_CREW_S",
        "DataEffect/EF_237_BATTLE_CREW_SLASH",
        "DataEffect/EF_238_FORMATION_CHANGE",
        "DataEffect/EF_014_FOG",
        "DataEffect/EF_018_LIGHTNIG",
        "DataEffect/EF_019_PARTICLE",
        "DataEffect/EF_020_SPHERE",
        "DataEffect/EF_065_SPHERE",
        "DataEffect/EF_066_SPHERE2",
        "DataEffect/EF_067_SPHERE3",
        "DataEffect/EF_068_SPHERE4",
        "DataEffect/EF_069_SPHERE5",
        "DataEffect/EF_021_IMPACT",
        "DataEffect/EF_022_TREASURE",
        "DataEffect/EF_023_TRAP",
        "DataEffect/EF_024_COMBAT",
        "DataEffect/EF_026_LIGHT2",
        "DataEffect/EF_029_LIGHT3",
        "DataEffect/EF_011_SUNBAKED",
        "DataEffect/EF_028_FOG2",
        "DataEffect/EF_038_WIN2",
        "DataEffect/EF_037_WIN",
        "DataEffect/EF_064_SKILLUP_BATTLE",
        "DataEffect/EFF_001",
        "DataEffect/EFF_002",
        "DataEffect/EFF_003",
        "DataEffect/EFF_RAIN",
        "DataEffect/EFF_RAIN2",
        "DataEffect/EFF_RAIN3",
        "DataEffect/EFF_RIPPLE",
        "DataEffect/EFF_SNOW",
        "DataEffect/EFF_TRAIL",
        "DataEffect/EFF_TRAIL_LEFT",
        "DataEffect/EFF_TRAIL_RIGHT",
        "DataEffect/EFF_TRAIL_VERTICAL",
        "DataEffect/EF_UR_BACK",
    };

    // ===========================================================================
    // エフェクト生成用関数群
    // ===========================================================================

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// 単発エフェクト生成
    /// /dat/resources下のエフェクトを指定された座標に生成する。
    /// </summary>
    /// <param name="_eff">エフェクトのenum</param>
    /// <param name="_vPos">座標(World)</param>
    /// <returns>エフェクトの個別ID。生成に失敗している場合は-1。</returns>
    public static int Emit(E_EFFECT _eff, Vector3 _vPos)
    {
        // エフェクト生成
        EffectBase cEff = Inst.CreateEffect(_eff, _vPos);

        // エラー判定
        if (cEff == null)
        {
            // CreateEffect returns null for E_EFFECT.INVALID and when AddComponent gives null, so
            // -1 means no effect was registered.
            return -1;
        }

        Transform cTrans = cEff.gameObject.transform;

        // The effect has no parent, so its local position is its world position; this places it at
        // _vPos, where CreateEffect already instantiated it.
        cTrans.localPosition = _vPos;

        return cEff.EFFECT_ID;
    }

    /// <summary>
    /// Like the position-only overload, but with an explicit rotation. CreateEffect spawns with
    /// identity rotation, so rRot is applied afterwards; on an unparented object it acts as the
    /// world rotation.
    /// </summary>
    public static int Emit(E_EFFECT _eff, Vector3 _vPos, Quaternion rRot)
    {
        // エフェクト生成
        EffectBase cEff = Inst.CreateEffect(_eff, _vPos);

        // エラー判定
        if (cEff == null)
        {
            return -1;
        }

        Transform cTrans = cEff.gameObject.transform;

        cTrans.localPosition = _vPos;
        cTrans.localRotation = rRot;

        return cEff.EFFECT_ID;
    }

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// 単発エフェクト生成
    /// /dat/resources下のエフェクトを指定されたTransform下に生成する。
    /// </summary>
    /// <param name="_eff">生成下エフェクトのenum</param>
    /// <param name="_cTransform">生成先Transform</param>
    /// <param name="_bIsAlwaysOn">常時発動を行うか</param>
    /// <returns>エフェクトの個別ID。生成に失敗している場合は-1。</returns>
    public static int Emit(E_EFFECT _eff, Transform _cTransform, bool _bIsAlwaysOn = false)
    {
        // エフェクト生成
        EffectBase cEff = Inst.CreateEffect(_eff, _cTransform, _bIsAlwaysOn);

        // エラー判定
        if (cEff == null)
        {
            return -1;
        }

        // オブジェクトを登録
        cEff.gameObject.transform.parent = _cTransform;

        Transform cTrans = cEff.gameObject.transform;

        // Instantiate placed the object at the parent's world position with the parent's
        // localRotation. After reparenting, these three lines reset it to sit exactly on the
        // parent, so the spawn rotation is overwritten.
        cTrans.localPosition = Vector3.zero;
        cTrans.localRotation = Quaternion.identity;
        cTrans.localScale = Vector3.one;

        // エフェクトの個別IDを返す
        return cEff.EFFECT_ID;
    }

    /// <summary>
    /// Queues a spawn instead of creating it now. The ID comes from the same counter as immediate
    /// effects and is returned at once, but Find and RemoveEffectByID only see the effect after
    /// Update creates it, once fDelay seconds have passed.
    /// </summary>
    public static int Emit(E_EFFECT eEff, Vector3 vPos, float fDelay)
    {
        S_EFF_RESERVE cReserve = new S_EFF_RESERVE();
        cReserve.EFF_UID = Inst.GetNewID();
        cReserve.EFF_ID = eEff;
        cReserve.POS = vPos;
        // Leaving TRANS null is what makes Update choose the world-position branch.
        cReserve.TRANS = null;
        cReserve.DELAY = fDelay;

        Inst.m_arReserve.Add(cReserve);

        return cReserve.EFF_UID;
    }

    /// <summary>
    /// Parented variant of the delayed Emit; POS keeps its default of zero. A parent destroyed
    /// before the delay ends compares equal to null under Unity's overloaded equality, so Update
    /// then takes the position branch and spawns at POS, the world origin.
    /// </summary>
    public static int Emit(E_EFFECT eEff, Transform rTrans, float fDelay)
    {
        S_EFF_RESERVE cReserve = new S_EFF_RESERVE();
        cReserve.EFF_UID = Inst.GetNewID();
        cReserve.EFF_ID = eEff;
        cReserve.TRANS = rTrans;
        cReserve.DELAY = fDelay;

        Inst.m_arReserve.Add(cReserve);

        return cReserve.EFF_UID;
    }

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// 単発エフェクト生成
    /// /dat/resources下のエフェクトを指定されたTransform下に生成する。
    /// </summary>
    /// <param name="_eff">生成下エフェクトのenum</param>
    /// <param name="_cTransform">生成先Transform</param>
    /// <param name="_diff">Transformから見たずれ</param>
    /// <returns>エフェクトの個別ID。生成に失敗している場合は-1。</returns>
    public static int Emit(E_EFFECT _eff, Transform _cTransform, Vector3 _diff, float _fScale = 1.0f)
    {
        // Passes false for always-on, so effects from this overload never get looping particles
        // and are removed by RemoveAllEffect.
        EffectBase cEff = Inst.CreateEffect(_eff, _cTransform, false);

        // エラー判定
        if (cEff == null)
        {
            return -1;
        }

        // オブジェクトを登録
        cEff.gameObject.transform.parent = _cTransform;

        Transform cTrans = cEff.gameObject.transform;

        // _diff is in the parent's local space, so it follows the parent's rotation and scale: (0,
        // 1, 0) under a parent scaled by 2 ends up 2 world units above the parent's origin.
        cTrans.localPosition = _diff;
        cTrans.localRotation = Quaternion.identity;
        // _fScale is uniform: 2.0 gives a localScale of (2, 2, 2), which is relative to the
        // parent's own scale.
        cTrans.localScale = Vector3.one * _fScale;

        // エフェクトの個別IDを返す
        return cEff.EFFECT_ID;
    }

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// 単発エフェクト生成
    /// /dat/resources下のエフェクトを指定されたTransform下に生成する。
    /// </summary>
    /// <param name="_eff">生成下エフェクトのenum</param>
    /// <param name="_cTransform">生成先Transform</param>
    /// <param name="_diff">Transformから見たずれ</param>
    /// <param name="_vScale">生成時の大きさ</param>
    /// <returns>エフェクトの個別ID。生成に失敗している場合は-1。</returns>
    public static int Emit(E_EFFECT _eff, Transform _cTransform, Vector3 _diff, Vector3 _vScale)
    {
        // Same as the previous overload but with a per-axis scale; for example, (1, 2, 1)
        // stretches the effect only along the parent's local Y axis.
        EffectBase cEff = Inst.CreateEffect(_eff, _cTransform, false);

        // エラー判定
        if (cEff == null)
        {
            return -1;
        }

        // オブジェクトを登録
        cEff.gameObject.transform.parent = _cTransform;

        Transform cTrans = cEff.gameObject.transform;

        cTrans.localPosition = _diff;
        cTrans.localRotation = Quaternion.identity;
        cTrans.localScale = _vScale;

        // エフェクトの個別IDを返す
        return cEff.EFFECT_ID;
    }

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// エフェクトオブジェクトをIDにて検索し、返します。
    /// </summary>
    /// <param name="nEffectID">エフェクトID</param>
    /// <returns>EffectBaseコンポーネントアタッチ済みゲームオブジェクト。</returns>
    public static EffectBase Find(int nEffectID)
    {
        // List.Find returns the first effect whose EFFECT_ID matches, or null when none does. That
        // includes a delayed effect still waiting in m_arReserve and one that Update has already
        // pruned.
        return Inst.m_arEff.Find(k => { return k.EFFECT_ID == nEffectID; });
    }

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// 引数で指定されたエフェクトをシーンから削除します。
    /// </summary>
    public static bool RemoveEffect(EffectBase _eff)
    {
        // Delegates to EffectBase.Destroy and reports true in every case; the entry stays in
        // m_arEff until Update sees IsDESTROY set on it.
        _eff.Destroy();
        return true;
    }

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// 全ての発動中のエフェクトをシーンから削除します。
    /// </summary>
    public static bool RemoveAllEffect()
    {
        // Effects created with _bIsAlwaysOn set are skipped, so looping attachments survive a bulk
        // clear. Pending spawns in m_arReserve are not touched and still appear later.
        foreach (EffectBase cEff in Inst.m_arEff)
        {
            if (cEff.IsAlwaysOn)
            {
                continue;
            }

            // A component converts to false once its object has been destroyed, so entries whose
            // objects are already gone are passed over.
            if (cEff)
            {
                cEff.SetDeactive();
                cEff.Destroy();
            }
        }

        return true;
    }

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// 指定したエフェクトIDのエフェクトをシーンから削除します。
    /// </summary>
    public static bool RemoveEffectByID(int nEffectID)
    {
        // Only live effects are searched. An ID from a delayed Emit whose timer is still running
        // returns false, and that reservation still spawns later.
        EffectBase cEff = Inst.m_arEff.Find(k => { return k.EFFECT_ID == nEffectID; });

        if (cEff != null)
        {
            cEff.Destroy();
            return true;
        }

        return false;
    }

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// エフェクトで使用するSEを先読みしてキャッシュへ読み込む
    /// </summary>
    public static void CacheSE(E_EFFECT eEff)
    {
        // Uses the same GetSE table as PlaySE, so preloading covers exactly the clip that creating
        // this effect will play.
        E_SE eSE = GetSE(eEff);
        MgrGVSE.CacheAudioClip(eSE);
    }

    // =======================================================================
    // 基本処理
    // =======================================================================
    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// 初期化
    /// </summary>
    public void Start()
    {
    }

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// 初期化
    /// </summary>
    protected void InitInternal()
    {
        // エフェクト配列
        m_arEff = new List<EffectBase>();
        // Both lists are created only here, and InitInternal runs from Inst whenever the singleton
        // is resolved. Any method that touches the lists, Update included, expects Inst to have
        // been read at least once.
        m_arReserve = new List<S_EFF_RESERVE>();
    }

    //--------------------------------------------------
    //--------------------------------------------------
    /// <summary>
    /// 更新
    /// </summary>
    public void Update()
    {
        // エフェクト生成.
        for (int ii = m_arReserve.Count - 1; ii >= 0; ii--)
        {
            // Walking backwards lets RemoveAt drop a finished reservation without shifting entries
            // not yet visited. S_EFF_RESERVE is a class, so decrementing DELAY on this reference
            // changes the queued entry itself and the countdown carries over between frames.
            // Example: DELAY 0.25 with 0.1-second frames becomes 0.15, then 0.05, then -0.05, so
            // the effect spawns on the third Update. A delay of 0 spawns on the next Update
            // whenever the frame time is positive.
            S_EFF_RESERVE cReserve = m_arReserve[ii];
            cReserve.DELAY -= MgrSystem.DeltaTime();

            if (cReserve.DELAY < 0f)
            {
                if (cReserve.TRANS != null)
                {
                    // The reserved UID is passed through so the spawned effect carries the ID that
                    // Emit already returned to the caller.
                    EffectBase cEff = Inst.CreateEffect(cReserve.EFF_ID, cReserve.TRANS, cReserve.EFF_UID);

                    if (cEff != null)
                    {
                        // オブジェクトを登録
                        cEff.gameObject.transform.parent = cReserve.TRANS;
                        // Instantiate used the parent's world position and localRotation; these
                        // lines re-seat the effect on its new parent with identity local pose and
                        // unit scale.
                        cEff.gameObject.transform.localPosition = Vector3.zero;
                        cEff.gameObject.transform.localScale = Vector3.one;
                        cEff.gameObject.transform.localRotation = Quaternion.identity;
                    }
                }
                else
                {
                    // エフェクト生成
                    EffectBase cEff = Inst.CreateEffect(cReserve.EFF_ID, cReserve.EFF_UID, cReserve.POS);

                    if (cEff != null)
                    {
                        // The object is unparented, so its local pose is its world pose. Unlike
                        // the immediate position Emit, rotation is forced to identity and scale to
                        // one here.
                        cEff.gameObject.transform.localPosition = cReserve.POS;
                        cEff.gameObject.transform.localScale = Vector3.one;
                        cEff.gameObject.transform.localRotation = Quaternion.identity;
                    }
                }

                // The reservation is dropped whether or not CreateEffect succeeded, so a failed
                // spawn is never retried.
                m_arReserve.RemoveAt(ii);
            }
        }

        //----- エフェクトの削除 ----

        for (int ii = m_arEff.Count - 1; ii >= 0; ii--)
        {
            // Only entries flagged IsDESTROY are pruned. Their GameObject is destroyed as well if
            // it still exists, then the entry leaves the list.
            if (m_arEff[ii].IsDESTROY)
            {
                try
                {
                    // まだゲームオブジェクトが残っていたら削除する
                    if (m_arEff[ii] != null && m_arEff[ii].gameObject != null)
                    {
                        // Object.Destroy takes effect at the end of the current frame rather than
                        // immediately.
                        Destroy(m_arEff[ii].gameObject);
                    }

                    m_arEff.RemoveAt(ii);
                }
                catch (MissingReferenceException)
                {
                    // If touching an already destroyed object throws MissingReferenceException,
                    // the entry is still removed, so a dead entry cannot stay in the list.
                    m_arEff.RemoveAt(ii);
                }
            }
        }
    }

    /// <summary>
    /// Unity sends this message after a new level loads. Both lists are emptied: queued delayed
    /// spawns are discarded, and older effects no longer show up in Find or RemoveAllEffect. Their
    /// GameObjects are not destroyed here.
    /// </summary>
    void OnLevelWasLoaded()
    {
        m_arEff.Clear();
        m_arReserve.Clear();
    }

    // -----------------------------------------------------------------------
    //	EFFECTのSingletonオブジェクトを取得する
    // -----------------------------------------------------------------------
    private static MgrGVEffect instance = null;
    /// <summary>
    /// Resolution order is an existing MgrGVEffect in the scene, then an instance of the
    /// MgrApp/MgrGVEffect prefab from Resources, then a bare GameObject with the component added.
    /// Only a newly created manager is put under the Managers object. Managers is created with
    /// DontDestroyOnLoad when missing, so its children survive scene changes. InitInternal runs
    /// whenever instance was null, including when an existing scene object is found.
    /// </summary>
    public static MgrGVEffect Inst
    {
        get
        {
            if (instance == null)
            {
                // FindObjectOfType searches only active objects, so an inactive MgrGVEffect in the
                // scene is not reused.
                instance = FindObjectOfType(typeof(MgrGVEffect)) as MgrGVEffect;

                if (instance == null)
                {
                    GameObject go = Instantiate(Resources.Load("MgrApp/MgrGVEffect")) as GameObject;
                    if (go != null)
                    {
                        instance = go.GetComponent<MgrGVEffect>();
                    }

                    if (instance == null)
                    {
                        go = new GameObject("MgrGVEffect");
                        instance = go.AddComponent<MgrGVEffect>();
                    }

                    GameObject goParent = GameObject.Find("Managers");

                    // マネージャー用の親を生成する
                    if (goParent == null)
                    {
                        goParent = new GameObject("Managers");
                        DontDestroyOnLoad(goParent);
                    }

                    instance.transform.parent = goParent.transform;
                }

                instance.InitInternal();
            }

            return instance;
        }
    }

    // === エフェクト一元管理定義CLASS ===

    // エフェクト種類
    public static E_EFFECT_KIND GetKind(E_EFFECT eEff)
    {
        // Sorts each effect into a category, with several cases falling through to one return:
        // BULLET_NORMAL_M yields CANNON and DAMAGE_FIREBOMB_L yields BOMB. A value with no case
        // logs an error and returns INVALID rather than throwing, so new effects need a case here.
        switch (eEff)
        {
            case E_EFFECT.INVALID:														return E_EFFECT_KIND.INVALID;		// 未定義
                                                                                        // ---- Status
            case E_EFFECT.PHANTOM_SHIP:
            case E_EFFECT.SUNKEN_SHIP:
            case E_EFFECT.CONFUSION:													return E_EFFECT_KIND.STATE;			// 混乱
            case E_EFFECT.CATCH_FIRE:													return E_EFFECT_KIND.STATE;			// 炎上
            case E_EFFECT.SMOKE_SCREEN:
            case E_EFFECT.DAMAGE_COLLISION:
            case E_EFFECT.BATTLE_CREW:
            case E_EFFECT.ROB:
            case E_EFFECT.SHIP_LEAK:
            case E_EFFECT.BATTLE_CREW_S:
            case E_EFFECT.BATTLE_CREW_SLASH:
            case E_EFFECT.FORMATION_CHANGE:
            case E_EFFECT.SPHERE_2D:
            case E_EFFECT.ST_ELMO_G_2D:
            case E_EFFECT.ST_ELMO_G_2D_MAST:
            case E_EFFECT.ST_ELMO_B_2D_1:
            case E_EFFECT.ST_ELMO_B_2D_2:
            case E_EFFECT.ST_ELMO_B_2D_3:

            case E_EFFECT.USE_SKILL:
            case E_EFFECT.RECOVER_STATUS:
            case E_EFFECT.REPAIR:
            case E_EFFECT.HEAL_CREW:
            case E_EFFECT.PARAM_UP:
            case E_EFFECT.DISCOVERY:
            case E_EFFECT.WATERWEED:
            case E_EFFECT.RAT:																	// 航行不能
            case E_EFFECT.STORM:
            case E_EFFECT.AGROUND:
            case E_EFFECT.ICE:
            case E_EFFECT.SUNBAKED:
            case E_EFFECT.COMETBLOWS:
            case E_EFFECT.OVERLOAD:
            case E_EFFECT.DISCOVERY_LOOP:
            case E_EFFECT.SCURVY:
                                                                                        // Every status-style case from PHANTOM_SHIP down to
                                                                                        // here shares STATE, including SPHERE_2D and the
                                                                                        // ST_ELMO values.
                                                                                        return E_EFFECT_KIND.STATE;
            case E_EFFECT.FIRE_S:																// ダメージエフェクト
            case E_EFFECT.FIRE_M:
            case E_EFFECT.FIRE_L:														return E_EFFECT_KIND.FIRE;
            case E_EFFECT.MISS:															return E_EFFECT_KIND.MISS;          // ミスエフェクト
            case E_EFFECT.BULLET_NORMAL_S:
            case E_EFFECT.BULLET_NORMAL_M:
            case E_EFFECT.BULLET_NORMAL_L:
            case E_EFFECT.BULLET_FIREBMOB_S:
            case E_EFFECT.BULLET_FIREBOMB_M:
            case E_EFFECT.BULLET_FIREBOMB_L:
            case E_EFFECT.BULLET_SMOKEBOMB_S:
            case E_EFFECT.BULLET_SMOKEBOMB_M:
            case E_EFFECT.BULLET_SMOKEBOMB_L:
            case E_EFFECT.BULLET_ARMORPIERCE_S:
            case E_EFFECT.BULLET_ARMORPIERCE_M:
            case E_EFFECT.BULLET_ARMORPIERCE_L:											return E_EFFECT_KIND.CANNON;        // GVバトルで利用する弾発射エフェクト
            case E_EFFECT.DAMAGE_S:
            case E_EFFECT.DAMAGE_M:
            case E_EFFECT.DAMAGE_L:
            case E_EFFECT.DAMAGE_FIREBOMB_S:
            case E_EFFECT.DAMAGE_FIREBOMB_M:
            case E_EFFECT.DAMAGE_FIREBOMB_L:
            case E_EFFECT.DAMAGE_SMOKEBOMB_S:
            case E_EFFECT.DAMAGE_SMOKEBOMB_M:
            case E_EFFECT.DAMAGE_SMOKEBOMB_L:
            case E_EFFECT.DAMAGE_ARMORPIERCE_S:
            case E_EFFECT.DAMAGE_ARMORPIERCE_M:
            case E_EFFECT.DAMAGE_ARMORPIERCE_L:											return E_EFFECT_KIND.BOMB;          // 着弾エフェクト（大砲）

            case E_EFFECT.FOG_2D:
            case E_EFFECT.LIGHTING_2D:
            case E_EFFECT.PARTICLE_2D:
            case E_EFFECT.IMPACT_2D:
            case E_EFFECT.TREASURE_2D:
            case E_EFFECT.TRAP_2D:
            case E_EFFECT.COMBAT_2D:
            case E_EFFECT.LIGHT_2D:
            case E_EFFECT.DISCOVERY_2D:
            case E_EFFECT.SUNBAKED_2D:

            case E_EFFECT.FOGSTORM_2D:
            case E_EFFECT.OFFICER_SKILL_2D:
            case E_EFFECT.RAIN_2D:
            case E_EFFECT.RAINSTORM_2D:
            case E_EFFECT.WEAKRAINSTORM_2D:
            case E_EFFECT.SNOW_2D:
            case E_EFFECT.UR_BACK:														return E_EFFECT_KIND.LAYER2D;       // 2D航海マップ重ね合わせエフェクト

            default:
                Debug.LogError("No Effect Kind:" + eEff);
                return E_EFFECT_KIND.INVALID;
        }
    }
    // === PRIVATE ===

    protected int GetNewID()
    {
        // Post-increment, so the first call returns 0, the next 1, and so on; 0 is therefore a
        // valid ID, and only -1 signals failure. Immediate and delayed Emit calls draw from this
        // one counter, which neither InitInternal nor a scene load resets, so their IDs do not
        // collide within a run.
        return m_nEffectUID++;
    }

    // エフェクト生成用関数
    private EffectBase CreateEffect(E_EFFECT _eff, Vector3 vPos)
    {
        // Position-only creation takes a fresh ID, while Update's delayed path calls the
        // three-argument overload with the ID reserved earlier.
        return this.CreateEffect(_eff, this.GetNewID(), vPos);
    }

    private EffectBase CreateEffect(E_EFFECT _eff, int nUID, Vector3 vPos)
    {
        // 無効パラメータの場合はnullを返す
        if (_eff == E_EFFECT.INVALID)
        {
            return null;
        }

        // The enum's integer value indexes PATH_EFFECT directly, so the array order has to line up
        // with E_EFFECT's numbering. A value past the end throws IndexOutOfRangeException.
        int nEFFIndex = (int)_eff;

        // string.Format with only a format string returns it unchanged as long as it contains no
        // braces.
        string sPath = string.Format(PATH_EFFECT[nEFFIndex]);

        // エフェクトのインスタンス化
        GameObject _objParent = Instantiate(Resources.Load(sPath), vPos, Quaternion.identity) as GameObject;

        // コンポーネント生成
        EffectBase cEff = _objParent.AddComponent<EffectBase>();

        // エラー判定
        if (cEff == null)
        {
            Debug.LogError("Effect Create Error.");
            return null;
        }

        // The sound starts at the spawn point before the ID is assigned and before the effect is
        // registered.
        this.PlaySE(_eff, vPos);

        switch (_eff)
        {
            // BATTLE_CREW_SLASH is the only effect switched to camera-facing mode; every other
            // effect keeps EffectBase's default.
            case E_EFFECT.BATTLE_CREW_SLASH:								    cEff.CAM_MODE = EffectBase.E_CAM_MODE.CAM_DIR;	break;		// エフェクトがカメラの方向を向かせる
        }

        // The ID comes from the caller, either a fresh GetNewID or a reservation's UID.
        cEff.EFFECT_ID = nUID;

        // 登録して返す
        m_arEff.Add(cEff);
        return cEff;
    }

    /// <summary>
    /// Takes a fresh ID; always-on defaults to false, matching the parented Emit overloads.
    /// </summary>
    private EffectBase CreateEffect(E_EFFECT _eff, Transform _tParent, bool _bIsAlwaysOn = false)
    {
        return this.CreateEffect(_eff, _tParent, this.GetNewID(), _bIsAlwaysOn);
    }

    /// <summary>
    /// Instantiates at the parent's world position with its localRotation but does not parent the
    /// object; callers parent it and reset its local pose afterwards.
    /// </summary>
    private EffectBase CreateEffect(E_EFFECT _eff, Transform _tParent, int nUID, bool _bIsAlwaysOn = false)
    {
        // 無効パラメータの場合はnullを返す
        if (_eff == E_EFFECT.INVALID)
        {
            return null;
        }

        int nEFFIndex = (int)_eff;

        string sPath = string.Format(PATH_EFFECT[nEFFIndex]);

		// _tParent.rotationだと生成されたエフェクトにrotationが追加されてから再度生成されたとき、同時刻に存在していたエフェクトに追加したrotationを含んだ状態で表示されるのを防ぐため、_tParent.localRotationに変更
		GameObject _objParent = Instantiate(Resources.Load(sPath), _tParent.position, _tParent.localRotation) as GameObject;

        // コンポーネント生成
        EffectBase cEff = _objParent.AddComponent<EffectBase>();

        // エラー判定
        if (cEff == null)
        {
            Debug.LogError("Effect Create Error.");
            return null;
        }

        // The sound plays at the parent's world position at spawn time.
        this.PlaySE(_eff, _tParent.position);

        switch (_eff)
        {
            case E_EFFECT.BATTLE_CREW_SLASH:									cEff.CAM_MODE = EffectBase.E_CAM_MODE.CAM_DIR;	break;		// エフェクトがカメラの方向を向かせる
        }

        cEff.EFFECT_ID = nUID;

        // Stored so that RemoveAllEffect can skip this effect.
        cEff.IsAlwaysOn = _bIsAlwaysOn;

        if (_bIsAlwaysOn)
        {
            // GetComponentsInChildren includes the root object. Every particle system found is set
            // to loop, so the effect keeps emitting instead of ending after one cycle.
            var particleSystems = cEff.GetComponentsInChildren<ParticleSystem>();
            foreach (var particleSystem in particleSystems)
            {
                particleSystem.loop = true;
            }
        }
        // 登録して返す
        m_arEff.Add(cEff);
        return cEff;
    }

    /// <summary>
    /// There are three playback styles: cannon shots and impacts play once with a third argument
    /// drawn at random between 0.7 and 1.3 on every call, event sounds play once with 1.0, and
    /// status or weather sounds start as loops. BTL_COMBAT starts only if it is not already
    /// playing, so several crew-battle effects share one loop. Any sound not listed, INVALID
    /// included, plays nothing.
    /// </summary>
    protected void PlaySE(E_EFFECT eEff, Vector3 vPos)
    {
        E_SE eSE = GetSE(eEff);

        switch (eSE)
        {
            case E_SE.BTL_CAN_S:
            case E_SE.BTL_CAN_M:
            case E_SE.BTL_CAN_L:
            case E_SE.BTL_IMP_WATER:
            case E_SE.BTL_CAN_IMP_S:
            case E_SE.BTL_CAN_IMP_M:
            case E_SE.BTL_CAN_IMP_L:
                MgrGVSE.Play(eSE, vPos, Random.Range(0.7f, 1.3f));
                break;

            case E_SE.BTL_COMBAT:
                if (!MgrGVSE.IsPlay(eSE))
                {
                    MgrGVSE.PlayLoop(eSE, vPos);
                }
                break;

            case E_SE.EFF_DISCOVER:
            case E_SE.EFF_AGROUND:
            case E_SE.EFF_ICE:
            case E_SE.COIN_LARGE:
            case E_SE.COIN_SMALL:
            case E_SE.FIREWORKS:
                MgrGVSE.Play(eSE, vPos, 1.0f);
                break;
                

            case E_SE.EFF_PARAM_UP:
            case E_SE.EFF_WATERWEED_LOOP:
            case E_SE.EFF_RAT:
            case E_SE.EFF_STORM:
            case E_SE.EFF_SCUVY:
            case E_SE.EFF_FIGHT_L:
            case E_SE.EFF_OVERLOAD:
            case E_SE.BTL_CONFUSION_LOOP:
            case E_SE.BTL_FIRE_LOOP:
            case E_SE.RAIN_L:
                MgrGVSE.PlayLoop(eSE, vPos);
                break;

            case E_SE.INVALID:                  break;
        }
    }

    // 各エフェクトに対応するSEを返す
    protected static E_SE GetSE(E_EFFECT eEff)
    {
        // Maps each effect to its sound, and several effects share one: MISS and SHIP_LEAK both
        // give BTL_IMP_WATER, and DISCOVERY and DISCOVERY_LOOP both give EFF_DISCOVER. Everything
        // else returns INVALID, which PlaySE treats as silence.
        switch (eEff)
        {
            case E_EFFECT.FIRE_L:               return E_SE.BTL_CAN_L;
            case E_EFFECT.FIRE_M:               return E_SE.BTL_CAN_M;
            case E_EFFECT.FIRE_S:               return E_SE.BTL_CAN_S;
            case E_EFFECT.MISS:
            case E_EFFECT.SHIP_LEAK:            return E_SE.BTL_IMP_WATER;
            case E_EFFECT.DAMAGE_S:
            case E_EFFECT.DAMAGE_FIREBOMB_S:
            case E_EFFECT.DAMAGE_ARMORPIERCE_S: return E_SE.BTL_CAN_IMP_S;
            case E_EFFECT.DAMAGE_M:
            case E_EFFECT.DAMAGE_FIREBOMB_M:
            case E_EFFECT.DAMAGE_ARMORPIERCE_M: return E_SE.BTL_CAN_IMP_M;
            case E_EFFECT.DAMAGE_L:
            case E_EFFECT.DAMAGE_FIREBOMB_L:
            case E_EFFECT.DAMAGE_ARMORPIERCE_L: return E_SE.BTL_CAN_IMP_L;
            case E_EFFECT.BATTLE_CREW:
            case E_EFFECT.BATTLE_CREW_S:        return E_SE.BTL_COMBAT;

            case E_EFFECT.WATERWEED:            return E_SE.EFF_WATERWEED_LOOP;
            case E_EFFECT.RAT:                  return E_SE.EFF_RAT;
            case E_EFFECT.STORM:
            case E_EFFECT.WEAKRAINSTORM_2D:     return E_SE.EFF_STORM;
            case E_EFFECT.AGROUND:              return E_SE.EFF_AGROUND;
            case E_EFFECT.ICE:                  return E_SE.EFF_ICE;
            case E_EFFECT.COMETBLOWS:           return E_SE.EFF_FIGHT_L;
            case E_EFFECT.OVERLOAD:             return E_SE.EFF_OVERLOAD;
            case E_EFFECT.DISCOVERY:            return E_SE.EFF_DISCOVER;
            case E_EFFECT.DISCOVERY_LOOP:       return E_SE.EFF_DISCOVER;
            case E_EFFECT.SCURVY:               return E_SE.EFF_SCUVY;

            case E_EFFECT.PARAM_UP:             return E_SE.EFF_PARAM_UP;

            case E_EFFECT.CATCH_FIRE:           return E_SE.BTL_FIRE_LOOP;
            case E_EFFECT.CONFUSION:            return E_SE.BTL_CONFUSION_LOOP;

            case E_EFFECT.RAIN_2D:              return E_SE.RAIN_L;

            case E_EFFECT.COIN:                 return E_SE.COIN_SMALL;
            case E_EFFECT.COIN2:                return E_SE.COIN_LARGE;
            case E_EFFECT.FIREWORK_2D:          return E_SE.FIREWORKS;

            default:                            return E_SE.INVALID;
        }
    }


    // 2DエフェクトのShader
    public Shader IGNORE_ZTEST_SHADER                   { get { return m_shaderIgnoreZTest; } }
    /// <summary>
    /// These properties give read-only access to the serialized shader fields declared at the top
    /// of the class.
    /// </summary>
    public Shader SCALE_ADDITIVE_SHADER                 { get { return m_shaderScaleAdditive; } }
    public Shader SCALE_ADDITIVE_SMOOTH_SHADER          { get { return m_shaderScaleAdditiveSmooth; } }
    public Shader SCALE_ALPHA_SHADER                    { get { return m_shaderScaleAlpha; } }
}

/// <summary>
/// エフェクト再生遅延リストの構造体
/// </summary>
public class S_EFF_RESERVE
{
    /// <summary>
    /// Taken from GetNewID when the reservation is made, then handed to CreateEffect so the spawned
    /// effect keeps the ID that Emit returned.
    /// </summary>
    public int          EFF_UID;    // エフェクトID.
    public E_EFFECT     EFF_ID;     // エフェクトの種類.
    /// <summary>
    /// A non-null value selects Update's parented spawn path.
    /// </summary>
    public Transform    TRANS;      // 親となるTransform.
    /// <summary>
    /// Used only when TRANS is null at spawn time.
    /// </summary>
    public Vector3      POS = Vector3.zero;     // エフェクト発生位置.
    /// <summary>
    /// Seconds left before the spawn. Update subtracts MgrSystem.DeltaTime() each frame and spawns
    /// once the value drops below zero.
    /// </summary>
    public float        DELAY;      // 発生までの遅延時間.
}
