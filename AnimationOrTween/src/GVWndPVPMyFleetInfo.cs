/*
 * Builds a panel showing the player's own fleet: kingdom flag, fleet name, total battle power, PVP
 * ranking and rank title, then an attribute icon and a ship child window for each filled fleet
 * slot. Every value is read from MgrGVPlayer once in OnCreate, and nothing here redraws it later.
 * The close button is bound to FUNC_BTN_CLOSE through RegCommand, which closes the panel through
 * MgrWnd.CloseModal. The window size is fixed by CalcWidth and CalcHeight.
 */
using UnityEngine;
using System.Text;

/// <summary>ウインドウ：対戦情報</summary>
public class GVWndPVPMyFleetInfo : WndBase
{
  //-------------------------------------------------
  // メンバ変数
  //-------------------------------------------------
  private int            ID_BTN_CLOSE      = MgrWnd.GetNewWindowID();

  //-------------------------------------------------
  //！開始
  //-------------------------------------------------
  private void Start()
  {

  }

  //-------------------------------------------------
  //！ループ
  //-------------------------------------------------
  private void Update()
  {
    base.Update();
  }

  //-------------------------------------------------
  //！作成通知。
  //-------------------------------------------------
  public override void OnCreate()
  {
    //国旗
    int nationID = MgrGVPlayer.KINGDOM.ID;
    // The flag sprite is found by passing the player's kingdom ID to S_FIX_NATION.
    int sprID    = S_FIX_NATION.GetIconID(nationID);
    IWIconSpr iwSpr          = new IWIconSpr(sprID, 39, 25, 40, 40, this);
    MgrWnd.CreateSpr(iwSpr);

    //「艦隊名＋艦隊」
    string shipname                   =  MgrGVPlayer.STATUS.NAME+MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET);
    InfoWndLbl iwLbl1                 = new InfoWndLbl( shipname, DefsCol.UI , 84 , 32, MgrSystem.FS_W20 , this);
    MgrWnd.CreateLbl(iwLbl1);
    
    //「戦力」
    InfoWndLbl iwLbl2                 = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET_WAR_POTENTIAL) , DefsCol.UI , 39 , 71, MgrSystem.FS_W16 , this);
    WndLbl.CreateFunc(iwLbl2);
    
    //「＊＊＊」
    InfoWndLblR iwLbl3                 = new InfoWndLblR( MgrGVPlayer.FLEET.GetTotalBattlePower(false).ToString(), DefsCol.UI , 402 , 71, MgrSystem.FS_W16 , this);
    WndLbl.CreateFunc(iwLbl3);
    
    // 各情報
    int sx    = 211;
    // sy is used as the x position of the ranking value label, not as a y value; all four labels
    // in this row share the y value ty.
    int sy    = 203; 
    int t2x   = 412;
    int t3x   = 467;
    int ty    = 71;
    
    /// 「対戦第**順位」
    StringBuilder ranksb = new StringBuilder();
    ranksb.Append(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE));
    ranksb.Append(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER));
      
    InfoWndLbl iwLbl4 = new InfoWndLbl( ranksb.ToString(), DefsCol.UI , sx, ty, MgrSystem.FS_W16 , this);
    WndLbl.CreateFunc(iwLbl4);
    // The ranking number is the default text and is swapped for the aggregating message only when
    // the ranking is 0.
    string str = MgrGVPlayer.PVP.SELF_RANKING.ToString();

    // 順位が0の場合は集計中
    if(MgrGVPlayer.PVP.SELF_RANKING == 0)
    {
      // 集計中
      str = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RANKING_AGGREGATE);
    }
    
    InfoWndLblR iwLbl5 = new InfoWndLblR(  str , DefsCol.UI , sy , ty, MgrSystem.FS_W16 , this);
    WndLbl.CreateFunc(iwLbl5);
    
    //「航海者ランク」
    InfoWndLbl iwLbl6                 = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE), DefsCol.UI , t2x , ty, MgrSystem.FS_W16 , this);
    MgrWnd.CreateLbl(iwLbl6);
    
    //「＊＊＊」
    string rankstr                      = MgrGVPlayer.PVP.GetRankTitle( MgrGVPlayer.PVP.PLAYER_RANK );
    InfoWndLbl iwLbl7                 = new InfoWndLbl( rankstr , DefsCol.UI , t3x , ty, MgrSystem.FS_W16 , this);
    MgrWnd.CreateLbl(iwLbl7);
    
    
    // 自艦隊の船の情報
    for( int i = 0;i < 5;i++)
    {
      // データ
      S_INFO_SHIP       _ship   = null;
      
      // Fleet orders are 1-based, so loop index 0 maps to order 1.
      int preordi = i + 1;
      
      // Order 5 is always skipped, so at most four ships are shown, in orders 1 through 4.
      if(preordi == 5)
      {
        continue;
      }else
      {
        // A slot is resolved in two steps: the fleet gives the ship UID for the order, and the
        // ship list gives the ship for that UID.
        S_INFO_UID _uid   = MgrGVPlayer.FLEET.GetShipUIDbyOrder(preordi);
        _ship             = MgrGVPlayer.SHIP_LIST.GetShipByUID(_uid);
      }
      
      // An empty slot, or a UID with no ship in the list, leaves a gap; positions stay tied to the
      // slot index rather than packing together.
      if(_ship == null)
      {
        continue;
      }
      
      // 船の数字の位置
      int comcsx           = 80 + ((i)*100);
      // Each slot is a 100-pixel column, with the icon 30 pixels right of the ship window; for
      // example, i = 2 puts the icon at x 280 and the window at x 250.
      int c1csx            = 50 + ((i)*100);
      
      //属性アイコン配置
      IWIconSpr iwSprTyp          = new IWIconSpr( _ship.GetAttrIcon()  , comcsx , 108, 40 , 32 , this);
      MgrWnd.CreateSpr(iwSprTyp);
      
      int sw    = GVChildVoyageResultShip.CalcWidth();
      int sh    = GVChildVoyageResultShip.CalcHeight();
      // The ship itself is passed as PARAM, and the window sits at y 145, below the icon row at y
      // 108.
      MgrWnd.CreateWindow<GVChildVoyageResultShip>(
          new InfoWnd(c1csx , 145 , sw , sh , this){PARAM = _ship}
      );
    }
    
    // ボタン
    IWBtnBtnR iwBtn               = new IWBtnBtnR( ID_BTN_CLOSE , 21 ,  -33 ,  -33 , 57 , 57 , this );
    MgrWnd.CreateBtn(iwBtn);
    
    // コマンド
    RegCommand( ID_BTN_CLOSE , new CmdTable(FUNC_BTN_CLOSE) );
    
    //-------------------------------------------------
    //ベース処理
    base.OnCreate();
  }
  //-------------------------------------------------
  //! 動的にウインドウサイズを計算。
  //-------------------------------------------------
  public static int CalcWidth()
  {
    return 591;
  }

  //-------------------------------------------------
  //! 動的にウインドウサイズを計算。
  //-------------------------------------------------
  public static int CalcHeight()
  {
    return 310;
  }
  
  // 閉じる場合
  protected bool FUNC_BTN_CLOSE(int _type, object _param)
  {
    if(_type == (int)E_COMMAND_TYPE.COMMAND)
    {
      MgrWnd.CloseModal(true );
      return true;
    }
    // This also returns true for other button events, so every event on the close button counts as
    // handled.
    return true;
  }

}
