/*
 * Plays a sequence of story scenes for a card flip, a single quest, or a gallery replay, then
 * leaves for a chosen scene or closes the window. One of the Add methods replaces the shared queue
 * of quest steps. PlayScenario or MoveToScenario then shows the step at the head. Each
 * FinishScenario call drops that head; while steps remain, it switches the state to MOVE. Update
 * turns MOVE into the CoMove coroutine, which waits one second and shows the next head.
 * SetNextScene, SetFinishCallback and the fade flag from PlayScenario decide what happens once the
 * queue is empty or cleared.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MgrGVFlashBack : MonoBehaviour
{
	//--------------------------------------------------------------------

	private static MgrGVFlashBack	instance = null;
	public static MgrGVFlashBack Inst
	{
		get
		{
			// Lazy lookup: reuse a scene instance, else instantiate the prefab from Resources,
			// else add the component to a new empty object. New ones go under a "Managers" root
			// that is kept across scene loads.
			if ( instance == null ) {
				instance = FindObjectOfType( typeof( MgrGVFlashBack ) ) as MgrGVFlashBack;
				if ( instance == null ) {
					GameObject obj = Instantiate( Resources.Load( "MgrApp/MgrGVFlashBack" ) ) as GameObject;
					if ( obj != null ) {
						instance = obj.GetComponent<MgrGVFlashBack>();
					}
					if ( instance == null ) {
						obj = new GameObject( "MgrGVFlashBack" );
						instance = obj.AddComponent<MgrGVFlashBack>();
					}
					
					GameObject managerTops = GameObject.Find( "Managers" );
					if( managerTops == null ) {
						managerTops = new GameObject( "Managers" );
						DontDestroyOnLoad( managerTops );
					}
					instance.transform.parent = managerTops.transform;
				}
				instance.InitInternal();
			}
			return instance;
		}
	}

	//--------------------------------------------------------------------

	public delegate void OnScenarioCallback( int next_id, E_QUEST_STEP next_proc );
	
	private OnScenarioCallback	m_onScenarioCallback;

	private Queue<S_INFO_QUEST>	m_arFlashBack;

	public enum E_STATE {
		NONE,
		MOVE,
	}
	private E_STATE				m_eState;

	private E_SYS_SCENE			m_eScene;

	public delegate void FinishCallBack();
	private FinishCallBack		m_rFinishCallback;

	private bool				m_bEndFade;

	//--------------------------------------------------------------------

	public void Start()
	{
	}

	public void Update()
	{
		// STR_COROUTINE is indexed by state, so NONE maps to an empty name and starts nothing.
		// MOVE starts CoMove once, because m_strCoroutine then holds the same name until
		// ChangeState clears it.
		string strNew = STR_COROUTINE[(int)m_eState];
		if ( !string.IsNullOrEmpty( strNew ) && strNew != m_strCoroutine ) {
			StopCoroutine( m_strCoroutine );
			StartCoroutine( strNew );
			m_strCoroutine = strNew;
		}
	}

	//-------------------------------------------------------
	public static bool IsActive()
	{
		if ( Inst.m_arFlashBack == null ) {
			return false;
		}
		if ( Inst.m_arFlashBack.Count == 0 ) {
			return false;
		}
		return true;
	}

	public static S_INFO_QUEST GetQuestInfo()
	{
		if ( Inst.m_arFlashBack == null ) {
			return null;
		}
		if ( Inst.m_arFlashBack.Count == 0 ) {
			return null;
		}
		return Inst.m_arFlashBack.Peek();
	}

	//-------------------------------------------------------
	//カード捲りシナリオ作成
	public static void AddFlashBack( int nGroupID )
	{
		// The old queue is replaced before the lookup, so an unknown group leaves an empty queue
		// and IsActive returns false.
		Inst.m_arFlashBack = new Queue<S_INFO_QUEST>();

		S_FIX_CARD_GROUP dataGroup = MgrGVFix.FindDataCardGroup( nGroupID );
		if ( dataGroup == null ) {
			return;
		}

		for ( int i = 0; i < 5; ++i ) {
			int nQuest = dataGroup.GetQuestID( i );
			if ( nQuest == 0 ) {
				continue;
			}

			// Each slot follows the NEXT chain until a quest returns 0. For example, slot quest 10
			// with NEXT 11, and 11 with NEXT 0, enqueues the steps of 10 and then 11.
			while ( nQuest != 0 ) {
				nQuest = Inst.AddQuest( nQuest );
			}
		}
	}

	//-------------------------------------------------------
	//Ｍイベント出す前にシナリオ再生
	public static void AddPlayScenario( int nQuestID )
	{
		Inst.m_arFlashBack = new Queue<S_INFO_QUEST>();

		// Only this quest's steps are queued; its NEXT value is ignored.
		Inst.AddQuest( nQuestID );
	}

	//-------------------------------------------------------
	//青楽画廊シナリオ再生
	public static void AddPlayBack( int nScenarioID )
	{
		Inst.m_arFlashBack = new Queue<S_INFO_QUEST>();

		S_FIX_SCENARIO_PLAY_BACK data = MgrGVFix.FindDataScenarioPlayBack( nScenarioID );
		if ( data == null ) {
			return;
		}
		// A gallery entry with no end quest queues nothing.
		if ( data.END_QUEST_ID == 0 ) {
			return;
		}

		int nQuest = data.START_QUEST_ID;

		for ( int i = 0; i < S_FIX_SCENARIO_PLAY_BACK.QUEST_NUM; ++i )
		{
			// Walks the NEXT chain and includes the end quest before stopping. After the end
			// quest, nQuest stays 0, so later passes run only when a forced id restarts them.
			while ( nQuest != 0 ) {
				int nNext = Inst.AddQuest( nQuest );
				if ( data.END_QUEST_ID == nQuest )
				{
					nQuest = 0;
					break;
				}
				nQuest = nNext;
			}

			// A nonzero forced id starts the next pass's chain, even when the chain above ended at
			// 0 before reaching END_QUEST_ID.
			if ( data.FORCE_NEXT_QUEST_ID[i] != 0 ) {
				nQuest = data.FORCE_NEXT_QUEST_ID[i];
			}
		}
	}

	//-------------------------------------------------------
	public static void SetScenarioCallback( OnScenarioCallback _callback )
	{
		Inst.m_onScenarioCallback = _callback;
	}

	//-------------------------------------------------------
	//シナリオ再生終了
	public static void FinishScenario()
	{
		//ループやめる。
		if ( Inst.m_arFlashBack == null ) {
			// A null queue means ForceFinishScenario cleared it or nothing was queued, so leave at
			// once. The fade flag comes from the last PlayScenario call.
			if( Inst.m_bEndFade ) {
				MgrScene.Inst.FADE.Out( 0f, 1f, 0.25f, new InterfaceFade.FinishCallBack( MoveNextScene ) );
			}
			else {
				MoveNextScene();
			}
			return;
		}
		
		//次のシナリオへ移る
		Inst.m_arFlashBack.Dequeue();
		if ( Inst.m_arFlashBack.Count == 0 ) {
			if( Inst.m_bEndFade ) {
				MgrScene.Inst.FADE.Out( 0f, 1f, 0.25f, new InterfaceFade.FinishCallBack( MoveNextScene ) );
			}
			else {
				MoveNextScene();
			}
			return;
		}
		
		// Entering MOVE lets Update start CoMove, which shows the new head after one second.
		Inst.ChangeState( E_STATE.MOVE );
	}

	//-------------------------------------------------------
	//カード捲り中断
	public static void ForceFinishScenario()
	{
		Inst.m_arFlashBack = null;
		if( Inst.m_bEndFade ) {
			MgrScene.Inst.FADE.Out( 0f, 1f, 0.25f, new InterfaceFade.FinishCallBack( MoveNextScene ) );
		}
		else {
			MoveNextScene();
		}
	}

	//-------------------------------------------------------
	public static void MoveToScenario()
	{
		S_INFO_QUEST info = GetQuestInfo();
		if ( info == null ) {
			return;
		}

		// Outside the scenario scene this only requests the scene change and leaves the callback
		// registered. Inside it, the callback gets the head's id and step once and is then
		// cleared.
		if ( MgrScene.Inst.NOW != (int)E_SYS_SCENE.SCENARIO ) {
			MgrScene.SetNext( (int)E_SYS_SCENE.SCENARIO );
		}
		else if ( Inst.m_onScenarioCallback != null ) {
			Inst.m_onScenarioCallback( info.ID, info.PROC );
			Inst.m_onScenarioCallback = null;
		}
	}

	//-------------------------------------------------------
	public static void PlayScenario( bool bStartFade = false, bool bEndFade = false )
	{
		Inst.m_bEndFade = bEndFade;
		
		S_INFO_QUEST info = GetQuestInfo();
		if ( info == null ) {
			return;
		}

		// Window 51 is the scenario window that MoveNextScene destroys. If it already exists, the
		// head goes to the registered callback instead of a new window.
		GVWndScenario wnd = MgrWnd.Find<GVWndScenario>( 51 );
		if ( wnd == null ) {
			InfoWnd child = new InfoWnd( 51, 0, 0, 960, 600, (WndBase)null );	
			GVWPScenario wp = new GVWPScenario( GVWPScenario.E_MODE.NORMAL );
			child.PARAM = wp;
			wnd = MgrWnd.CreateWindow<GVWndScenario>( child );
		}
		else if ( Inst.m_onScenarioCallback != null ) {
			Inst.m_onScenarioCallback( info.ID, info.PROC );
			Inst.m_onScenarioCallback = null;
		}

		if ( bStartFade ) {
			MgrScene.Inst.FADE.In();
		}
	}

	//-------------------------------------------------------
	public static void SetNextScene( E_SYS_SCENE eScene )
	{
		Inst.m_eScene = eScene;
	}

	//-------------------------------------------------------
	private	static void MoveNextScene()
	{
		// INVALID (no next scene set) means stay on the current screen: close the scenario window and run the finish
		// callback instead of changing scenes.
		if ( Inst.m_eScene != E_SYS_SCENE.INVALID ) {
			MgrScene.SetNext( (int)Inst.m_eScene );
		}
		else {
			MgrWnd.FindDestroy( 51 );
			if ( Inst.m_rFinishCallback != null ) {
				Inst.m_rFinishCallback();
			}
		}
	}

	//-------------------------------------------------------
	public static void SetFinishCallback( FinishCallBack _callback )
	{
		Inst.m_rFinishCallback = _callback;
	}
	
	//--------------------------------------------------------------------

	protected void InitInternal()
	{
	}

	protected void ChangeState( E_STATE _state )
	{
		m_eState = _state;
		if ( m_strCoroutine != string.Empty ) {
			StopCoroutine( m_strCoroutine );
		}
		m_strCoroutine = string.Empty;
	}

	//-------------------------------------------------------
	protected int AddQuest( int nQuestID )
	{
		// An unknown quest returns 0, which ends the caller's chain. The prologue is queued as
		// CONTRACT before the epilogue as ACHIEVE. A quest with neither still returns NEXT, so the
		// chain continues past it.
		S_FIX_QUEST data = MgrGVFix.FindDataQuest( nQuestID );
		if ( data == null ) {
			return 0;
		}

		if ( data.IsHavePrologue() ) {
			S_INFO_QUEST info1 = new S_INFO_QUEST();
			info1.SetDataFromFix( data.ID, E_QUEST_STEP.CONTRACT, 0, 0, string.Empty );
			Inst.m_arFlashBack.Enqueue( info1 );
		}
		if ( data.IsHaveEpilogue() ) {
			S_INFO_QUEST info2 = new S_INFO_QUEST();
			info2.SetDataFromFix( data.ID, E_QUEST_STEP.ACHIEVE, 0, 0, string.Empty );
			Inst.m_arFlashBack.Enqueue( info2 );
		}

		return data.NEXT;
	}

	//--------------------------------------------------------------------

	public static string[] STR_COROUTINE = new string[]
	{
		string.Empty,
		"CoMove"
	};
	
	private IEnumerator CoMove()
	{
		// After one second it shows the new head, then returns to NONE so Update does not start
		// CoMove again.
		yield return new WaitForSeconds( 1f );
		MoveToScenario();
		ChangeState( E_STATE.NONE );
		yield return null;
	}
	
	//--------------------------------------------------------------------

	private string m_strCoroutine = string.Empty;
}
