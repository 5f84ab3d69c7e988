using UnityEngine;

/// <summary>
///	子供クラス：基底
///	ボタン＋ラベルの複合体等を作って、コレクションタイプのコントロールが楽に出来るように
///	</summary>
public class ChildBase : WndBase {





	/////////////////////////////////////////////////////////////
	// Unityイベントここから
	//
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	public override void Update()
	{
		// Only forwards to WndBase so that subclasses can chain through base.Update.
		base.Update();
	}
	//
	// Unityイベントここまで
	/////////////////////////////////////////////////////////////
	



}
