/*
 * A button that first adds a child label at offset 0, 0 with its own title and color, then runs
 * the WndBtn creation.
 */
using UnityEngine;

public class WndLblBtn : WndBtn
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
		MakeContents();

		base.OnCreate();
	}
	
	
	public static WndBase CreateFunc(InfoWnd _info)
	{
		return MgrWnd.CreateLblBtn(_info);
	}
	
	
	protected virtual void MakeContents()
	{
		MgrWnd.CreateLbl(new InfoWndLblC(
			m_infoInit.TITLE,
			m_infoInit.COLOR,
			0, 0,
			MgrSystem.FS_W16,
			this
		));
	}
}
