/*
 * Turns fixed-data reward records into UI pieces. FixToInfo builds a square icon for one reward
 * slot, and FixToString builds a display name with amount, either for one slot or for all filled
 * slots joined by a separator message. Icons and names come from DefsReward, and the separator
 * comes from MgrGVFix.GetMes. Record types differ in slot count (one, two, three or ten) and in
 * field names (REWARD_*, ITEM_* or BONUS_*), so each overload repeats the same pattern with its
 * own bounds. DateToInfo instead picks a sprite class directly from a reward type.
 */
using UnityEngine;

///-----------------------------------------------
/// <summary>
/// 報酬ユーティリティ
/// </summary>
public static class UtilPReward
{
	///-----------------------------------------------
	static public InfoWndSprite FixToInfo( S_FIX_EVENT_DEFEAT_REWARD rFix, int nX, int nY, WndBase rParent )
	{
		// Whatever size DefsReward gives the icon, it is overwritten to 62 by 62 below, as in
		// every FixToInfo overload here.
		int nWH	= 62;
		
		// A null record and a null icon from DefsReward both give null, so callers must check the
		// result before placing it.
		if( rFix == null )
		{
			return null;
		}
		
		//アイコン
		InfoWndSprite	rIcon	= DefsReward.GetRewardIcon( rFix.REWARD_TYPE, rFix.REWARD_ID, rParent );
		if( rIcon == null )
		{
			return null;
		}
		
		rIcon.X			= nX;
		rIcon.Y			= nY;
		rIcon.WIDTH		= nWH;
		rIcon.HEIGHT	= nWH;
		
		return rIcon;
	}
	
	///-----------------------------------------------
	static public InfoWndSprite FixToInfo( S_FIX_EVENT_RANKING_REWARD rFix, int nX, int nY, int nRewardIndex, WndBase rParent )
	{
		int nWH	= 62;
		
		if( rFix == null )
		{
			return null;
		}
		
		// Ranking rewards have three slots, indices 0 to 2; any other index returns null before
		// the arrays are read.
		if( nRewardIndex < 0 || nRewardIndex >= 3 )
		{
			return null;
		}
		
		// A zero amount marks an empty slot, which yields null instead of an icon.
		if( rFix.REWARD_NUM[nRewardIndex] == 0 )
		{
			return null;
		}
		
		//アイコン
		InfoWndSprite	rIcon	= DefsReward.GetRewardIcon( rFix.REWARD_TYPE[nRewardIndex], rFix.REWARD_ID[nRewardIndex], rParent );
		if( rIcon == null )
		{
			return null;
		}
		
		rIcon.X			= nX;
		rIcon.Y			= nY;
		rIcon.WIDTH		= nWH;
		rIcon.HEIGHT	= nWH;
		
		return rIcon;
	}
	
	///-----------------------------------------------
	static public InfoWndSprite FixToInfo( S_FIX_EVENT_DAILY_REWARD rFix, int nX, int nY, int nRewardIndex, WndBase rParent )
	{
		int nWH	= 62;
		
		if( rFix == null )
		{
			return null;
		}
		
		// Daily rewards have only two slots, so index 2 is already out of range here.
		if( nRewardIndex < 0 || nRewardIndex >= 2 )
		{
			return null;
		}
		
		// As in the ranking overload, a zero amount means the slot is empty.
		if( rFix.REWARD_NUM[nRewardIndex] == 0 )
		{
			return null;
		}
		
		//アイコン
		InfoWndSprite	rIcon	= DefsReward.GetRewardIcon( rFix.REWARD_TYPE[nRewardIndex], rFix.REWARD_ID[nRewardIndex], rParent );
		if( rIcon == null )
		{
			return null;
		}
		
		rIcon.X			= nX;
		rIcon.Y			= nY;
		rIcon.WIDTH		= nWH;
		rIcon.HEIGHT	= nWH;
		
		return rIcon;
	}
	
