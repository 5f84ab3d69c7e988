/*
 * Keeps the quest guide entries loaded from fixed data and the NEW/UPDATED badge state for each
 * entry, and stores the middle IDs that should show those badges at the next login in PlayerPrefs,
 * under keys that include the login ID. Init must run first: it builds the keys, then refills the
 * list from MgrGVFix through Add, which drops duplicate IDs. A badge is cleared in two steps. A
 * Set…HintShown method marks entries as shown, and the matching ClearShown…Hint method then resets
 * only the entries already marked. At login, SetHintShowWhenLogIn rebuilds the flags from the
 * stored ID lists, which the Store methods write and read as comma-separated strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/*===========================================================================*/
/*! ガイドクエストリストクラス
 *
*/

public class S_LIST_QUEST_GUIDE
{
	/*---------------------------------------------------------------------*/
	//! Private
	private List<S_INFO_QUEST_GUIDE> m_arQuestGuide;
	/// <summary>
	/// Exposed through IS_HINT; in this class it is only ever set, to false, by its initializer and
	/// by Clear.
	/// </summary>
	private Boolean m_bIsHint = false;
	/// <summary>
	/// PlayerPrefs key for the comma-separated ID list that raises NEW at login (checked against
	/// MIDDLE_ID). It stays empty until Init appends the login ID, so Init must run before any
	/// Store method if the entries are to be kept per login.
	/// </summary>
	private String	STORE_KEY_NEW		= string.Empty;
    /// <summary>
    /// Key for the UPDATED ID list, built and used the same way as STORE_KEY_NEW.
    /// </summary>
    private String	STORE_KEY_UPDATED	= string.Empty;

	/*---------------------------------------------------------------------*/
	//! Public

	/*===========================================================================*/
	/*! コンストラクター
	 *	@param  nothing
	 *	@retval nothing
	*/
	
	public S_LIST_QUEST_GUIDE()
	{
		m_arQuestGuide = new List<S_INFO_QUEST_GUIDE>();
	}

	/*===========================================================================*/
	/*! プロパティ
	 *	@param  ClearTime
	 *	@retval nothing
	*/
	public List<S_INFO_QUEST_GUIDE> QUEST_GUIDE_ARRAY
	{
		get { return m_arQuestGuide; }
	}

	public Boolean IS_HINT
	{
		get { return m_bIsHint; }
	}

	/*===========================================================================*/
	/*! Initalize
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void Init()
	{
		// Putting LOGIN_ID in the key keeps the stored lists of different accounts on one device
		// apart.
		STORE_KEY_NEW		= "quest_guide_new" + MgrGVConnection.Inst.LOGIN_ID;
        STORE_KEY_UPDATED	= "quest_guide_update" + MgrGVConnection.Inst.LOGIN_ID;

		// Clearing first makes a repeated Init rebuild the list instead of appending to it, and it
		// also resets the hint flag.
		this.Clear();
		
		S_FIX_ARRAY_QUEST_GUIDE	arFixQuestGuide	= MgrGVFix.GetArrayQuestGuide();

		foreach( S_FIX_QUEST_GUIDE rQuestGuide in arFixQuestGuide )
		{
			// Each fixed record becomes a new info object. Add ignores it if an entry with the
			// same ID is already present, so when the fixed data repeats an ID, the first record
			// wins.
			S_INFO_QUEST_GUIDE rInfoQuestGuide	= new S_INFO_QUEST_GUIDE();
			rInfoQuestGuide.SetDataFromFix( rQuestGuide );
			this.Add(rInfoQuestGuide);
		}
		
        Debug.Log( "S_LIST_QUEST_GUIDE Init Complete!!!" );
	}

	/*===========================================================================*/
	/*! 状態アップデート
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void UpdateStatus( Boolean bLoginInit = false )
	{
		if( m_arQuestGuide != null )
		{
			foreach( S_INFO_QUEST_GUIDE rQuestGuide in m_arQuestGuide )
			{
				// Each entry refreshes its own status, and bLoginInit is passed through unchanged.
				rQuestGuide.UpdateStatus( bLoginInit );
			}
		}
		
		// PlayerPrefs is flushed once, after the loop, instead of once per entry.
		PlayerPrefs.Save();
	}

    /*===========================================================================*/
    /*! NEW!を表示済みにする
     *	@param  nothing
     *	@retval nothing
     */
	public void SetAllNewHintShown()
	{
		// Only IS_NEW entries get NEW_SHOWN; IS_NEW itself stays true until ClearShownNewHint
		// runs.
		foreach( S_INFO_QUEST_GUIDE rQuestGuide in m_arQuestGuide )
		{
			if( rQuestGuide.IS_NEW )
			{
				rQuestGuide.NEW_SHOWN	= true;
			}
		}
		
		// Deleting and saving the stored NEW list stops SetHintShowWhenLogIn from raising these
		// badges again at the next login.
		StoreDeleteAllNew();
	}
	
