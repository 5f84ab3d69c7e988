/*
 * Defines the ship start-up parameters and a per-sail component that swings one sail about the
 * vertical axis toward a target direction. ShipBase creates one SailBase per sail, calls Create
 * and then InitSymbol, and later writes TARGET and DELAY on each call to its SetSail methods.
 * Update turns the sail toward TARGET in fixed steps, and LateUpdate keeps it within a band around
 * the hull heading. For the vertical sail, going past 90 degrees off the hull starts a turning
 * state that spins the sail, mirrors it and moves it to the other side.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

//船初期化パラメータ
public class S_INIT_SHIP
{
	public int 	MANAGE_ID;				//管理ID
	public int 	MODEL_ID;				//船モデルID
	/// <summary>
	/// Passed to InitSymbol on each sail, which maps it to a flag texture by range.
	/// </summary>
	public int 	SYMBOL_ID;				//旗ID	(＝船員コマンド最上位クラスID)
	public int 	SYMBOL_COLOR_INDEX;		//船の色設定インデックス	紋章色変更	green_color　　 red_color		blue_color		black_color
	/// <summary>
	/// Zero leaves the prefab colors; ShipBase.Create looks any other value up in the ship color
	/// table. SAIL_COLOR_INDEX below works the same way.
	/// </summary>
	public int 	BODY_COLOR_INDEX;		//船の色設定インデックス	船体	current_color2 or rose_color orange_color	clamp_color		raid_color
	public int 	SAIL_COLOR_INDEX;		//船の色設定インデックス	帆	current_color1  or passion_color pink_color	default_color	current_color1
}

//Sailクラス基底
public class SailBase : MonoBehaviour
{
	public enum E_SAIL_TYPE {
		NONE =0,				//不明
		HORIZONTAL,				//横
		VERTICAL,				//縦
	};
	
	public enum E_SAIL_POSITION {
		NONE =0,				//不明
		TOP,					//上
		MIDDLE,					//中
		BOTTOM,					//下
	};
	
	public enum E_SAIL_STATUS {
		INVALID =0,				//無効
		NORMAL,					//通常　
		TURNING_LEFT,			//左旋回中
		TURNING_RIGHT,			//右旋回中
	};
	
	public enum E_SAIL_DIRECTION {
		LEFT =0,				//左
		RIGHT,					//右
	};
	
	/// <summary>
	/// Both sail types are clamped to 60 degrees either side of the hull heading in RestrictMove;
	/// Update's vertical flip test uses the same 60 as a literal.
	/// </summary>
	public const float HORIZONTAL_MAX_ROTATION_ANGLE = 60.0f;				//横帆角度閾値
	public const float VERTICAL_MAX_ROTATION_ANGLE = 60f;					//縦帆角度閾値
	public const float VERTICAL_TURNING_POINT_ANGLE = 90f;					//縦帆旋回角度閾値
	/// <summary>
	/// Number of SetSail calls a sail waits between target updates; ShipBase repeats these values
	/// as literals.
	/// </summary>
	public const int BOTTOM_SAIL_DELAY = 15;
	public const int MIDDLE_SAIL_DELAY = 10;
	
	protected ShipBase m_rShip;
	protected E_SAIL_TYPE m_eSailType = E_SAIL_TYPE.HORIZONTAL;				//帆タイプ
	protected E_SAIL_POSITION m_eSailPosition = E_SAIL_POSITION.TOP;		//帆位置
	protected E_SAIL_STATUS m_eSailStatus = E_SAIL_STATUS.NORMAL;			//状態
	protected E_SAIL_DIRECTION m_eSailDirection;							//方向
	/// <summary>
	/// A zero vector means there is no target, and Update then does nothing.
	/// </summary>
	protected Vector3 m_vTarget = Vector3.zero;								//目標
	protected float m_fRotationSpeed = 1.0f;								//帆の回転速度
	protected float m_fTurningSpeed = 1.0f;									//旋回する速度
	protected int m_nDelay;
	protected bool m_bRestriction = true;
	protected List<MeshRenderer> m_arSailRenderer;							//帆のレンダラー
	
	//プロパティ
	public E_SAIL_TYPE TYPE{
		get{return m_eSailType;}
	}
	public E_SAIL_POSITION POSITION{
		get{return m_eSailPosition;}
	}
	public E_SAIL_STATUS STATUS{
		get{return m_eSailStatus;}
	}
	public E_SAIL_DIRECTION DIRECTION{
		get{return m_eSailDirection;}
	}
	public ShipBase PARENT{
		get{return m_rShip;}
	}
	public Vector3 TARGET{
		get{return m_vTarget;}
		set{m_vTarget = value;}
	}
	public int DELAY {
		get{return m_nDelay;}
		set{m_nDelay = value;}
	}
	public bool RESTRICTION {
		get{return m_bRestriction;}
		set{m_bRestriction = value;}
	}
	
	public void Start(){
	}
	
	public void Update(){
		if(!m_rShip.isACTIVE){return;}
		if(m_vTarget.Equals(Vector3.zero)){return;}
		
		float	fCurSailAngle = this.transform.rotation.eulerAngles.y;			//現在の角度
		float	fDstSailAngle = Quaternion.LookRotation(TARGET).eulerAngles.y;	//目標角度
		float  fBaseAngle = PARENT.transform.localRotation.eulerAngles.y;							//船の角度
		Vector3 destRot = this.transform.localRotation.eulerAngles;
		
		// 差の絶対値が回転速度未満なら何もしない
		if(Mathf.Abs(fCurSailAngle-fDstSailAngle) < m_fRotationSpeed) {return;}
		
		// A vertical sail cannot swing through the hull, so when the target lies more than 60
		// degrees past the side it faces, the opposite direction is tried. For example, with hull
		// 0 and target 200, a LEFT sail is at relative -160; 200 - 180 = 20 lies inside 60, so the
		// sail aims at 20 instead.
		if(TYPE == E_SAIL_TYPE.VERTICAL){
			float relAngle = CalculateAngleDifference(fDstSailAngle, fBaseAngle);
			if((DIRECTION == E_SAIL_DIRECTION.LEFT) && (relAngle<-60.0f)){
				float dstAngle = fDstSailAngle-180.0f;
				relAngle = CalculateAngleDifference(dstAngle, fBaseAngle);
				if(relAngle<60.0f)
					fDstSailAngle -= 180.0f;
			}
			if((DIRECTION == E_SAIL_DIRECTION.RIGHT) && (relAngle>60.0f)){
				float dstAngle = fDstSailAngle-180.0f;
				relAngle = CalculateAngleDifference(dstAngle, fBaseAngle);
				if(relAngle>-60.0f)
					fDstSailAngle -= 180.0f;
			}
		}

		// 現角度から、回転方向を求める
		Vector3 v = this.transform.rotation.eulerAngles;
		Transform[] arChild = this.GetComponentsInChildren<Transform>();
		Transform mesh = null;
		
		switch(m_eSailStatus){
			
			case E_SAIL_STATUS.NORMAL:
			// Moves one fixed step per frame toward the target along the shorter way; for example
			// current 30 and target 10 give a difference of 20, so the yaw becomes 29.
			float fDifference = CalculateAngleDifference(fCurSailAngle, fDstSailAngle);
			if(fDifference > 0)
				fCurSailAngle -= m_fRotationSpeed;
			else
				fCurSailAngle += m_fRotationSpeed;
			
			v.y = fCurSailAngle;
			this.transform.rotation = Quaternion.Euler(v);
			
			break;
			
			case E_SAIL_STATUS.TURNING_LEFT:
			foreach(Transform t in arChild){
				if(t.name.Contains("sail_"))
					mesh = t;
			}
			
			// Ends the left turn once the local roll swings into this window. Until then the sail
			// mesh is hidden and spun about its forward axis by the turning speed each frame.
			if(destRot.z>1.0f && destRot.z<271.0f){
				Debug.Log("LEFT TURN END:"+destRot);
				mesh.GetComponent<Renderer>().enabled = true;
				
				Vector3 initRot = PARENT.transform.localRotation.eulerAngles;
				// Sets the yaw 89 degrees off the hull, mirrors the sail on X and shifts it 3
				// units along the hull's left axis, so the sail reappears on the other side facing
				// LEFT.
				initRot.y += 90.0f-1.0f;					//僅かに調整
				this.transform.rotation = Quaternion.Euler(initRot);
				
				// 反転させる
				Vector3 myScale = this.transform.localScale;
				myScale.x *= -1.0f;
				this.transform.localScale = myScale;
				
				m_eSailStatus = E_SAIL_STATUS.NORMAL;
				m_eSailDirection = E_SAIL_DIRECTION.LEFT;
				
				this.transform.Translate(Vector3.left*3.0f, PARENT.transform);					//各帆の幅調整
			}else{
				mesh.GetComponent<Renderer>().enabled = false;
				this.transform.RotateAround(this.transform.TransformPoint(Vector3.zero), this.transform.TransformDirection(Vector3.forward), -m_fTurningSpeed);
			}
			
			break;
			
			case E_SAIL_STATUS.TURNING_RIGHT:
			foreach(Transform t in arChild){
				if(t.name.Contains("sail_")){
					mesh = t;
				}
					
			}
			if(mesh == null) return;
			
			// Mirror of the left turn: it ends when the local roll is between 89 and 100, sets the
			// yaw 89 degrees the other way, undoes the mirror and shifts 3 units along the hull's
			// right axis.
			if(destRot.z>89.0f && destRot.z<100.0f){
				Debug.Log("RIGHT TURN END:"+destRot);
				mesh.GetComponent<Renderer>().enabled = true;
				
				Vector3 initRot = PARENT.transform.localRotation.eulerAngles;
				initRot.y -= 90.0f-1.0f;					//僅かに調整
				this.transform.rotation = Quaternion.Euler(initRot);
				
				// 反転を戻す
				Vector3 myScale = this.transform.localScale;
				myScale.x *= -1.0f;
				this.transform.localScale = myScale;
				
				m_eSailStatus = E_SAIL_STATUS.NORMAL;
				m_eSailDirection = E_SAIL_DIRECTION.RIGHT;
				
				this.transform.Translate(Vector3.right*3.0f, PARENT.transform);							//各帆の幅調整
			}else{
				mesh.GetComponent<Renderer>().enabled = false;
				this.transform.RotateAround(this.transform.TransformPoint(Vector3.zero), this.transform.TransformDirection(Vector3.forward), m_fTurningSpeed);
			}
			
			break;
		}
	}

	private void LateUpdate()
	{
		if(!m_rShip.isACTIVE){return;}
		if(m_eSailStatus != E_SAIL_STATUS.NORMAL){return;}
		
		if(m_bRestriction){
			RestrictMove();
		}
	}
	
	/// <summary>
	/// Only the name SAIL12 gives a vertical sail and only SAIL01 a top sail. Every other name
	/// becomes a horizontal bottom sail whose first target update waits BOTTOM_SAIL_DELAY calls.
	/// Renderers whose object name contains symbol are left out, so SetColor never tints the flag.
	/// </summary>
	public void Create(string name, GameObject rSail, ShipBase parent) {
		m_rShip = parent;
		if(name.Equals("SAIL12")){
			m_eSailType = E_SAIL_TYPE.VERTICAL;
		}else{
			m_eSailType = E_SAIL_TYPE.HORIZONTAL;
		}
		if(name.Equals("SAIL01")){
			m_eSailPosition = E_SAIL_POSITION.TOP;
		}else{
			m_eSailPosition = E_SAIL_POSITION.BOTTOM;
			m_nDelay = BOTTOM_SAIL_DELAY;
		}
		m_arSailRenderer = new List<MeshRenderer>();
		MeshRenderer[] childs = rSail.GetComponentsInChildren<MeshRenderer>();
		foreach(MeshRenderer child in childs){
			Regex reg = new Regex("symbol");
			if(!reg.IsMatch(child.gameObject.name)) {
				m_arSailRenderer.Add(child);
			}
		}
	}
	
	//-180度から180度の差を返す
	public float CalculateAngleDifference(float _fAngle1, float _fAngle2)
	{
		// Assumes inputs in 0–360, as eulerAngles returns, so a single wrap is enough: 10 - 350 =
		// -340 becomes 20, and 350 - 10 becomes -20.
		float fAngle = _fAngle1 - _fAngle2;
		
		if(fAngle<-180){
			fAngle += 360;
		}
		if(fAngle>180){
			fAngle -= 360;
		}
		return fAngle;
	}
	
	//旗パターン初期化
	public void InitSymbol(int nSymbolID, int nColorIndex)
	{
		//画像取得
		Texture2D tex = null;
		// Symbol IDs pick a texture number by range. IDs of 2000 and up map to ID - 1944, so 2003
		// gives TEX_SYMBOL059. IDs from 200 to 1999 map to ID - 200, so 205 gives TEX_SYMBOL005.
		// IDs 0 to 200 and negative IDs leave 0, meaning no texture.
		int nTexKind = 0;
		
		if(nSymbolID == 0){
			//指定なしマーク
		}else if(nSymbolID >= 2000) {				//私掠船用パターン
			nTexKind = (nSymbolID - 2000) + 56;
			
		}else if(nSymbolID >= 200) {				//海賊用パターン
			nTexKind = nSymbolID - 200;
		}
		
		if(nTexKind != 0) {
			string strTexPath = "TEX_SYMBOL" + string.Format("{0:D3}", nTexKind);
			tex = Resources.Load("DataShip/"+strTexPath, typeof(Texture2D)) as Texture2D;
			if(tex == null) {
				Debug.LogError("Symbol Tex " + nTexKind + " is not Found.");
			}
		}
		
		Regex reg = new Regex("symbol");
		Transform[] children = this.GetComponentsInChildren<Transform>();
		foreach(Transform child in children)
		{
		    Match match = reg.Match(child.name);
		    if(match.Success)
		    {
				MeshRenderer rd = child.GetComponent<MeshRenderer>();
				// With a texture, the tint comes from the parts color table when its entry allows
				// a change, and otherwise from DefsSymbolCol, where IDs above 49 such as 205 get
				// white. Without a texture, the flag is made transparent and its renderer is
				// disabled.
				if(tex != null){
					rd.material.mainTexture = tex;
					
					//色情報テーブルから該当情報の取得
					S_FIX_SHIP_PARTS_COLOR xData = MgrGVFix.FindDataShipPartsColor(nSymbolID);
					if(xData != null && xData.CHANGE_FLAG > 0)
					{
						rd.material.color = xData.GetIndexColor(nColorIndex);
					}else{
						rd.material.color = DefsSymbolCol.GetDefaultColor(nSymbolID);
					}
					rd.enabled = true;
					
				}else{
					rd.material.mainTexture = null;
					rd.material.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
					rd.enabled = false;
				}
		    }
		}
	}
	
	//指定した色で塗り直し
	public void SetColor(Color rColor)
	{
		foreach(MeshRenderer rRenderer in m_arSailRenderer) {
			rRenderer.material.SetColor("_Color", rColor);
		}
	}
	
	/// <summary>
	/// Works on the sail yaw relative to the hull; for example a horizontal sail at 175 on a hull
	/// at 100 is 75 off and is pulled back to 160.
	/// </summary>
	protected void RestrictMove() {
		// 現角度から、回転方向を求める
		Vector3 v = this.transform.rotation.eulerAngles;
		Vector3 p = PARENT.transform.localRotation.eulerAngles;
		float fAngleSail = v.y;		//currnet angle
		float fAngleParent = p.y;			//current angle
		float fMaxAngle = 0.0f;
		if(m_eSailType == E_SAIL_TYPE.VERTICAL){
			fMaxAngle = VERTICAL_MAX_ROTATION_ANGLE;
		}else{
			fMaxAngle = HORIZONTAL_MAX_ROTATION_ANGLE;
		}
		
		
		float relAngle = CalculateAngleDifference(fAngleSail, fAngleParent);
		// A vertical sail facing LEFT that is pushed more than 90 degrees to the positive side
		// starts a right turn, and the RIGHT case mirrors this. The turn itself runs in Update.
		if((relAngle>VERTICAL_TURNING_POINT_ANGLE) && m_eSailType==E_SAIL_TYPE.VERTICAL && DIRECTION == E_SAIL_DIRECTION.LEFT){	//帆を左回転中は右に90度以上行かない
			m_eSailStatus = E_SAIL_STATUS.TURNING_RIGHT;
			Debug.Log("Turning right:"+relAngle);
			return;
		}
		
		if((relAngle<-VERTICAL_TURNING_POINT_ANGLE) && m_eSailType==E_SAIL_TYPE.VERTICAL && DIRECTION == E_SAIL_DIRECTION.RIGHT){	//帆を右回転中は左に90度以上行かない
			m_eSailStatus = E_SAIL_STATUS.TURNING_LEFT;
			Debug.Log("Turning left:"+relAngle);
			return;
		}
		
		if((relAngle>-fMaxAngle) && (relAngle<fMaxAngle)){
			return;
		}
		
		// On the side a vertical sail currently faces, the clamp is skipped and the angle is left
		// as it is.
		if(relAngle>0.0f)
		{
			if(TYPE == E_SAIL_TYPE.VERTICAL){
				if(DIRECTION == E_SAIL_DIRECTION.LEFT){
					return;
				}	//ワープ対策
			}
			fAngleSail = fAngleParent + fMaxAngle;
		}
		else
		{
			if(TYPE == E_SAIL_TYPE.VERTICAL){
				if(DIRECTION == E_SAIL_DIRECTION.RIGHT){
					return;
				}	//ワープ対策
			}
			fAngleSail = fAngleParent - fMaxAngle;
		}
		
		Vector3 vSail = this.transform.rotation.eulerAngles;
		vSail.y = fAngleSail;
		this.transform.rotation = Quaternion.Euler(vSail);
	}
}