	///-----------------------------------------------
	static public InfoWndSprite FixToInfo( S_FIX_EVENT_GUILD_RANKING_REWARD rFix, int nX, int nY, int nRewardIndex, WndBase rParent )
	{
		int nWH = 62;

		if( rFix == null )
		{
			return null;
		}

		// Same three-slot bound as the event ranking overload.
		if( nRewardIndex < 0 || nRewardIndex >= 3 )
		{
			return null;
		}

		if( rFix.REWARD_NUM[nRewardIndex] == 0 )
		{
			return null;
		}

		//アイコン
		InfoWndSprite rIcon = DefsReward.GetRewardIcon(rFix.REWARD_TYPE[nRewardIndex], rFix.REWARD_ID[nRewardIndex], rParent);
		if (rIcon == null)
		{
			return null;
		}

		rIcon.X = nX;
		rIcon.Y = nY;
		rIcon.WIDTH = nWH;
		rIcon.HEIGHT = nWH;

		return rIcon;
	}
	
	///-----------------------------------------------
	static public InfoWndSprite FixToInfo( S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD rFix, int nX, int nY, int nRewardIndex, WndBase rParent )
	{
		int nWH	= 62;
		
		if( rFix == null )
		{
			return null;
		}
		
		if( nRewardIndex < 0 || nRewardIndex >= 3 )
		{
			return null;
		}
		
		// Guild boss records keep rewards in ITEM_* arrays; a zero ITEM_NUM marks an empty slot.
		if( rFix.ITEM_NUM[nRewardIndex] == 0 )
		{
			return null;
		}
		
		//アイコン
		InfoWndSprite	rIcon	= DefsReward.GetRewardIcon( rFix.ITEM_TYPE[nRewardIndex], rFix.ITEM_ID[nRewardIndex], rParent );
		if( rIcon == null )
		{
			return null;
		}
		
		rIcon.X			= nX;
		rIcon.Y			= nY;
		rIcon.WIDTH		= nWH;
		rIcon.HEIGHT	= nWH;
		
		return rIcon;
	}
	
	///-----------------------------------------------
	static public InfoWndSprite FixToInfo( S_FIX_GUILD_BOSS_DAILY_RANK_REWARD rFix, int nX, int nY, int nRewardIndex, WndBase rParent )
	{
		int nWH	= 62;
		
		if( rFix == null )
		{
			return null;
		}
		
		// Same three-slot bound as the total-rank overload above.
		if( nRewardIndex < 0 || nRewardIndex >= 3 )
		{
			return null;
		}
		
		if( rFix.ITEM_NUM[nRewardIndex] == 0 )
		{
			return null;
		}
		
		//アイコン
		InfoWndSprite	rIcon	= DefsReward.GetRewardIcon( rFix.ITEM_TYPE[nRewardIndex], rFix.ITEM_ID[nRewardIndex], rParent );
		if( rIcon == null )
		{
			return null;
		}
		
		rIcon.X			= nX;
		rIcon.Y			= nY;
		rIcon.WIDTH		= nWH;
		rIcon.HEIGHT	= nWH;
		
		return rIcon;
	}

    ///-----------------------------------------------
    static public InfoWndSprite FixToInfo(S_FIX_GUILD_BOSS_LOGIN_BONUS rFix, int nX, int nY, int nRewardIndex, WndBase rParent)
    {
        int nWH = 62;

        if (rFix == null)
        {
            return null;
        }

        // The login bonus has ten slots, one per day, indexed 0 to 9 here; its FixToString takes a
        // 1-based day instead.
        if (nRewardIndex < 0 || nRewardIndex >= 10)
        {
            return null;
        }

        if (rFix.ITEM_NUM[nRewardIndex] == 0)
        {
            return null;
        }

        //アイコン
        InfoWndSprite rIcon = DefsReward.GetRewardIcon(rFix.ITEM_TYPE[nRewardIndex], rFix.ITEM_ID[nRewardIndex], rParent);
        if (rIcon == null)
        {
            return null;
        }

        rIcon.X = nX;
        rIcon.Y = nY;
        rIcon.WIDTH = nWH;
        rIcon.HEIGHT = nWH;

        return rIcon;
    }

    ///-----------------------------------------------
    static public string FixToString( S_FIX_HISTORY_DETAIL rFix, int nIndex )
	{
		// Expects a non-null record and an index that is valid for its arrays; neither is checked.
		return DefsReward.GetRewardNameWithNum( rFix.REWARD_TYPE[nIndex], rFix.REWARD_ID[nIndex], rFix.REWARD_NUM[nIndex] );
	}
	
