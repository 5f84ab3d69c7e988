/*
 * A round button that adds a child label from its title and color before the WndCircleBtn creation
 * runs.
 */
using UnityEngine;

public class WndLblCircleBtn : WndCircleBtn
{
	public void Start()
	{}
	
	// Update is called once per frame
	public void Update()
	{
		base.Update();
	}


	public override void OnCreate()
	{
		MgrWnd.CreateLbl(new InfoWndLblC(
			m_infoInit.TITLE,
			m_infoInit.COLOR,
			0, 0,
			MgrSystem.FS_W16,
			this
		));
		
		base.OnCreate();
	}
	
	
	public static WndBase CreateFunc(InfoWnd _info)
	{
		return MgrWnd.CreateLblCircleBtn(_info);
	}
}