	/// <summary>
	/// Marks NEW as shown on every entry with this middle ID. Unlike SetAllNewHintShown, it leaves
	/// the stored list alone, so the ID still comes back as NEW at the next login.
	/// </summary>
	public void SetNewHintShown( Int32 nMiddleID )
	{
		foreach( S_INFO_QUEST_GUIDE rQuestGuide in m_arQuestGuide )
		{
			if( rQuestGuide.MIDDLE_ID == nMiddleID )
			{
				if( rQuestGuide.IS_NEW )
				{
					rQuestGuide.NEW_SHOWN	= true;
				}
			}
		}
	}
	
	/*===========================================================================*/
	/*! NEW!をクリアする
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void ClearShownNewHint()
	{
		// Second step of the clear. Only entries already marked shown lose both flags; a NEW entry
		// that has not been shown keeps IS_NEW.
		foreach( S_INFO_QUEST_GUIDE rQuestGuide in m_arQuestGuide )
		{
			if( rQuestGuide.NEW_SHOWN )
			{
				rQuestGuide.IS_NEW			= false;
				rQuestGuide.NEW_SHOWN		= false;
			}
		}
	}

    /*===========================================================================*/
    /*! Updated or New?
     * @param   void
     * @return  Boolean
    */

    public Boolean CheckUpdatedOrNew()
    {
        // Returns true at the first entry whose UPDATED or NEW mark has not been shown yet, and
        // false for an empty list. Example: IS_NEW true, NEW_SHOWN true and IS_UPDATED false does
        // not count.
        foreach( S_INFO_QUEST_GUIDE rQuestGuide in m_arQuestGuide )
        {
            if( rQuestGuide.IS_UPDATED == true && rQuestGuide.UPDATED_SHOWN == false )
            {
                return true;
            }
            else if( rQuestGuide.IS_NEW == true && rQuestGuide.NEW_SHOWN == false )
            {
                return true;
            }
        }

        return false;
    }

    /*===========================================================================*/
    /*! Updated!を表示済みにする
     * @param   nothing
     * @return  nothing
    */

    public void SetAllUpdatedHintShown()
    {
        // Same two-step scheme as the NEW badge: mark UPDATED entries as shown, then wipe and save
        // the stored UPDATED list.
        foreach( S_INFO_QUEST_GUIDE rQuestGuide in m_arQuestGuide )
        {
            if( rQuestGuide.IS_UPDATED == true )
            {
                rQuestGuide.UPDATED_SHOWN   = true;
            }
        }

		StoreDeleteAllUpdated();
	}

	/// <summary>
	/// Marks every entry with this middle ID as shown, and leaves the stored UPDATED list
	/// untouched.
	/// </summary>
	public void SetUpdatedHintShown( Int32 nMiddleID )
	{
		foreach( S_INFO_QUEST_GUIDE rQuestGuide in m_arQuestGuide )
		{
			if(rQuestGuide.MIDDLE_ID == nMiddleID)
			{
	            if( rQuestGuide.IS_UPDATED == true )
	            {
	                rQuestGuide.UPDATED_SHOWN   = true;
	            }
			}
		}
	}
    
    /*===========================================================================*/
    /*! Updated!をクリアする
     * @param   nothing
     * @return  nothing
    */

    public void ClearShownUpdatedHint()
    {
        // Only entries already marked shown lose both UPDATED flags.
        foreach( S_INFO_QUEST_GUIDE rQuestGuide in m_arQuestGuide )
        {
            if( rQuestGuide.UPDATED_SHOWN == true )
            {
                rQuestGuide.IS_UPDATED      = false;
                rQuestGuide.UPDATED_SHOWN   = false;
            }
        }
    }

