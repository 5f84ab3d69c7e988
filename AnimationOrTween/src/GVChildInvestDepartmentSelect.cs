/*
 * Shows a department button holding a blue department label above an investment card.
 */
using UnityEngine;

/// <summary>
/// カード選択後の部署選択
/// </summary>
public class GVChildInvestDepartmentSelect : WndBtn
{
	/// <summary>
	/// Array order matches department index 0, 1, 2, which OnCreate selects by the tens digit.
	/// </summary>
	string[] m_arDeptName =  new string[]{
		MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SALES_SECTOR)
	   ,MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DISTRIBUTION_SECTOR)
	   ,MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DEVELOPMENT_SECTOR)};

	public void	Start()
	{
		base.Start();
	}

	public void	Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		// PARAM packs two digits: tens is the department and ones is the card value. For example,
		// 23 gives department 2 and card parameter 3. Department values above 2 fall back to 0.
		int nParam = (int)INIT_INFO.PARAM;
		int nDeptType = nParam / 10;
		
		if (nDeptType > 2)
			nDeptType = 0;
		
		// ボタンにタイプを設定
		SetParam(nDeptType);
		
		MgrWnd.CreateLbl(new InfoWndLbl(m_arDeptName[nDeptType], Color.blue, 30, 10, 40, this));
		
		MgrWnd.CreateWindow<GVChildInvestGameCard>(new InfoWnd(MgrWnd.GetNewWindowID(), 25, 40,
		                                                       GVChildInvestGameCard.CalcWidth(),
		                                                       GVChildInvestGameCard.CalcHeight(),
		                                                       this)
		                                          {
		                                            PARAM = nParam % 10
		                                          });
		
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 150;
	}
	
	public static int CalcHeight()
	{
		return 200;
	}
}
