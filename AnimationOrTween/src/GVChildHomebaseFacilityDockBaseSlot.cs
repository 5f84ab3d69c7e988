/*
 * Draws one ship-part slot for the dock's base part: an icon or blank placeholder, a lock mark, an
 * optional blinking cursor frame, a transparent button over the slot, and a ship-part info child.
 * OnCreate takes the GVSPItemShipPart array from INIT_INFO.PARAM, reserves the slot's window IDs,
 * registers the button handler and builds through MakeParts. ResetData swaps in a new array, and
 * Rebuild runs MakeParts again. Each build destroys windows by their reserved IDs before
 * recreating them, so repeated builds replace rather than stack, and a button press reaches the
 * parent as command 0 carrying the slot's part.
 */
using UnityEngine;

public class GVChildHomebaseFacilityDockBaseSlot : WndBase
{
    //スロット位置
    public enum E_SLOTS : int
    {
        INVALID,	// 不正な値
        CANNON,		// 砲台
        ARMOR,		// 装甲
        FIGURE,		// 模様
        SYMBOL,		// エンブレム
        OTHERS_1,	// その他１
        OTHERS_2,	// その他２
        OTHERS_3,	// その他３
        OTHERS_4,	// その他４
    }

	//サイズ定義
    private const int nSlotWidth = 0;

    private const int FONT_SIZE = 30;
    private const int ICON_X = 10;
    private const int ICON_Y = 10;
    private const int ICON_WIDTH = 95;
    private const int ICON_HEIGHT = 95;
    private const int BLANK_WIDTH = 60;
    private const int BLANK_HEIGHT = 60;

    GVSPItemShipPart[] m_arShipPartList = null;			//ベースを着せ替えるためのパーツリスト

    /// <summary>
    /// These tables hold one entry each, the loops only visit index 0, and MakeSlot indexes the
    /// tables by the part's SLOT value, so that value has to be 0 for this class.
    /// </summary>
    int[] ID_LAYER_BUTTON = new int[1];
    int[] ID_STILL = new int[1];
    int[] ID_WND_BLINK = new int[1];
    /// <summary>
    /// A single info-window ID, destroyed and recreated on every build.
    /// </summary>
    int ID_WND_PARTS_INFO= MgrWnd.GetNewWindowID();


    /////////////////////////////////////////////////////////////////////
	//public

	//---------------
	//コンストラクタ
	public GVChildHomebaseFacilityDockBaseSlot()
	{
	}

	//---------------
	//開始処理
	public void Start()
	{
		//基底クラスを呼ぶ
		base.Start();
	}

	public void Update()
	{
		//基底クラスを呼ぶ
		base.Update();

		//点滅ウィンドウがあれば点滅処理
		for (int nIndex = 0; nIndex < 1; nIndex++) {
			// Expects the array to be set with at least one entry before the first frame. When a
			// flagged part's blink has stopped it is started again, so the cursor keeps pulsing as
			// long as the part stays flagged; the frame window comes from MakeSlot, which creates
			// it for each BLINK part.
			if (m_arShipPartList[nIndex] != null && m_arShipPartList[nIndex].BLINK) {
				WndBase rBlinkWnd = MgrWnd.Find(ID_WND_BLINK[nIndex]);
				if (!rBlinkWnd.IsBlink()) {	//すでに再生中でなければ
					//ウィンドウ全体を点滅させる
					rBlinkWnd.BlinkWindow(E_BLINK_TYPE.SIN, 0.5f, 0.5f, new Color(1.0f, 0.5882353f, 0));
				}
			}
		}
	}

	//---------------
	//ウィンドウ作成
	public override void OnCreate() 
	{
		// Base creation runs before the parameter is read; the as-cast leaves the list null when
		// PARAM is not a GVSPItemShipPart array.
		base.OnCreate();

		//初期情報を取得
		m_arShipPartList = INIT_INFO.PARAM as GVSPItemShipPart[];
    
		//これらはMakeButtonの前に生成する(functionの登録があるため)
		for (int nIndex = 0; nIndex < 1; nIndex++) {
			ID_LAYER_BUTTON[nIndex] = MgrWnd.GetNewWindowID();
			ID_STILL[nIndex] = MgrWnd.GetNewWindowID();
			ID_WND_BLINK[nIndex] = MgrWnd.GetNewWindowID();
			RegCommand(ID_LAYER_BUTTON[nIndex], FUNC_LAYER_BUTTON);

		}

		//描画用パーツの作成
		MakeParts();
	}

	public static int CalcWidth()
	{
        return 716;
	}

	public static int CalcHeight()
	{
        return 100;
    }

	public override void Rebuild()
	{
		MakeParts();
		
		base.Rebuild();
	}

	//戦艦模型が選択されたとき、詳細表示して再構築を行う
	public void ResetData(GVSPItemShipPart[] arList)
	{
		// Only stores the array and raises m_bInvalidate; no window changes here, and the slot is
		// redrawn when Rebuild calls MakeParts.
		m_arShipPartList = arList;

		m_bInvalidate = true;
	}

	//									public 関数終了
	/////////////////////////////////////////////////////////////////////
	
	/////////////////////////////////////////////////////////////////////
	//protected
	//---------------
	//各部作成//
	protected void MakeParts()
	{
		for (int nIndex = 0; nIndex < 1; nIndex++) {
			MakeSlot(nIndex);
		}
	}