	/*===========================================================================*/
	/*! ログイン時に　ガイドブックにNewやUpdateを表示させます
	 *	@param  void
	 *	@retval void
	*/
	public void SetHintShowWhenLogIn()
	{
		// A middle ID found in the NEW store becomes new and unshown. Otherwise, an entry that is
		// already new is marked shown, except middle ID 1, whose NEW_SHOWN is left as it was.
		// UPDATED works differently: it is set from the store and cleared for every ID that is not
		// in it.
		foreach( S_INFO_QUEST_GUIDE rQuestGuide in m_arQuestGuide )
		{
			if( StoreHasNew( rQuestGuide.MIDDLE_ID ) == true )
			{
				rQuestGuide.IS_NEW			= true;
				rQuestGuide.NEW_SHOWN		= false;
			}
			else if( ( rQuestGuide.MIDDLE_ID != 1 ) && ( rQuestGuide.IS_NEW == true ) )
			{
				rQuestGuide.NEW_SHOWN		= true;
			}
			
			if( StoreHasUpdated( rQuestGuide.MIDDLE_ID ) == true )
			{
				rQuestGuide.IS_UPDATED		= true;
				rQuestGuide.UPDATED_SHOWN	= false;
			}
			else
			{
				rQuestGuide.IS_UPDATED		= false;
			}
		}
	}

	/*===========================================================================*/
	/*! Clear
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void Clear()
	{
		m_arQuestGuide.Clear();
		m_bIsHint	= false;
	}



	/*===========================================================================*/
	/*! アクセサメソッド
	 *	@param  S_INFO_QUEST_GUIDE
	 *	@retval nothing
	*/
	public void Add( S_INFO_QUEST_GUIDE rQuestGuide )
	{
		// Entries are unique by ID. An entry whose ID is already present is ignored, so Add cannot
		// replace an existing entry.
		S_INFO_QUEST_GUIDE infoGuide = m_arQuestGuide.Find(rData => rData.ID == rQuestGuide.ID);
		if( infoGuide == null )
		{
			m_arQuestGuide.Add(rQuestGuide);
		}

	}

	/// <summary>
	/// Each finder returns the first entry whose field matches, or null. MIDDLE_ID, START_ID and
	/// END_ID are not deduplicated, so later matches cannot be reached through these methods.
	/// </summary>
	public S_INFO_QUEST_GUIDE Find( Int32 nID)
	{
		return m_arQuestGuide.Find(k => k.ID == nID );
	}

	public S_INFO_QUEST_GUIDE FindByMiddleID( Int32 nMiddleID)
	{
		return m_arQuestGuide.Find(k => k.MIDDLE_ID == nMiddleID );
	}

	public S_INFO_QUEST_GUIDE FindByStartID( Int32 nQuestID)
	{
		return m_arQuestGuide.Find(k => k.START_ID == nQuestID );
	}

	public S_INFO_QUEST_GUIDE FindByEndID( Int32 nQuestID)
	{
		return m_arQuestGuide.Find(k => k.END_ID == nQuestID );
	}

	public bool Remove(Int32 nID)
	{
        // Find yields null when nothing matches, and List.Remove(null) then returns false, so an
        // absent ID returns false. Only the first match is removed.
        return m_arQuestGuide.Remove( m_arQuestGuide.Find(k => k.ID == nID));
	}

	public bool RemoveByMiddleID(Int32 nMiddleID)
	{
		return m_arQuestGuide.Remove( m_arQuestGuide.Find(k => k.MIDDLE_ID == nMiddleID));
	}

	public bool RemoveByStartID(Int32 nQuestID)
	{
		return m_arQuestGuide.Remove( m_arQuestGuide.Find(k => k.START_ID == nQuestID));
	}

	public bool RemoveByEndID(Int32 nQuestID)
	{
		return m_arQuestGuide.Remove( m_arQuestGuide.Find(k => k.END_ID == nQuestID));
	}

