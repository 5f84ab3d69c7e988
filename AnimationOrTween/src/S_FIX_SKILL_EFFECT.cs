/*
 * Parses one skill effect row into ten probability and parameter pairs, an effect kind, a
 * condition ID, three extra type and value pairs, and two localised comment strings. It exposes
 * the arrays through range-checked getters, and a static helper ranks the forecast-related effect
 * kinds.
 */
using UnityEngine;
using System;

public class S_FIX_SKILL_EFFECT : S_FIX_BASE
{
	public const int NUM_EXTRA_VALUE = 3;
	
	protected byte m_nEffectKind = 0;
	protected byte m_nConditonID = 0;
	protected short m_nEffectTime = 0;
	protected byte[] m_arEffectProb = new byte[10];
	protected short[] m_arEffectParam = new short[10];
	protected byte[] m_arExtraType = new byte[NUM_EXTRA_VALUE];
	protected int[] m_arExtraValue = new int[NUM_EXTRA_VALUE];
	protected string m_strEffectComments = string.Empty;
	protected string m_strConditionComments = string.Empty;
		

	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SKILL_EFFECT(string _line, string _line_local)
	{
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);

			int nIndex = 0;
			m_nID = ParseINT(work, nIndex++);
			// Probabilities sit in columns 1 to 10 and parameters twelve columns further on, in 13
			// to 22, because the effect kind and condition ID take columns 11 and 12. For example,
			// i = 0 reads columns 1 and 13, and i = 9 reads columns 10 and 22.
			for(int i = 0; i < 10; i++)
			{
				m_arEffectProb[i]  = ParseBYTE (work, nIndex);
				m_arEffectParam[i] = ParseSHORT(work, nIndex + 10 + 2); // +2はスキル毎のバラメータ２と３
				nIndex++;
			}
			
			m_nEffectKind  = ParseBYTE(work, nIndex++);
			m_nConditonID  = ParseBYTE(work, nIndex++);
			// After the condition ID, nIndex is 13, and skipping the ten parameter columns moves
			// it to 23.
			nIndex += 10; // ジャンプ10

			// Extra pairs are interleaved as type then value in columns 23/24, 25/26 and 27/28, so
			// a full line has 29 columns.
			for(int i = 0; i < NUM_EXTRA_VALUE; i++)
			{
				m_arExtraType[i]  = ParseBYTE(work, nIndex);
				m_arExtraValue[i]  = ParseINT(work,  nIndex + 1);
				nIndex += 2;
			}
		}

		if(_line_local != null && _line_local != string.Empty)
		{
			String[] work = _line_local.Split(","[0]);
			CheckLocalizeIndex(m_nID, int.Parse(work[0]));
			
			m_strEffectComments = work[1];
			m_strConditionComments = work[2];
		}
	}

	//----------------------------------------------------
	// ゲッタ
	//----------------------------------------------------
	public byte EFFECT_KIND{get { return m_nEffectKind; }}
	public byte CONDITION_ID{get { return m_nConditonID; }}
	public string EFFECT_COMMENTS{get { return m_strEffectComments; }}
	public string CONDITON_COMMENTS{get { return m_strConditionComments; }}

	//種別取得
	public E_SKILL_EFF_CONTENTS GetKind()
	{
		return (E_SKILL_EFF_CONTENTS)m_nEffectKind;
	}

	public byte GetEffectProb(int _nIndex)
	{
		// Each getter accepts only 0 <= index < array length (10 for probabilities and parameters,
		// 3 for extras); any other index logs an error and returns 0 instead of throwing.
		if(m_arEffectProb.Length <= _nIndex || 0 > _nIndex)
		{
			Debug.LogError("Out of Range: " + _nIndex);
			return 0;
		}
		
		return m_arEffectProb[_nIndex];
	}

	public short GetEffectParam(int _nIndex)
	{
		if(m_arEffectParam.Length <= _nIndex || 0 > _nIndex)
		{
			Debug.LogError("Out of Range: " + _nIndex);
			return 0;
		}
		
		return m_arEffectParam[_nIndex];
	}

	public byte GetExtraType(int _nIndex)
	{
		if(m_arExtraType.Length <= _nIndex || 0 > _nIndex)
		{
			Debug.LogError("Out of Range: " + _nIndex);
			return 0;
		}
		
		return m_arExtraType[_nIndex];
	}

	public int GetExtraValue(int _nIndex)
	{
		if(m_arExtraValue.Length <= _nIndex || 0 > _nIndex)
		{
			Debug.LogError("Out of Range: " + _nIndex);
			return 0;
		}
		
		return m_arExtraValue[_nIndex];
	}

	public static int GetPriorityForecastSkill(E_SKILL_EFF_CONTENTS eEffect)
	{
		// Four forecast-related effect kinds map to their priority, and any other kind gets NONE,
		// which is 0.
		switch(eEffect)
		{
		case E_SKILL_EFF_CONTENTS.GET_TACTICS:
			return (int)(E_FORECAST_SKILL_PRIORITY.GET);
		case E_SKILL_EFF_CONTENTS.PROTECT_TACTICS:
			return (int)(E_FORECAST_SKILL_PRIORITY.PROTECT);
		case E_SKILL_EFF_CONTENTS.FORECAST_TACTICS_UP:
			return (int)(E_FORECAST_SKILL_PRIORITY.UP);
		case E_SKILL_EFF_CONTENTS.FORECAST_TACTICS_DOWN:
			return (int)(E_FORECAST_SKILL_PRIORITY.DOWN);
		}
		
		return (int)(E_FORECAST_SKILL_PRIORITY.NONE);
	}
	  
	// 戦術予測スキルの優先度（値が大きいほど優先）
	public enum E_FORECAST_SKILL_PRIORITY
	{
		/// <summary>
		/// Values count up from 0 in declaration order, so DOWN (4) ranks highest and NONE (0)
		/// lowest.
		/// </summary>
		NONE,
		GET,
		PROTECT,
		UP,
		DOWN,
	}
}