	///-----------------------------------------------
	static public string FixToString( S_FIX_EVENT_DEFEAT_REWARD rFix, bool bWithNum = true )
	{
		// Passing false drops the amount and returns the bare reward name.
		if( bWithNum )
		{
			return DefsReward.GetRewardNameWithNum( rFix.REWARD_TYPE, rFix.REWARD_ID, rFix.REWARD_NUM );
		}
		else
		{
			return DefsReward.GetRewardName( rFix.REWARD_TYPE, rFix.REWARD_ID );
		}
	}
	
	///-----------------------------------------------
	static public string FixToString( S_FIX_JEWEL_BONUS rFix )
	{
		// Reads the BONUS_* fields instead of REWARD_*.
		return DefsReward.GetRewardNameWithNum( rFix.BONUS_KIND, rFix.BONUS_ID, rFix.BONUS_NUM );
	}
	
	///-----------------------------------------------
	static public string FixToString( S_INFO_REWARD rInfo )
	{
		return DefsReward.GetRewardNameWithNum( rInfo.TYPE, rInfo.ID, rInfo.NUM );
	}
	
	///-----------------------------------------------
	static public string FixToString( S_FIX_EVENT_RANKING_REWARD rFix )
	{
		string				strRes	= string.Empty;
		for( int i = 0; i < 3; ++i )
		{
			// Empty slots have type 0 and are skipped.
			if( rFix.REWARD_TYPE[i] == 0 )
				continue;
			
			strRes	+= DefsReward.GetRewardNameWithNum( rFix.REWARD_TYPE[i], rFix.REWARD_ID[i], rFix.REWARD_NUM[i], true );
			
			// A separator follows a slot only when the very next slot is filled: types {5, 3, 0}
			// give name0, separator, name1, with nothing after name1.
			if( i < 2 && rFix.REWARD_TYPE[i+1] != 0 )
			{
				strRes	+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
			}
		}
		
		return strRes;
	}
	
	///-----------------------------------------------
	static public string FixToString( S_FIX_EVENT_GUILD_RANKING_REWARD rFix )
	{
		string strRes = string.Empty;
		for (int i = 0; i < 3; ++i)
		{
			if (rFix.REWARD_TYPE[i] == 0)
				continue;

			strRes	+= DefsReward.GetRewardNameWithNum(rFix.REWARD_TYPE[i], rFix.REWARD_ID[i], rFix.REWARD_NUM[i], true);

			if( i < 2 && rFix.REWARD_TYPE[i+1] != 0 )
			{
				strRes	+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
			}
		}

		return strRes;
	}
	
	///-----------------------------------------------
	static public string FixToString( S_FIX_EVENT_DAILY_REWARD rFix )
	{
		string				strRes	= string.Empty;
		for( int i = 0; i < 2; ++i )
		{
			// With only two slots, only slot 0 can be followed by a separator.
			if( rFix.REWARD_TYPE[i] == 0 )
				continue;
			
			strRes	+= DefsReward.GetRewardNameWithNum( rFix.REWARD_TYPE[i], rFix.REWARD_ID[i], rFix.REWARD_NUM[i], true );
			
			if( i < 1 && rFix.REWARD_TYPE[i+1] != 0 )
			{
				strRes	+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
			}
		}
		
		return strRes;
	}
	
	///-----------------------------------------------
	static public string FixToString( S_FIX_PVP_RANKING_REWARD rFix )
	{
		string				strRes	= string.Empty;
		for( int i = 0; i < 3; ++i )
		{
			// Same three-slot joining rule as the event ranking overload.
			if( rFix.REWARD_TYPE[i] == 0 )
				continue;
			
			strRes	+= DefsReward.GetRewardNameWithNum( rFix.REWARD_TYPE[i], rFix.REWARD_ID[i], rFix.REWARD_NUM[i], true );
			
			if( i < 2 && rFix.REWARD_TYPE[i+1] != 0 )
			{
				strRes	+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
			}
		}
		
		return strRes;
	}
	
	///-----------------------------------------------
	static public string FixToString( S_FIX_LADDER_PVP_RANKING_REWARD rFix )
	{
		string				strRes	= string.Empty;
		for( int i = 0; i < 3; ++i )
		{
			// Same three-slot joining rule as the event ranking overload.
			if( rFix.REWARD_TYPE[i] == 0 )
				continue;
			
			strRes	+= DefsReward.GetRewardNameWithNum( rFix.REWARD_TYPE[i], rFix.REWARD_ID[i], rFix.REWARD_NUM[i], true );
			
			if( i < 2 && rFix.REWARD_TYPE[i+1] != 0 )
			{
				strRes	+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
			}
		}
		
		return strRes;
	}
	
