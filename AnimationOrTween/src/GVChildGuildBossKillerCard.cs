/*
 * Shows the killer cards for the current guild boss event day as a grid of officer icons with a
 * close button. OnCreate looks up the card list by the player's event ID and boss day, and turns
 * each positive card ID into an item. It drops repeats of the same character and hands the items
 * to a GVChildGridOfficer child sized for two visible rows and columns.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ギルドボスキラーカード一覧
/// </summary>
public class GVChildGuildBossKillerCard : ChildBase
{


	//----------------------------
	private const int MAX_S_ROW = 2;	//表示するキラーカードキャラの最大行数 spr
	private const int MAX_S_COL = 2;	//表示するキラーカードキャラの最大列数 spr
	private const int MAX_P_ROW = 4; 	//表示するキラーカードキャラの最大行数 param
	private const int MAX_P_COL = 2; 	//表示するキラーカードキャラの最大列数
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();
	private int ID_WND_DETAIL = MgrWnd.GetNewWindowID();
	//----------------------------

	public GVChildGuildBossKillerCard() { }
	//----------------------------
	public void Start() { base.Start(); }
	//----------------------------
	public void Update() { base.Update();}
	//----------------------------
	public override void OnCreate()
	{
		int eventID = (int)(INIT_INFO.PARAM);

		S_FIX_GUILD_BOSS_KILLER_CARD guildBossKilerCard= MgrGVFix.GetArrayGuildBossKillerCard()
			.FindByEventIDAndDay(MgrGVPlayer.GUILD_BOSS.EVENT_ID, MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY);
		int killerCardIconId = 2056;

		//重複チェック用
		HashSet<int> killerCharaSet = new HashSet<int>();
		List<GVSPItemOfficer> itemOfficers = new List<GVSPItemOfficer>();
		// IDs of 0 or less are skipped. HashSet.Add returns false for a character already seen, so
		// only the first card for each character is kept, in list order.
		foreach(int killerCardID2 in guildBossKilerCard.KILLER_CARDS)
		{
			Debug.Log(killerCardID2);
			if(killerCardID2 <= 0)
			{
				continue;
			}
			GVSPItemOfficer itemObj = new GVSPItemOfficer(killerCardIconId);
			itemObj.SetRewardData(killerCardID2, 1);
			//キャラクタID重複は処理しない
			if(killerCharaSet.Add(itemObj.CHARA_ID) == true)
			{
				itemOfficers.Add(itemObj);
			}
		}

		//グリッドを作る準備
		int col = Mathf.CeilToInt((float)itemOfficers.Count / MAX_S_COL);
		int cellWidth = GVChildGridOfficer.CalcWidth(MAX_S_ROW, MAX_S_COL, col, killerCardIconId);
		int cellHeight = GVChildGridOfficer.CalcHeight(MAX_S_ROW,MAX_S_COL,MAX_S_ROW,killerCardIconId);
		GVSPGridOfficer grid_param = new GVSPGridOfficer(MAX_S_ROW, MAX_S_COL, MAX_S_ROW,col,killerCardIconId,itemOfficers);

		//フレームを作ってグリッドの枠にする
		InfoWnd infoChildGrid = new InfoWndC(ID_CHILD_GRID, 0, 0,
		                                     cellWidth,cellHeight , this);
		infoChildGrid.PARAM = grid_param;
		MgrWnd.CreateWindow<GVChildGridOfficer>(infoChildGrid);

		//閉じるボタン
		int okXpos = GVWndComBtn.ComX(CalcWidth(), 7, 0);
		int okNYpos = GVWndComBtn.ComY(CalcHeight());

		GVWndComBtn.CreateFunc(
			new InfoWnd(ID_BTN_CLOSE, okXpos, okNYpos, 0, 0, this) { 
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DB_CLOSE)) });
		RegCommand(ID_BTN_CLOSE,FUNC_CLOSE);


		base.OnCreate();
	}
	//----------------------------
	public static int CalcWidth(){ return 920; }
	//----------------------------
	public static int CalcHeight(){ return 480; }

	//----------------------------
	//もどる
	protected bool FUNC_CLOSE(int _type,object _param)
	{
		switch (_type)
		{
			// Type 0 is the close press: it destroys this child and calls MgrWnd.LockDel. Other
			// types return false.
			case 0:
				Destroy();
				MgrWnd.LockDel();
				return true;
		}
		return false;
	}
}
