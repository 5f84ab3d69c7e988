//=============================================================================
//	ギャラクシーギア用 士官リスト子ウィンドウ.
//=============================================================================
using UnityEngine;
using System.Collections.Generic;

public class GVChildListCharaBring : ChildBase {
	// サブウィンドウ.
	public enum E_COM : int {
		/// <summary>
		/// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
		/// </summary>
		INVALID = 22,
		/// <summary>
		/// Implicit numbering gives DECIDE_TARGET 23, DECIDE_MATERIAL 24, CANCEL_TARGET 25 and
		/// CANCEL_MATERIAL 26.
		/// </summary>
		DECIDE_TARGET,
		DECIDE_MATERIAL,
		CANCEL_TARGET,
		CANCEL_MATERIAL,
	};

	public enum E_MODE : int {
		SELECT_TARGET			=	0,	// ターゲット選択中.
		SELECT_MATERIAL			,		// 素材選択中.
	};

	// ID.
	int ID_GRID_OFFICER = MgrWnd.GetNewWindowID();

	/**
	 * 開始.
	 */
	public void Start() {
		base.Start();
	}

	/**
	 * 更新.
	 */
	public void Update() {
		base.Update();
	}

	public override void OnCreate()
	{
		GVSPGridOfficer rInParam = GetParam<GVSPGridOfficer>();
		
		// The grid is sized from the same parameter it is created with; width and height take the
		// show, max and flag values in different orders, matching the static CalcWidth and
		// CalcHeight overloads below.
		MgrWnd.CreateWindow<GVChildGridOfficer>(
			new InfoWnd(ID_GRID_OFFICER, 0, 0
			        , GVChildGridOfficer.CalcWidth(rInParam.COL_SHOW,rInParam.ROW_SHOW,rInParam.ROW_MAX,rInParam.FLAG)
			        , GVChildGridOfficer.CalcHeight(rInParam.ROW_SHOW,rInParam.COL_SHOW,rInParam.COL_MAX,rInParam.FLAG)
			        , this)
			{ 
				PARAM = rInParam,
			});

		// Grid events come back through FUNC_BTN_GRID.
		RegCommand(ID_GRID_OFFICER, new CmdTable(FUNC_BTN_GRID));

		base.OnCreate();
	}

	/**
	 * リストを置き替え.
	 */
	public void Replace( GVSPGridOfficer rInParam )
	{
		GVChildGridOfficer ctrl = MgrWnd.Find( ID_GRID_OFFICER ) as GVChildGridOfficer;
		if( ctrl != null ) {
			// The stored parameter is updated only when the grid exists; otherwise GetSelectedList
			// keeps reading the old one.
			ctrl.Replace( rInParam );
			m_infoInit.PARAM = rInParam;
		}
	}

	/**
	 * 選択されたリストを取得.
	 */
	public List<S_INFO_UID> GetSelectedList()
	{
		// Collects the UID of every item whose CHECK is set in the current parameter, giving an
		// empty list if none is checked.
		List<S_INFO_UID> rList = new List<S_INFO_UID>();

		GVSPGridOfficer rParam = GetParam<GVSPGridOfficer>();
		foreach(GVSPItemOfficer data in rParam.PARAM){
			if( data.CHECK ){
				rList.Add(new S_INFO_UID(data.UID));
			}
		}

		return rList;
	}

	/**
	 * 横幅算出.
	 */
	static public int CalcWidth()
	{
		// The parameterless sizes come from GVWndCharaBring, not from the grid's parameter.
		return GVWndCharaBring.CalcWidth();
	}

	/**
	 * 縦幅算出.
	 */
	static public int CalcHeight()
	{
		return GVWndCharaBring.CalcHeight();
	}

	static public int CalcWidth(GVSPGridOfficer param)
	{
		return GVChildGridOfficer.CalcWidth(param.COL_SHOW,param.ROW_SHOW,param.ROW_MAX,param.FLAG);
	}

	static public int CalcHeight(GVSPGridOfficer param)
	{
		return GVChildGridOfficer.CalcHeight(param.ROW_SHOW,param.COL_SHOW,param.COL_MAX,param.FLAG);
	}

	public float GetVScrollValue(){
		GVChildGridOfficer grid = MgrWnd.Find( ID_GRID_OFFICER ) as GVChildGridOfficer;
		// The grid must exist, since the result of the as cast is used without a null check.
		return grid.GetVScrollValue();
	}

	public void SetVScrollValue(float fPos){
		GVChildGridOfficer grid = MgrWnd.Find( ID_GRID_OFFICER ) as GVChildGridOfficer;
		grid.SetVScrollPos(fPos);
	}

	/**
	 * : ターゲット指定モードかどうか.
	 */
	protected bool IsTarget()
	{
		return (GetMode() == E_MODE.SELECT_TARGET);
	}

	/**
	 * : checkbox配置しているかどうか.
	 */
	protected bool IsCheckBox()
	{
		GVSPGridOfficer rParam = GetParam<GVSPGridOfficer>();
		// Multi select is on when the FLAG_SELECT_MODE_MULTI bit is set; a missing parameter
		// counts as off.
		if(rParam != null && (rParam.FLAG & GVChildGridOfficer.FLAG_SELECT_MODE_MULTI) > 0){
			return true;
		}
		return false;
	}

	protected E_MODE GetMode()
	{
		GVSPGridOfficer rParam = GetParam<GVSPGridOfficer>();
		if( rParam != null ) {
			// The target bit is tested first, so it wins if both mode bits are set; with neither
			// bit set, or no parameter, the mode defaults to SELECT_TARGET.
			if( (rParam.FLAG & GVChildGridOfficer.FLAG_SELECT_MODE_TARGET) > 0 )	return E_MODE.SELECT_TARGET;	// ターゲット指定
			if( (rParam.FLAG & GVChildGridOfficer.FLAG_SELECT_MODE_MATERIAL) > 0 )	return E_MODE.SELECT_MATERIAL;	// 素材選択
		}
		return E_MODE.SELECT_TARGET;
	}

	/**
	 * コマンド: グリッド選択.
	 * @param	_type	行動種類
	 * @param	_param	PARAM
	 */
	protected bool FUNC_BTN_GRID(int _type, object _param) {
		// Acts on the grid's selection; in multi select the event is still consumed but nothing is
		// posted.
		if (_type == (int)E_COMMAND_TYPE.GRID_SELECT) {
				if(!IsCheckBox()){
				// In single select, the code posted tells the listener whether the chosen grid
				// item was picked as target or as material, and the grid's param is passed on.
				int cmdid = IsTarget() ? (int)E_COM.DECIDE_TARGET : (int)E_COM.DECIDE_MATERIAL;
				PostCommand(ID, cmdid, _param);
			}
			return (true);
		}
		return false;
	}
}
