
/// <summary>
/// Draws one entry of a box-lottery list: the reward icon, the reward name and either the drop
/// probability (LOT mode) or the hit count (RESULT mode). MakeContents only stores param.ID as this
/// row's parameter. All visible parts are built in MakeLayerChild. Each part looks up the fixed
/// drop record by ITEM_ID and returns without drawing if it is missing. Officer rewards show a card
/// face, other rewards show an icon, and items also get a quantity overlay.
/// </summary>
public class GVSelItemBoxLot  : SelItemBase
{
	//@param	BoxDropItemMainTableId

	//@description	選択アイテムのUIです。
	//				報酬のアイコンと名前を表示します。

	private const int ICON_SIZE			= 64;
	private const int ICON_SIZE_S		= 48;
	private const int OFFICER_ICON_SIZE	= 70;

	private const int NAME_POS_X	= 88;			//	報酬の名前表示開始位置X
	private const int NAME_POS_Y	= 10;			//	報酬の名前表示開始位置Y
	private const int ICON_POS_X	= 10;			//	報酬のアイコン表示開始位置X
	private const int ICON_POS_Y	= 10;			//	報酬のアイコン表示開始位置Y	
	private const int NUM_POS_BTM_X	= 8;	//	報酬の個数表示開始位置の項目右下から
	private const int NUM_POS_BTM_Y	= 8;
	private const int LEFT_NUM_POS_BTM_X	= 8;	//	残り個数表示開始位置右下から
	private const int LEFT_NUM_POS_BTM_Y	= 8;
	private const int HIT_NUM_X		= 95;	//	当選位置X（左下から）
	private const int HIT_NUM_Y		= 65;	//	当選位置Y
	private const int CROWN_X		= 382;	//	王冠アイコンの表示位置X
	private const int CROWN_Y		= 32;	//	王冠アイコンの表示位置Y

	public GVSelItemBoxLot () {
	}

	public  void Start () {
		base.Start();
	}

	// Update is called once per frame
	public  void Update ()
	{
		base.Update();
	}

	public static int CalcWidth() {
		return 425;
	}
		
	public static int CalcHeight() {
		return 90;
	}

	protected override void MakeContents()
	{
		GVSPItemBoxLot param = GetParam<GVSPItemBoxLot> ();

		//variableIdに登録することにより後のレイヤーボタン作成時にIDを取り出して利用しやすくしています
		SetParam (param.ID);
	}

	protected override void MakeLayerChild(){

		GVSPItemBoxLot param = GetParam<GVSPItemBoxLot> ();

		switch( param.MODE ){
		// An unlisted mode logs an error and builds no parts.
		case GVSPItemBoxLot.E_MODE.LOT: 	MakePartsLot(); 	break;
		case GVSPItemBoxLot.E_MODE.RESULT: 	MakePartsResult(); 	break;
		default:
			UnityEngine.Debug.LogError(" Add case : " + param.MODE);
			break;
		}
	}

	protected void MakePartsLot(){
		MakeIcon ();
		MakeName();
		MakeProbability();
	}
	
	protected void MakePartsResult(){
		MakeIcon ();
		MakeName();
		MakeHitCount();
	}

	protected void MakeIcon(){
		GVSPItemBoxLot param = GetParam<GVSPItemBoxLot> ();

		//boxLot
		S_FIX_EVENT_BOX_DROP_ITEM mainDrop = MgrGVFix.FindDataEventBoxDropItem( param.ITEM_ID );

		if( mainDrop == null ){	return; }

		// For officer rewards DETAIL is a card ID. The face is drawn at (10,10), sized
		// OFFICER_ICON_SIZE, with no quantity overlay.
		if( mainDrop.CATEGORY_ID == (int)E_REWARD_TYPE.OFFICER ){
			S_FIX_CARD fixCard = MgrGVFix.FindDataCard ( mainDrop.DETAIL );

			if(fixCard == null){ return; }

			GVWndFFace face = MgrWnd.CreateWindow<GVWndFFace>( 
			                                         new InfoWnd(  10, 10, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this ){ 
																	PARAM = new GVWPFFace( fixCard.IMAGE_ID , fixCard.RANK ) 
																}			
			                                         );
		}else {
			int detail = mainDrop.DETAIL;//itemId or petId
			// category stays 0 for rewards that are neither items nor officers, so they always
			// take the generic GetRewardIcon branch.
			int category = 0;
			int imageID = 0;
			int power = 0;

			if (mainDrop.CATEGORY_ID == (int)E_REWARD_TYPE.ITEM) {
				S_FIX_ITEM itemData = MgrGVFix.FindDataItem(detail);

				if (itemData == null) {	return; }

				category = itemData.CATEGORY;
				power = itemData.POWER;
				imageID = itemData.IMAGE_ID;
			}

			InfoWnd wnd = null;
			// Items whose own category is SKILL_CARD (6) are drawn as a larger face using IMAGE_ID and POWER.
			if( category == (int)E_ITEM_KIND.SKILL_CARD ) {
				wnd = new InfoWnd(0,  0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this );
				wnd.PARAM = new GVWPFFace( imageID, power );
			}else {
				wnd = DefsReward.GetRewardIcon( mainDrop.CATEGORY_ID , detail, this );
				wnd.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
			}
			
			wnd.X = ICON_POS_X;
			wnd.Y = ICON_POS_Y;
			
			// Overrides the size the icon came with: 70x70 for a skill-card face, 64x64 for
			// everything else.
			var size = (int)(category == (int)E_ITEM_KIND.SKILL_CARD ? OFFICER_ICON_SIZE : ICON_SIZE);
			wnd.WIDTH = size;
			wnd.HEIGHT = size;

			WndBase iconWnd = null;
			if ( category == (int)E_ITEM_KIND.SKILL_CARD ) {
				iconWnd = GVWndFFace.CreateFunc (wnd);
			} else {
				iconWnd = GVWndFStill.CreateFunc (wnd);
			}

			// The quantity overlay is added only for item rewards. It is offset (8,8) from the
			// icon's bottom-right corner, or (1,1) on the larger skill-card face.
			if (mainDrop.CATEGORY_ID == (int)E_REWARD_TYPE.ITEM) {

				int numX = NUM_POS_BTM_X;
				int numY = NUM_POS_BTM_Y;

				if (category == (int)E_ITEM_KIND.SKILL_CARD) {
					numX = 1;
					numY = 1;
				}

				MgrWnd.CreateWindow<GVChildNumberDisplay>(
					new InfoWndRB(
						MgrWnd.GetNewWindowID(),
						numX, numY,
						GVChildNumberDisplay.CalcWidth(mainDrop.ITEM_NUM),
						GVChildNumberDisplay.CalcHeight(mainDrop.ITEM_NUM),
						iconWnd
						)
					{
						CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE,
						PARAM		= mainDrop.ITEM_NUM
					}
				);
			}
		}
	}

