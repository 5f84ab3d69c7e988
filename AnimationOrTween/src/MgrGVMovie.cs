/*
 * Plays one full-screen movie chosen from a fixed list. CreateMovie records which movie, Play runs
 * the coroutine, and IsPlaying reports a flag the coroutine sets and clears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MgrGVMovie : MonoBehaviour
{
	//--------------------------------------------------------------------

	private static MgrGVMovie	instance = null;
	public static MgrGVMovie Inst
	{
		get
		{
			if ( instance == null ) {
				instance = FindObjectOfType( typeof( MgrGVMovie ) ) as MgrGVMovie;
				if ( instance == null ) {
					GameObject obj = Instantiate( Resources.Load( "MgrApp/MgrGVMovie" ) ) as GameObject;
					if ( obj != null ) {
						instance = obj.GetComponent<MgrGVMovie>();
					}
					if ( instance == null ) {
						obj = new GameObject( "MgrGVMovie" );
						instance = obj.AddComponent<MgrGVMovie>();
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

	public enum E_MOVIE {
		OP = 0,
	}

	/// <summary>
	/// Indexed by (int)E_MOVIE, so entries must follow the enum order.
	/// </summary>
	public static string[] PATH_MOVIE = new string[] {
		"GV5_OP.mp4",
	};
	
	private E_MOVIE				m_eMovie;
	
	private bool				m_bPlayMovie;

	//--------------------------------------------------------------------

	public void Start()
	{
	}
	
	public void Update()
	{
		
	}

	private void OnGUI()
	{
	}

	private void OnLevelWasLoaded()
	{
	}
	//--------------------------------------------------------------------

	public void CreateMovie( Rect _rect, E_MOVIE eMovie )
	{
		// Only the choice is stored; the rectangle is not kept.
		m_eMovie = eMovie;
	}

	public void DestroyMovie()
	{
	}

	public void Play()
	{
		StartCoroutine( CoroutinePlayMovie() );
	}

	public bool IsPlaying()
	{
		if ( m_bPlayMovie ) {
			return m_bPlayMovie;
		}
		return false;
	}
	
	public void Stop()
	{
	}

	//--------------------------------------------------------------------
	
	public IEnumerator CoroutinePlayMovie()
	{
	    string url = PATH_MOVIE[(int)m_eMovie];
	    // The flag takes the call's result: false marks a failed start.
	    m_bPlayMovie = Handheld.PlayFullScreenMovie (url, Color.black, FullScreenMovieControlMode.CancelOnInput);
	    if (!m_bPlayMovie)
		{
	        Debug.LogError( "PlayFullScreenMovie failed. Path:" + url );
		}
		else
		{
	        Debug.LogError( "PlayFullScreenMovie success. Path:" + url );
		}
		// After the end of the following frame the flag is cleared, so IsPlaying is true for at
		// most that span.
		yield return new WaitForEndOfFrame();
		m_bPlayMovie = false;
		yield return null;
	}

	//--------------------------------------------------------------------

	protected void InitInternal()
	{

	}
}
