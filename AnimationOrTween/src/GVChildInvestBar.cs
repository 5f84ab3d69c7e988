/*
 * Animates an investment bar with a level label. OnCreate seeds the current investment and city
 * level from the trade market data, and sizes the bar at level × 1000. After SetTarget is called,
 * Update adds 10 to the investment each frame until the targets are reached. At each full bar it
 * raises the level, pulses the label, and resets the bar.
 */
using UnityEngine;

public class GVChildInvestBar : WndBase
{
	int				m_nTargetInvest;
	int				m_nTargetLv;
	int				m_nCurrentInvest;
	int				m_nCurrentLv;

	WndLbl			m_objLv;
	WndBar			m_objInvest;

	public void	Start()
	{
		base.Start();
	}

	public void Update()
	{
		// Targets start at 0, so nothing moves until SetTarget supplies values above the current
		// ones.
		if (m_nCurrentInvest < m_nTargetInvest || m_nCurrentLv < m_nTargetLv)
		{
			m_nCurrentInvest += 10;
			m_objInvest.SetValue(m_nCurrentInvest);

			// Example: at level 3 the bar's max is 3000. Reaching 3000 raises the level to 4,
			// resets the investment to 0, and sets the new max to 4000.
			if (m_nCurrentInvest >= m_nCurrentLv * 1000)
			{
				m_nCurrentLv++;
				m_objLv.SetText(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, m_nCurrentLv.ToString()));
				m_objLv.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2(2.0f, 2.0f), 0.5f);
				m_nCurrentInvest = 0;

				m_objInvest.SetMaxValue(m_nCurrentLv * 1000);
				m_objInvest.SetValue(m_nCurrentInvest);
			}
		}

		base.Update();
	}

	public override void OnCreate()
	{
		S_RECV_TRADE_MARKET_DATA sData = MgrGVRecv.GetTradeMarket();

		m_nCurrentInvest = sData.POINT_BASE_INVESTMENT;
		m_nCurrentLv = sData.POINT_BASE_CITY_LV;

		m_objLv = MgrWnd.CreateLbl(new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, m_nCurrentLv.ToString()),
			                                      DefsCol.UI, 0, 0, 30, this));
		m_objInvest = MgrWnd.CreateBar(new InfoWndBar(MgrWnd.GetNewWindowID(),
		                                              0, 30, 200, 20, 0,
		                                              m_nCurrentInvest, m_nCurrentLv * 1000, this));

		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 200;
	}
	
	public static int CalcHeight()
	{
		return 50;
	}

	/// <summary>
	/// 進捗バーの目標値の設定
	/// </summary>
	/// <param name="nInvest">目標値</param>
	/// <param name="nLv">目標値レベル</param>
	public void SetTarget(int nInvest, int nLv)
	{
		m_nTargetInvest = nInvest;
		m_nTargetLv = nLv;
	}
}