	protected void MakeName()
	{
		GVSPItemBoxLot param = GetParam<GVSPItemBoxLot>();

		S_FIX_EVENT_BOX_DROP_ITEM drop = MgrGVFix.FindDataEventBoxDropItem(param.ITEM_ID);

		if(drop == null){ return; }

		// An empty name logs an error and draws no label. A missing drop record returns silently
		// above.
		if( drop.ITEM_NAME.Length == 0 ){UnityEngine.Debug.LogError("Not ITEM_NAME set."); return;}

		MgrWnd.CreateLbl( new InfoWndLbl(  drop.ITEM_NAME , DefsCol.UI , NAME_POS_X , NAME_POS_Y , MgrSystem.FS_W16 , this ) );
	}

	protected void MakeCount()
	{
		GVSPItemBoxLot param = GetParam<GVSPItemBoxLot>();

		// Shows the COUNT / MAX_CNT remaining message from the bottom-right corner, in blue when
		// COUNT is below MAX_CNT.
		UnityEngine.Color color = DefsCol.UI;

		//X/X
		if( param.COUNT < param.MAX_CNT ){ color = DefsCol.UI_BLUE; }

		string	mes = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ASLOT_REMIND_ITEM , param.COUNT , param.MAX_CNT );
		InfoWndLblRB infoLbl = new InfoWndLblRB( mes , color , LEFT_NUM_POS_BTM_X , LEFT_NUM_POS_BTM_Y , MgrSystem.FS_W16 , this );
					
		MgrWnd.CreateLbl( infoLbl );
	}

	protected void MakeProbability(){
		GVSPItemBoxLot param = GetParam<GVSPItemBoxLot> ();

		float probability = 0.0f;

		// Looks up the probability by the row's ID rather than ITEM_ID. A missing record leaves it
		// at 0, which displays 0.00.
		var allData = MgrGVFix.GetArrayEventBoxDetailData();
		var data = allData.FindByID((int)param.ID);

		if (data != null) {
			probability = data.PROBABILITY;
		}

		// The stored value is divided by 100: 1250 becomes 12.50, shown to two decimals and
		// followed by the percent message.
		probability /= 100f; //percent conversion

		string	text = probability.ToString("0.00")+MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PERCENT);

		UnityEngine.Color color = DefsCol.UI;

		//残り場数わかんないモードの可能性があるので、CountがMaxCountを下回っている場合、青にしちゃう
		if( param.COUNT < param.MAX_CNT ){ color = DefsCol.UI_BLUE; }

		InfoWndLblRB infoLbl = new InfoWndLblRB( text , color , LEFT_NUM_POS_BTM_X , LEFT_NUM_POS_BTM_Y , MgrSystem.FS_W16 , this );

		MgrWnd.CreateLbl( infoLbl );
	}

	protected void MakeHitCount(){

		GVSPItemBoxLot param = GetParam<GVSPItemBoxLot>();
		//当選回数
		if( 1 < param.HIT_CNT ){
			string mes = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_MULTI ) + param.HIT_CNT.ToString();
			InfoWndLbl infoLbl = new InfoWndLbl( mes , DefsCol.UI , HIT_NUM_X , HIT_NUM_Y ,  MgrSystem.FS_W16 , this );

			MgrWnd.CreateLbl( infoLbl );
		}
	}
}