	//スロットを作成する
	protected void MakeSlot(int nIndex)
	{
		// A null entry leaves the slot empty and skips the button and info window as well.
		GVSPItemShipPart rData = m_arShipPartList[nIndex];
		//パーツ指定がなければ作らない
		if (rData == null) {
			return;
		}

		//すでにウィンドウがあれば削除してから作りかえ
		MgrWnd.FindDestroy(ID_STILL[rData.SLOT]);
		MgrWnd.FindDestroy(ID_WND_BLINK[rData.SLOT]);

		// Both coordinates step by 95 per index; at index 0 the icon sits at (10, 10).
		int nX = ICON_X + nIndex * ICON_WIDTH;
		int nY = ICON_Y + nIndex * ICON_HEIGHT;

		WndBase rIconWnd = null;
		S_FIX_SHIP_PARTS rFix = MgrGVFix.FindDataShipParts(rData.FIX_ID);
		if (rFix != null) {
			rIconWnd = GVWndFStill.CreateFunc(new IWShipPartSprFlex(ID_STILL[rData.SLOT], (int)rFix.IMAGE_ID, nX, nY, this) { PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, (int)rData.UPGRADE_COUNT) });
		}
		//対象がない場合は空欄アイコンを入れておく
		else {
			// When the part's fixed data is missing, a 60 by 60 blank inset by 4 pixels takes the
			// icon's place under the same ID, so the next build still removes it.
			InfoWnd rInfo = new InfoWnd(ID_STILL[rData.SLOT], MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, nX + 4, nY + 4, BLANK_WIDTH, BLANK_HEIGHT, this);
			rIconWnd = MgrWnd.CreateWindow<WndBase>(rInfo);
		}

		//アイコンウィンドウがあるとき
		if (rIconWnd != null) {
			//マスターを使用中の場合
			S_INFO_SHIP_PART rInfo = MgrGVPlayer.SHIP_PARTS_LIST.Find(rData.UID);
			// The lock mark hangs on the icon window as a SLAVE child and gets a fresh ID on each
			// build.
			if (rInfo != null && rInfo.IsLock()) {
				//ロックスプライトを置く
				MgrWnd.CreateSpr(new IWIconSpr_SP(MgrWnd.GetNewWindowID(), 326, 3, 44, 15, 15, rIconWnd) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
			}
		}

		if (rData.BLINK) {
			//選択カーソルウィンドウを見えないよう作る
			string strGearFrame = MgrWnd.PATH_FRAME_CURSOR;
			// The cursor frame is 84 by 84, placed 8 pixels up and left of the icon, so at index 0
			// it spans (2, 2) to (86, 86); the button uses the same rectangle.
			InfoWnd rBlinkWnd = new InfoWnd(ID_WND_BLINK[rData.SLOT], MgrWnd.Inst.ATLAS, strGearFrame, nX - 8, nY - 8, 84, 84, this);
			rBlinkWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase rWnd = MgrWnd.CreateWindow<WndBase>(rBlinkWnd);

			//ウィンドウ自体を点滅させる
			rWnd.BlinkWindow(E_BLINK_TYPE.SIN, 0.5f, 0.5f, new Color(1.0f, 0.5882353f, 0));
		}

		//スロットウィンドウをボタンにする
		MakeLayerButton(nX, nY, rData.SLOT);

		MgrWnd.FindDestroy(ID_WND_PARTS_INFO);

		// The info child sits at x 0 and y index times 95, 48 pixels smaller each way than
		// GVChildShipPartInfo's own size, and gets a new GVSPItemShipPart that carries only the
		// UID and the material-part type.
		InfoWnd rPartsInfo = new InfoWnd(ID_WND_PARTS_INFO, 0, nIndex*ICON_WIDTH, GVChildShipPartInfo.CalcWidth()-48, GVChildShipPartInfo.CalcHeight() -48, this);
		GVSPItemShipPart rPart = new GVSPItemShipPart();
		rPart.UID = rData.UID;
		rPart.TYPE = GVSPItemShipPart.CONTENT_TYPE.SHIP_MATERIAL_PART;
		rPartsInfo.PARAM = rPart;
		MgrWnd.CreateWindow<GVChildShipPartInfo>(rPartsInfo);
	}

    protected void MakeLayerButton(int X, int Y, int SlotID)
    {
        //すでに親ウィンドウがあれば削除してから作り替え
        MgrWnd.FindDestroy(ID_LAYER_BUTTON[SlotID]);

        //パレット対応atlas
        string strGearFrame = MgrWnd.Inst.PATH_FRAME_NULL;

        InfoWnd button = new InfoWnd(ID_LAYER_BUTTON[SlotID], MgrWnd.Inst.ATLAS, strGearFrame, X - 8, Y - 8, 84, 84, this);
        button.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

        //「枠」の作成
        button.ATTR |= 16/*InfoWnd.E_ATTR.IS_NO_OFFSET*/;
        // The button carries the list entry at SlotID as its parameter, which FUNC_LAYER_BUTTON
        // forwards on a press.
        WndBtn LayerButton = MgrWnd.CreateBtn(button);
        LayerButton.EnableOffset(false);
        LayerButton.SetParam(m_arShipPartList[SlotID]);
    }


    protected bool FUNC_LAYER_BUTTON(int _type, object _param)
    {
        // The as-cast yields null for any other parameter type, and that null is forwarded as is.
        // Command 0 goes up under this window's ID; other types return false.
        GVSPItemShipPart rParam = _param as GVSPItemShipPart;
        const int COMMAND_ID_1 = 0;

        switch (_type) {
            case COMMAND_ID_1:
                PostCommand(ID, COMMAND_ID_1, rParam);
                return true;
            default:
                break;
        }

        return false;
    }
}