	#region クエストガイド Clear
	public bool IsQuestClear( int QuestID )
	{
		// The quest's MIDDLE_TITLE_ID from the fixed data selects the guide entry, and that entry
		// decides whether the quest is clear.
		S_FIX_QUEST rQuest	= MgrGVFix.FindDataQuest( QuestID );
		
		if( rQuest == null )
		{
			Debug.LogError( "Lack fix data of quest(id:" + QuestID + ")!");
		
			// Missing fixed quest data is logged and reported as cleared (true); a missing guide
			// entry below is handled the same way.
			return true;
		}
		
		S_INFO_QUEST_GUIDE rQuestGuide	= this.FindByMiddleID( rQuest.MIDDLE_TITLE_ID );
		
		if( rQuestGuide == null )
		{
			Debug.LogError( "Lack data of quest guide(middle id:" + rQuest.MIDDLE_TITLE_ID + ")!" );
		
			return true;
		}
		
		return rQuestGuide.IsQuestClear( QuestID );
	}
	#endregion
	
    #region new!表示用データ保存
    /*===========================================================================*/
    /*! new!表示用データ を保存する
     * @param   nothing
     * @return  nothing
    */

	public void StoreAddNew( int id )
	{
		// Adds id to the stored list unless it is already there. Example: an empty store becomes
		// "5", adding 12 gives "5,12", and adding 5 again changes nothing. Nothing is saved here;
		// a later PlayerPrefs.Save, such as the one in UpdateStatus, flushes the change.
		if( !this.StoreHasNew( id ) )
		{
			string	str	= PlayerPrefs.GetString( STORE_KEY_NEW, string.Empty );
			
			if( str == string.Empty )
			{
				str	= id.ToString();
			}
			else
			{
				str	= str + ',' + id.ToString();
			}
			
			PlayerPrefs.SetString( STORE_KEY_NEW, str );
		}
	}

    /*===========================================================================*/
    /*! new!表示用データ を削除する
     * @param   nothing
     * @return  nothing
    */

    public void StoreDeleteAllNew()
    {
        // Removes the whole NEW list and saves at once.
        PlayerPrefs.DeleteKey( STORE_KEY_NEW );
        PlayerPrefs.Save();
    }

    /*===========================================================================*/
    /*! new!表示用データ を保存されているかを確認する
     * @param   nothing
     * @return  nothing
    */

    public bool StoreHasNew( int id )
	{
		string		str	= PlayerPrefs.GetString( STORE_KEY_NEW, string.Empty );
		
		if( str == string.Empty )
		{
			return	false;
		}
		
		// The value is split on commas and compared as whole tokens, so id 1 is not found in
		// "12,21"; a missing key gives false before any split.
		string[] arr	= str.Split( ',' );
		
		List<string>	list	= new List<string>( arr );
		
		return	list.Contains( id.ToString() );
	}
    #endregion
    
	#region updated!表示用データ保存
    /*===========================================================================*/
    /*! updated!表示用データ を保存する
     * @param   nothing
     * @return  nothing
    */

	public void StoreAddUpdated( int id )
	{
		// Same scheme as StoreAddNew, applied to the UPDATED key.
		if( !this.StoreHasUpdated( id ) )
		{
			string	str	= PlayerPrefs.GetString( STORE_KEY_UPDATED, string.Empty );
			
			if( str == string.Empty )
			{
				str	= id.ToString();
			}
			else
			{
				str	= str + ',' + id.ToString();
			}
			
			PlayerPrefs.SetString( STORE_KEY_UPDATED, str );
		}
	}

    /*===========================================================================*/
    /*! updated!表示用データ を削除する
     * @param   nothing
     * @return  nothing
    */

    public void StoreDeleteAllUpdated()
    {
        PlayerPrefs.DeleteKey( STORE_KEY_UPDATED );
        PlayerPrefs.Save();
    }

    /*===========================================================================*/
    /*! updated!表示用データ を保存されているかを確認する
     * @param   nothing
     * @return  nothing
    */

    public bool StoreHasUpdated( int id )
	{
		string		str	= PlayerPrefs.GetString( STORE_KEY_UPDATED, string.Empty );
		
		if( str == string.Empty )
		{
			return	false;
		}
		
		// Whole-token match, as in StoreHasNew.
		string[] arr	= str.Split( ',' );
		
		List<string>	list	= new List<string>( arr );
		
		return	list.Contains( id.ToString() );
	}
    #endregion
};


/*===========================================================================*/
/*! て　の終り
*/