	///-----------------------------------------------
	static public string FixToString( S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD rFix )
	{
		string				strRes	= string.Empty;
		for( int i = 0; i < 3; ++i )
		{
			// Uses the ITEM_* arrays but the same joining rule; type 0 marks an empty slot.
			if( rFix.ITEM_TYPE[i] == 0 )
				continue;
			
			strRes	+= DefsReward.GetRewardNameWithNum( rFix.ITEM_TYPE[i], rFix.ITEM_ID[i], rFix.ITEM_NUM[i], true );
			
			if( i < 2 && rFix.ITEM_TYPE[i+1] != 0 )
			{
				strRes	+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
			}
		}
		
		return strRes;
	}
	
	///-----------------------------------------------
	static public string FixToString( S_FIX_GUILD_BOSS_DAILY_RANK_REWARD rFix )
	{
		string				strRes	= string.Empty;
		for( int i = 0; i < 3; ++i )
		{
			// Same ITEM_* joining rule as the total-rank overload.
			if( rFix.ITEM_TYPE[i] == 0 )
				continue;
			
			strRes	+= DefsReward.GetRewardNameWithNum( rFix.ITEM_TYPE[i], rFix.ITEM_ID[i], rFix.ITEM_NUM[i], true );
			
			if( i < 2 && rFix.ITEM_TYPE[i+1] != 0 )
			{
				strRes	+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
			}
		}
		
		return strRes;
	}

    ///-----------------------------------------------
    static public string FixToString(S_FIX_GUILD_BOSS_LOGIN_BONUS rFix, int nDay)
    {
        string strRes = string.Empty;

        // nDay is 1-based: day 1 reads slot 0 and day 10 reads slot 9. An empty day gives an empty
        // string.
        if (rFix.ITEM_TYPE[nDay - 1] == 0)
        {
            return strRes;
        }
        strRes = DefsReward.GetRewardNameWithNum(rFix.ITEM_TYPE[nDay - 1], rFix.ITEM_ID[nDay - 1], rFix.ITEM_NUM[nDay - 1], true);

        // Unlike the joined lists, the separator is always appended after the single name.
        strRes += MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PERIOD);

