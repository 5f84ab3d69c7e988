/*
 * Draws one fixed-size 352×64 campaign row from a GVSPItemCampaign parameter. MakeContents
 * registers the parameter's ID, adds a title label and an end-time label only when the campaign
 * IsActive, then always calls ChangeBack, so an inactive campaign shows just the background.
 */
using UnityEngine;

//=======================================================================
// <summary>AF[VbvA(C)</summary>
//=======================================================================
public class GVSelItemCampaign : SelItemBase {
	//========================================================
	// RXgN^
	public GVSelItemCampaign() {
	}

	// ====================================================================
	/// <summary>
	/// XV
	/// </summary>
	public void Start() {
	}

	// ====================================================================
	/// <summary>
	/// XV
	/// </summary>
	public void Update() {
		// Update only forwards to the base class.
		base.Update();
	}

	// ====================================================================
	/// <summary>
	/// L[
	/// @Proc, MakeContentsªÄÑoæéºÅg¢Ü·II
	/// </summary>
	public static int CalcWidth() {
		return 352;
	}

	// ====================================================================
	/// <summary>
	/// L[
	/// @Proc, MakeContentsªÄÑoæéºÅg¢Ü·II
	/// </summary>
	public static int CalcHeight() {
		return 64;
	}

	// ====================================================================
	/// <summary>
	/// eNXg
	/// </summary>
	protected override void MakeContents() {
		GVSPItemCampaign param = GetParam<GVSPItemCampaign>();
		
		SetParam(param.ID);
		
		// An inactive campaign gets no labels, but still receives ChangeBack below.
		if (param.IsActive()) {
			MakeLabel();
		}
		
		ChangeBack();
	}

	// ====================================================================
	/// <summary>
	/// Êpx[XÌIÏê
	/// </summary>
	protected void MakeLabel() {
		GVSPItemCampaign param = GetParam<GVSPItemCampaign>();

		string strGuildTitle = param.INFO.TITLE;
		
		InfoWndLbl infoGuildTitle = new InfoWndLbl(strGuildTitle, DefsCol.UI, 16, 10, MgrSystem.FS_W16, this);

		MgrWnd.CreateLbl(infoGuildTitle);

		// END is formatted as a four-digit year with 24-hour time and seconds, then inserted into
		// the Others_MSG_OTHERS_TO message.
		string name = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TO, param.INFO.END.ToString("yyyy/MM/dd HH:mm:ss"));

		InfoWndLbl infoGuildName = new InfoWndLbl(name, DefsCol.UI, 16, 40, MgrSystem.FS_W16, this);
		
		MgrWnd.CreateLbl(infoGuildName);
	}
}
