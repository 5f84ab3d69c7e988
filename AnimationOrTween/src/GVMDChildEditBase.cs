/*
 * Reads and writes the text of edit boxes and labels that belong to other windows, looked up by
 * window ID through MgrWnd, for child windows derived from this class. Each getter finds the
 * window, calls OnSubmit on it and then reads its TEXT. A missing window, or one of the wrong
 * type, gives an empty string or 0 from the getters and makes the setters do nothing. Start,
 * Update and OnCreate only forward to ChildBase.
 */
using UnityEngine;

/// <summary>
/// 子供表示用クラス 無限スパワイ時のデバッグ情報表示など
/// </summary>
public class GVMDChildEditBase : ChildBase {
//	定数/enum定義	-----------------------------------------------------------
//	キャッシュ		-----------------------------------------------------------
//	staticメンバ	-----------------------------------------------------------
//	MonoBehaviourメソッド	-------------------------------------------------
	public GVMDChildEditBase() {}				// コンストラクタ

	//----------------------------------------------
	// 開始.
	//----------------------------------------------
	void Start() {
		base.Start();
	}

	//----------------------------------------------
	// 毎フレーム呼ばれるメソッド.
	//----------------------------------------------
	void Update() {
		base.Update();
	}

//	staticメソッド	-------------------------------------------------------
//	overrideメソッド	---------------------------------------------------
	
	//----------------------------------------------
	// 生成時に呼ばれるメソッド.
	//----------------------------------------------
	public override void OnCreate() {
		base.OnCreate();
	}
	
	//----------------------------------------------
	//----------------------------------------------
	public static int CalcWidth(){
		// Fixed size of 920 by 400 that callers can use when they create this window.
		return 	920;
	}
	
	//----------------------------------------------
	//----------------------------------------------
	public static int CalcHeight(){
		return	400;
	}
	
//	publicメソッド	-------------------------------------------------------
//	protectedメソッド	-------------------------------------------------------
	//----------------------------------------------
	//----------------------------------------------
	protected string GetEditValueString( int _wndID ){
		ChildEdit	pChild	= MgrWnd.Find( _wndID ) as ChildEdit;
		if( pChild == null ){
			return	string.Empty;
		}

		// OnSubmit is called before TEXT is read, so the value read is the one after the edit
		// box's own submit handling.
		pChild.OnSubmit();

		return	pChild.TEXT;
	
	}

	//----------------------------------------------
	//----------------------------------------------
	protected int GetEditValueInt( int _wndID ){
		ChildEdit	pChild	= MgrWnd.Find( _wndID ) as ChildEdit;
		if( pChild == null ){
			return	0;
		}

		pChild.OnSubmit();
		
		// int.Parse throws a FormatException on empty or non-numeric text and an OverflowException
		// past the int range; only a missing window falls back to 0.
		return	int.Parse( pChild.TEXT );
	}

	//----------------------------------------------
	//----------------------------------------------
	protected ushort GetEditValueUshort( int _wndID ){
		// In the default unchecked context the cast keeps only the low 16 bits, so 70000 becomes
		// 4464 and -1 becomes 65535.
		return	( ushort )GetEditValueInt( _wndID );
	}

	//----------------------------------------------
	//----------------------------------------------
	protected byte GetEditValueByte( int _wndID ){
		// Keeps only the low 8 bits, so 300 becomes 44.
		return	( byte )GetEditValueInt( _wndID );
	}
	
	//----------------------------------------------
	//----------------------------------------------
	protected void SetTextToEdit( int _wndID, string _str ){
		ChildEdit	pChild	= MgrWnd.Find( _wndID ) as ChildEdit;
		if( pChild == null ){
			return;
		}
		// An ID that is missing or does not belong to a ChildEdit is ignored without any error.
		pChild.SetText( _str );
	}

	//----------------------------------------------
	//----------------------------------------------
	protected void SetTextToLabel( int _wndID, string _str ){
		// Uses the same lookup as the edit box setter, but the cast is to WndLbl, so an edit box
		// ID here is ignored.
		WndLbl	pWndLbl	= MgrWnd.Find( _wndID ) as WndLbl;
		if( pWndLbl == null ){
			return;
		}
		pWndLbl.SetText( _str );
	}


//	privateメソッド	-------------------------------------------------------
}
