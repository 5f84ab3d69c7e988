/*
 * Builds one 501 by 140 backlog entry: the speaker name in blue at the top left, with the message
 * below it in a text area window. MakeContents reads GVSPItemBackLog without a null check, so the
 * item must be created with that parameter.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class GVSelItemBackLog : SelItemBase
{
  //============================================================================
  public GVSelItemBackLog(){}
  //============================================================================
  //============================================================================
  // ガラクタが使う関数.
  //============================================================================
  //==========================================================================.
  public new void Start(){}
  //==========================================================================.
  public new void Update(){ base.Update(); }
  //==========================================================================.
  public static int CalcWidth(){ return ( 501 ); }// V1.6 最大文字数から幅を決める.
  //==========================================================================.
  public static int CalcHeight(){ return ( 140 ); }
  //==========================================================================.
  /** このウィンドウのコンテンツ部分を作る.
   */
  //==========================================================================.
  protected override void MakeContents()
  {
    //==========================================.
    GVSPItemBackLog rParam = GetParam<GVSPItemBackLog>();
    // The entry's ID is stored on the window before its children are built.
    SetParam( rParam.ID );
    
    // 名前
    int nLblFS  = MgrSystem.FS_W20;
    string strName  = rParam.NAME;
    // The name label sits at 8,8 in the UI blue colour.
    InfoWndLbl winfo = new InfoWndLbl( strName, DefsCol.UI_BLUE,
      8, 8, nLblFS, this);
    MgrWnd.CreateLbl( winfo );

    // テキストエリア.
    string strText  = rParam.MES;
    // The message uses a smaller font than the name.
    nLblFS = MgrSystem.FS_W18;
    InfoWndLbl iw = new InfoWndLbl( strText, DefsCol.SYS,
                                        25, 43, nLblFS, this );
    // The label info carries a GVWPTextArea parameter and goes to GVWndTextArea.CreateFunc instead
    // of MgrWnd.CreateLbl, so the message is built as a text area rather than a plain label.
    GVWPTextArea rTextAreaParam  = new GVWPTextArea(22,-20);
    iw.PARAM  = rTextAreaParam;

    GVWndTextArea.CreateFunc( iw );
  }
}
