/*
 * Holds a skill's ID and level and decides whether it fires. The emit checks look up the skill
 * row, then its effect row via DETAIL_ID. They drop PVP-only skills outside PVP battles and take
 * the percent at index level-1. They then adjust that percent and compare it against a random roll
 * of 0-99. GetProbability returns the unadjusted table percent for display and drives
 * CompareProbAsc.
 */
using UnityEngine;



/// <summary>
/// スキル情報
/// </summary>
public class S_INFO_SKILL
{
    // SKILL_LVは1-999
    private int m_nSkillID = 0;
    private int m_nSkillLV = 0;


    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_INFO_SKILL( int nSkillID, int nSkillLV )
    {
        m_nSkillID = nSkillID;
        m_nSkillLV = nSkillLV;
    }


    /// <summary>
    /// スキルID
    /// </summary>
    public int SKILL_ID { get { return m_nSkillID; } }

    /// <summary>
    /// スキルレベル
    /// </summary>
    public int SKILL_LV { get { return m_nSkillLV; } }


    /// <summary>
    /// スキル発動判定
    /// </summary>
    public bool JudgeEmit( bool bAllyPhase = false, int nSkillUp = 0 )
    {
        // Two-step lookup: the skill row's DETAIL_ID selects the effect row. If either row is
        // missing, the skill never emits.
        S_FIX_SKILL _rSkill = MgrGVFix.FindDataSkill( m_nSkillID );
        if( null == _rSkill )
        { return false; }
        
        S_FIX_SKILL_EFFECT _rEffect = MgrGVFix.FindDataSkillEffect( _rSkill.DETAIL_ID );
        if( null == _rEffect )
        { return false; }

        // 対人戦フィルタリング
        E_SKILL_EXTRA_PARAM_TYPE type_ = ( E_SKILL_EXTRA_PARAM_TYPE )_rEffect.GetExtraType( 0 );
        // Only extra parameter slot 0 is checked. A skill tagged PVP emits only while
        // MgrGVBattle2.IS_PVP_BATTLE is true.
        if ( type_ == E_SKILL_EXTRA_PARAM_TYPE.BATTLE_KIND )
        {
            E_BATTLE_KIND battleKind_ = ( E_BATTLE_KIND )_rEffect.GetExtraValue( 0 );
            if ( battleKind_ == E_BATTLE_KIND.PVP && !MgrGVBattle2.IS_PVP_BATTLE )
            {
                return false;
            }
        }

        // 現在スキルレベルを考慮した発動確率（％）
        int _skillProb = _rEffect.GetEffectProb( m_nSkillLV - 1 );


        // The int overload of Random.Range excludes the max, so the roll is 0 to 99.
        int _rand = Random.Range( 0, 100 );


        // ジャンル別のスキル上昇分を加味する
        _skillProb += nSkillUp;
        // Example: table 30 plus nSkillUp 10 gives 40. The clamp keeps negative bonuses from going
        // below 0 and large ones from going above 100.
        _skillProb = Mathf.Clamp( _skillProb, 0, 100 );



        // 味方フェーズなら発動確率2倍
        if ( bAllyPhase && MgrGVPlayer.EVENT_LIST.IsMatchEvent() && MgrGVPlayer.STATUS.IsVictoryChance() && ( MgrGVPlayer.STATUS.EVENT_MATCH_FERVER == E_EVENT_MATCH_FEVER.SKILL_CHANCE ) )
        {
            // Doubling needs the ally phase, a match event, a victory chance and the SKILL_CHANCE
            // fever all together. For example, 40 becomes 80, while 60 becomes 120 and is clamped
            // to 100.
            _skillProb *= 2;
            _skillProb = Mathf.Clamp( _skillProb, 0, 100 );
        }
        

        Debug.Log( "Judge Skill Emit:" + _skillProb + "/" + _rand );

        // Inclusive compare: with 40 percent, rolls 0 through 40 succeed.
        if ( _rand <= _skillProb )
        { return true; }

        return false;
    }

    /// <summary>
    /// リアルタイム戦闘
    /// </summary>
    public bool JudgeEmitRaidBtl( int nSkillUp = 0 )
    {
        S_FIX_SKILL _rSkill = MgrGVFix.FindDataSkill( m_nSkillID );
        if ( null == _rSkill )
        { return false; }

        S_FIX_SKILL_EFFECT _rEffect = MgrGVFix.FindDataSkillEffect( _rSkill.DETAIL_ID );
        if ( null == _rEffect )
        { return false; }

        // 対人戦フィルタリング
        E_SKILL_EXTRA_PARAM_TYPE type_ = ( E_SKILL_EXTRA_PARAM_TYPE )_rEffect.GetExtraType( 0 );
        if ( type_ == E_SKILL_EXTRA_PARAM_TYPE.BATTLE_KIND )
        {
            E_BATTLE_KIND battleKind_ = ( E_BATTLE_KIND )_rEffect.GetExtraValue( 0 );
            if ( battleKind_ == E_BATTLE_KIND.PVP && !MgrGVBattle2.IS_PVP_BATTLE )
            {
                return false;
            }
        }


        // 現在スキルレベルを考慮した発動確率（％）
        int _nSkillProb = _rEffect.GetEffectProb( m_nSkillLV - 1 );

        // リアルタイム戦闘特別調整
        _nSkillProb = Mathf.Min( 80, _nSkillProb * 150 / 100 );

        int _rand = Random.Range( 0, 100 );


        // ジャンル別のスキル上昇分を加味する
        _nSkillProb += nSkillUp;
        // Raid order is scale, cap, then bonus. Table 60 becomes 60*150/100=90, is capped to 80,
        // then nSkillUp 5 gives 85, so bonuses can lift it past 80 up to 100. Integer division
        // truncates; for example, 25 becomes 37. There is no fever doubling here.
        _nSkillProb = Mathf.Clamp( _nSkillProb, 0, 100 );


        Debug.Log( "JudgeEmitRaidBtl:" + _nSkillProb + "/" + _rand );

        if ( _rand <= _nSkillProb )
        { return true; }

        return false;
    }

    /// <summary>
    /// 現在レベルでのスキル確率（描画用）
    /// </summary>
    public int GetProbability()
    {
        // A zero ID or zero level returns 0 before any lookup, so index level-1 is never -1 here.
        if( 0 == m_nSkillID || 0 == m_nSkillLV)
        { return 0; }

        S_FIX_SKILL _rSkill = MgrGVFix.FindDataSkill( m_nSkillID );
        if( null == _rSkill )
        { return 0; }

        S_FIX_SKILL_EFFECT _rEffect = MgrGVFix.FindDataSkillEffect( _rSkill.DETAIL_ID );
        if( null == _rEffect )
        { return 0; }

        // This is the raw table percent, without nSkillUp, fever or raid scaling.
        return _rEffect.GetEffectProb( m_nSkillLV - 1 );
    }

    /// <summary>
    /// スキル確率昇順ソート
    /// </summary>
    public static int CompareProbAsc( S_INFO_SKILL rSkillA, S_INFO_SKILL rSkillB )
    {
        // Sorts by display percent ascending, then level ascending, then skill ID ascending to
        // break ties.
        int nProbA = rSkillA.GetProbability();
        int nProbB = rSkillB.GetProbability();
        if ( nProbA != nProbB )
        { return nProbA - nProbB; }

        if( rSkillA.SKILL_LV != rSkillB.SKILL_LV)
        { return rSkillA.SKILL_LV - rSkillB.SKILL_LV; }

        return rSkillA.SKILL_ID - rSkillB.SKILL_ID;
    }
}
