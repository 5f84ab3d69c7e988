/*
 * Shows officer collections as a list beside an info panel for the selected collection. The init
 * parameter selects the source of IDs. HENNSEI uses the fleet's edit collection IDs and adds a
 * close button; any other value uses every album collection. Selecting a list row rebuilds the
 * info panel for that ID. On creation, the first row is shown.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVWndOfficerCollectionList : WndBase {

	public enum E_COM
	{
		/// <summary>
		/// Starting at 22 makes CLOSE 23.
		/// </summary>
		INVALID = 22,
		CLOSE,
	}
	public enum E_TYPE
	{
		ZUKANN,
		HENNSEI,
	}

	//リクエスト
	public enum E_REQ
	{
		REQ_REPORT,	//確報要求
	}

	//ウィンドウ
	private int ID_CHILD_OFFICER_COLLECTION_LIST = MgrWnd.GetNewWindowID();
	private int ID_CHILD_OFFICER_COLLECTION_INFO = MgrWnd.GetNewWindowID();

	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	//一時配列
	private List<int> m_arIDList = new List<int>();

	//定数
	private const int X_INFO = 260;
	private const int Y_INFO = 18;

	private const int X_LIST = 38;
	private const int Y_LIST = 18;

	/// <summary>
	/// This is the minimum number of rows; shorter lists are padded up to it.
	/// </summary>
	private const int NUM_COLLECTION = 6;

	//処理

	//コンストラクタ
	public GVWndOfficerCollectionList()
	{
		//特記事項なし
	}
	
	//Use this for initialization
	public void Start()
	{
		base.Start();
	}
	
	//Update is called once per frame
	public void Update()
	{
		//親のアップデート
		base.Update();
	}


	//作成（継承して共通で作る事もできます）
	public override void OnCreate()
	{
		//リストの初期化
		E_TYPE type = (E_TYPE)(int)INIT_INFO.PARAM;

		// The IDs are copied once here; Rebuild reuses m_arIDList without reloading it.
		if(type == E_TYPE.HENNSEI){
			foreach(int nID in MgrGVPlayer.FLEET.FLEET_COLLECTION.EDIT_COLLECTION_IDS){
				m_arIDList.Add(nID);
			}
		} else {
			foreach(int nID in MgrGVPlayer.ALBUM_LIST.GetAllOfficerCollection()){
				m_arIDList.Add(nID);
			}
		}

		MakeContents();
		RegCommand(ID_CHILD_OFFICER_COLLECTION_LIST, new CmdTable(FUNC_CHILD_OFFICER_COLLECTION_LIST));

		//親のクリエイトを読んで終了
		base.OnCreate();
	}


	//リビルド
	public override void Rebuild()
	{
		MakeContents();
		base.Rebuild();
	}
	
	//計算幅・高さ
	public static int CalcWidth()
	{
		return 862;
	}
	public static int CalcHeight()
	{
		return 460;
	}

	//パーツ作成
	public void MakeContents()
	{
		//リビルト対応
		MgrWnd.FindDestroy(ID_CHILD_OFFICER_COLLECTION_LIST);
		MgrWnd.FindDestroy(ID_CHILD_OFFICER_COLLECTION_INFO);
		MgrWnd.FindDestroy(ID_BTN_CLOSE);
		
		//リストウィンドウ
		InfoWnd cInitL = new InfoWnd(ID_CHILD_OFFICER_COLLECTION_LIST, X_LIST, Y_LIST, GVChildListOfficerCollection.CalcWidth(), GVChildListOfficerCollection.CalcHeight(NUM_COLLECTION), this);

		List<GVSPItemOfficerCollection> ar = new List<GVSPItemOfficerCollection>();
		// IDs with no fixed collection data are dropped from the list.
		for(int i=0; i<m_arIDList.Count; ++i){
			S_FIX_OFFICER_COLLECTION cFix = MgrGVFix.FindDataOfficerCollection(m_arIDList[i]); if(cFix == null){ continue; }
			GVSPItemOfficerCollection cParam = new GVSPItemOfficerCollection(m_arIDList[i]);
			ar.Add(cParam);
		}

		//足りない分は空欄にする
		for(int i=ar.Count; i<NUM_COLLECTION; ++i){
			GVSPItemOfficerCollection cParam = new GVSPItemOfficerCollection(0);
			cParam.SetEnable(false);
			ar.Add(cParam);
		}

		cInitL.PARAM = new GVSPListOfficerCollection(NUM_COLLECTION, ar.Count, ar);
		MgrWnd.CreateWindow<GVChildListOfficerCollection>(cInitL);

		E_TYPE type= (E_TYPE)(int)INIT_INFO.PARAM;
		if(type == E_TYPE.HENNSEI){
			int nBtnW = 57;
			int nBtnH = 60;
			// Integer halves put the button at (-28, -30), centred on the window's origin.
			int nBtnX = 0 - nBtnW/2;
			int nBtnY = 0 - nBtnH/2;

			IWBtnBtnR cBtnH = new IWBtnBtnR(ID_BTN_CLOSE, 21, nBtnX, nBtnY, nBtnW, nBtnH, this);
			MgrWnd.CreateBtn(cBtnH);
			RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));

		}

		//初期表示
		CreateOfficerCollectionInfo(0);
	}

	protected bool FUNC_BTN_CLOSE(int _type, System.Object _param)
	{
		switch(_type){
		case (int)E_COMMAND_TYPE.COMMAND: PostCommand(ID, (int)E_COM.CLOSE, _param);	return true;
		}
		return false;
	}

	//情報ウィンドウ作成
	protected void CreateOfficerCollectionInfo(int nCollectionID)
	{
		MgrWnd.FindDestroy(ID_CHILD_OFFICER_COLLECTION_INFO);

		GVChildListOfficerCollection pChild = MgrWnd.Find(ID_CHILD_OFFICER_COLLECTION_LIST) as GVChildListOfficerCollection;
		if(pChild == null){
			return;
		}

		int nID = nCollectionID;
		// ID 0 picks the first list item; after padding, that item may be a disabled placeholder
		// with ID 0.
		if(nCollectionID == 0){
			GVSelItemOfficerCollection pSelItem = pChild.GetItem(0) as GVSelItemOfficerCollection;
			nID = pSelItem.GetCollectionID();
		}

		//選択されているアイテムの設定
		pChild.Check(nID);

		//リストの初期化
		List<GVSPItemOfficerCollectionInfo> ar = new List<GVSPItemOfficerCollectionInfo>();

		GVSPItemOfficerCollectionInfo param = new GVSPItemOfficerCollectionInfo(nID);
		ar.Add(param);

		int nWidth = GVChildInfoOfficerCollection.CalcWidth();
		int nCardNum = getCardNum(nID);
		int nHeight = GVChildInfoOfficerCollection.CalcShowHeight();

		MgrWnd.CreateWindow<GVChildInfoOfficerCollection>(new InfoWnd(ID_CHILD_OFFICER_COLLECTION_INFO, X_INFO, Y_INFO, nWidth, nHeight, this){PARAM = new GVSPListOfficerCollectionInfo(1, ar.Count, ar, nCardNum)});
	}

	/// <summary>
	/// Counts group slots whose first card resolves to an officer, so empty slots (ID 0) and
	/// groups, cards or officers missing from data are not counted. For example, GIDs {5, 0, 7}
	/// with group 7 missing give 1. An unknown collection gives 0.
	/// </summary>
	private int getCardNum(int nCollectionID) {
		int nCardAllNum = 0;
		S_FIX_OFFICER_COLLECTION cFix = MgrGVFix.FindDataOfficerCollection(nCollectionID);
		if(cFix == null){
			return nCardAllNum;
		}
		//カードグループ確認
		for(int i = 0;i<S_FIX_OFFICER_COLLECTION.GID_MAX;i++){
			//空欄
			if(cFix.GID[i] == 0){
				continue;
			}
			S_FIX_CARD_GROUP cFixGrp = MgrGVFix.FindDataCardGroup(cFix.GID[i]);
			if(cFixGrp == null){
				continue;
			}
			//カード確認
			int nCardId = cFixGrp.GetCardID(0);
			S_FIX_CARD cFixCard = MgrGVFix.FindDataCard(nCardId);
			if(cFixCard == null){
				continue;
			}
			S_FIX_OFFICER cFixOfficer = MgrGVFix.FindDataOfficer(cFixCard.OFFICER_ID);
			if(cFixOfficer == null){
				continue;
			}
			nCardAllNum++;
		}
		return nCardAllNum;
	}

	//例）コマンドの受け先の定義（共通処理を使いたいときはオーバーライドでなくこっち）
	protected bool FUNC_CHILD_OFFICER_COLLECTION_LIST(int _type, System.Object _param)
	{
		// The parameter is parsed before the command type is checked, so every command from the
		// list must carry an integer-formatted parameter.
		int nCollectionID = int.Parse(_param.ToString());
		switch(_type){
		case (int)E_COMMAND_TYPE.LIST_SELECT: CreateOfficerCollectionInfo(nCollectionID); break;
		}
		// False is returned even after a selection was handled.
		return false;
	}
}