        return strRes;
    }

    ///-----------------------------------------------
    static public InfoWndSprite DateToInfo(int nType, int nID, int nNum, int nX, int nY, WndBase rParent)
	{
		// Builds the sprite from the type alone at nX, nY; unlike FixToInfo, it does not resize
		// the result.
		switch ( (E_REWARD_TYPE)nType )
        {
            case E_REWARD_TYPE.ITEM:    //SE_M_ITEM.dbに登録されている全てのアイテムが対象
                S_FIX_ITEM rItemFix = MgrGVFix.FindDataItem( nID );
                // An item ID missing from the fixed data gives null.
                if( rItemFix == null )
                {
                    return null;
                }
                
                // Sub-category 6 selects IWOfficerFaceSpr; both branches draw the item's IMAGE_ID.
                if( rItemFix.SUB_CATEGORY == 6 )
                {//武将顔
                    return new IWOfficerFaceSpr( rItemFix.IMAGE_ID, nX, nY, rParent );
                }
                else
                {
                    return new IWItemSpr( rItemFix.IMAGE_ID, nX, nY, rParent );
                }
                
            case E_REWARD_TYPE.JEWEL:           //無償 Gem 包石
				// Every non-item type below uses one fixed icon number per type, independent of
				// nID.
				return new IWIconSpr( 210, nX, nY, rParent );
            case E_REWARD_TYPE.MONSTER:				//ガチャ結果を使う
				return new IWIconSpr( 208, nX, nY, rParent );
            case E_REWARD_TYPE.TROPHY:           //PVPランキング포인트
				return new IWIconSpr( 207, nX, nY, rParent );
            case E_REWARD_TYPE.FRIENDSHIP:           //壺Point 友情
				return new IWIconSpr( 206, nX, nY, rParent );
            case E_REWARD_TYPE.FORCE_STONE_LOTTERY_TICKET:         //無償Force Seed 양산석
                return new IWIconSpr( 360, nX, nY, rParent );
            case E_REWARD_TYPE.GUILD_BOSS_STONE:   //Guild Boss Stone
                return new IWIconSpr( 368, nX, nY, rParent );
            case E_REWARD_TYPE.GUILD_BOSS_CRUSH_EFFECT_STONE:   //Guild Boss Destroyer Bonus Stone
                return new IWIconSpr( 369, nX, nY, rParent );
            case E_REWARD_TYPE.GUILD_BOSS_GUILD_POINT_STONE:   //Guild Boss Guild Bonus Stone
                return new IWIconSpr( 370, nX, nY, rParent );
            case E_REWARD_TYPE.GUILD_COLOSSEUM_POINT:           //GuildBattle Point
                return new IWIconSpr(367, nX, nY, rParent);
            case E_REWARD_TYPE.COMPETITION_POINT:           //배틀 Point
                return new IWIconSpr(366, nX, nY, rParent);
            default:
                // Unlisted types log an error, leave the switch and return null.
                Debug.LogError("リワードタイプの定義を追加して下さい:" + (E_REWARD_TYPE)nType );
                break;
        }
		
		return null;
	}
	
	///-----------------------------------------------
	static public string FixToString( S_FIX_PREMIUM_SERVICE_LOGIN_BONUS rFix )
	{
		// Unlike the other single-slot string overloads, this one tolerates a null record and
		// returns an empty string; the amount comes from BONUS_CNT.
		if( rFix == null ) return string.Empty;
		return DefsReward.GetRewardNameWithNum( rFix.BONUS_KIND, rFix.BONUS_ID, rFix.BONUS_CNT );
	}

	///-----------------------------------------------
	static public string FixToString( S_FIX_COMPETITION_FORCE_RANKING_REWARD rFix )
	{
		string				strRes	= string.Empty;
		for( int i = 0; i < 3; ++i )
		{
			// Same three-slot joining rule as the other ranking overloads.
			if( rFix.REWARD_TYPE[i] == 0 )
				continue;
			
			strRes	+= DefsReward.GetRewardNameWithNum( rFix.REWARD_TYPE[i], rFix.REWARD_ID[i], rFix.REWARD_NUM[i], true );
			
			if( i < 2 && rFix.REWARD_TYPE[i+1] != 0 )
			{
				strRes	+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
			}
		}
		
		return strRes;
	}

	///-----------------------------------------------
	static public InfoWndSprite FixToInfo( S_FIX_COMPETITION_FORCE_RANKING_REWARD rFix, int nX, int nY, int nRewardIndex, WndBase rParent )
	{
		int nWH	= 62;
		
		if( rFix == null )
		{
			return null;
		}
		
		// Same three-slot bound, empty-slot check and 62-pixel sizing as the event ranking
		// overload.
		if( nRewardIndex < 0 || nRewardIndex >= 3 )
		{
			return null;
		}
		
		if( rFix.REWARD_NUM[nRewardIndex] == 0 )
		{
			return null;
		}
		
		//アイコン
		InfoWndSprite	rIcon	= DefsReward.GetRewardIcon( rFix.REWARD_TYPE[nRewardIndex], rFix.REWARD_ID[nRewardIndex], rParent );
		if( rIcon == null )
		{
			return null;
		}
		
		rIcon.X			= nX;
		rIcon.Y			= nY;
		rIcon.WIDTH		= nWH;
		rIcon.HEIGHT	= nWH;
		
		return rIcon;
	}

	///-----------------------------------------------
	static public string FixToString( S_FIX_COMPETITION_TOP_RANKING_REWARD rFix )
	{
		string				strRes	= string.Empty;
		for( int i = 0; i < 3; ++i )
		{
			// Same joining rule; a record whose three types are all 0 gives an empty string.
			if( rFix.REWARD_TYPE[i] == 0 )
				continue;
			
			strRes	+= DefsReward.GetRewardNameWithNum( rFix.REWARD_TYPE[i], rFix.REWARD_ID[i], rFix.REWARD_NUM[i], true );
			
			if( i < 2 && rFix.REWARD_TYPE[i+1] != 0 )
			{
				strRes	+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
			}
		}
		
		return strRes;
	}
}
