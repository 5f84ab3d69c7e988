/*
 * Static builders for the game's combo boxes. Each builder makes its list of text entries and
 * passes it to Create. Create replaces any window with the same ID, falls back to the first entry
 * when the selection matches no entry ID, and sizes the combo and its list. Items and AllItems
 * turn enum values into entries whose ID is the member's number and whose text is the member name;
 * NumItems does the same for integers. Some builders number their entries themselves (CreateOrder,
 * CreateRarityFilter, CreateAstralLotComboBox). In those cases the value read back differs from
 * the enum or number shown, and the parent must convert it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game's combo boxes, one builder per kind of choice.
/// Each builder (re)makes a GVComboBtnText child of the parent with one text entry per choice; an
/// entry's ID is the value the parent reads back: the combo posts (int)E_COMMAND_TYPE.COMBO_CHANGE
/// with the chosen entry's ID. The entry whose ID is the given selection is shown; when no entry has
/// that ID the first entry is shown.
/// Entry texts come from the game's own names where it has them (guild policy, ship part kind,
/// guild boss area, sea), numbers for amounts, else the choice's enum member name.
/// </summary>
public class GVWndUtilCombo
{
	// コンボの選択通知（GVComboBtnText が送るコマンド）
	public enum E_COM
	{
		/// <summary>
		/// Every member of these four enums equals COMBO_CHANGE, so a parent can compare the
		/// command type against whichever name it uses and get the same result.
		/// </summary>
		SELECTED	= E_COMMAND_TYPE.COMBO_CHANGE,
		CHANGE_SEL	= E_COMMAND_TYPE.COMBO_CHANGE,
		LEAF_NUM	= E_COMMAND_TYPE.COMBO_CHANGE,
		LAPIS_NUM	= E_COMMAND_TYPE.COMBO_CHANGE,
	}
	public enum E_CMD
	{
		SELECT_VALUE	= E_COMMAND_TYPE.COMBO_CHANGE,
	}
	public enum E_COMMAND
	{
		CHANGE		= E_COMMAND_TYPE.COMBO_CHANGE,
	}
	public enum ENUM_COMMAND
	{
		SEL_FILTER	= E_COMMAND_TYPE.COMBO_CHANGE,
	}

	// 兵科フィルターの標準
	public static readonly List<S_LIST_CARD.E_FILTER> LIST_DEFAULT_FILTER = new List<S_LIST_CARD.E_FILTER>()
	{
		S_LIST_CARD.E_FILTER.ALL,
		S_LIST_CARD.E_FILTER.AP,
		S_LIST_CARD.E_FILTER.BP,
		S_LIST_CARD.E_FILTER.CP,
		S_LIST_CARD.E_FILTER.EV,
	};

	// 武官一覧のソート
	static readonly S_LIST_CARD.E_SORTING[] SORT_OFFICER = new S_LIST_CARD.E_SORTING[]
	{
		S_LIST_CARD.E_SORTING.NEW,			S_LIST_CARD.E_SORTING.CAPTAIN,
		S_LIST_CARD.E_SORTING.LV_DES,		S_LIST_CARD.E_SORTING.LV_ASC,
		S_LIST_CARD.E_SORTING.DEEDS_DES,	S_LIST_CARD.E_SORTING.DEEDS_ASC,
		S_LIST_CARD.E_SORTING.RARITY_DES,	S_LIST_CARD.E_SORTING.RARITY_ASC,
		S_LIST_CARD.E_SORTING.AP_DES,		S_LIST_CARD.E_SORTING.AP_ASC,
		S_LIST_CARD.E_SORTING.BP_DES,		S_LIST_CARD.E_SORTING.BP_ASC,
		S_LIST_CARD.E_SORTING.CP_DES,		S_LIST_CARD.E_SORTING.CP_ASC,
		S_LIST_CARD.E_SORTING.SKILL_DES,	S_LIST_CARD.E_SORTING.SKILL_ASC,
		S_LIST_CARD.E_SORTING.NAME,
	};
	// 能力ソート（AP/BP/CP）
	static readonly S_LIST_CARD.E_SORTING[] SORT_POWER = new S_LIST_CARD.E_SORTING[]
	{
		S_LIST_CARD.E_SORTING.AP_DES,		S_LIST_CARD.E_SORTING.AP_ASC,
		S_LIST_CARD.E_SORTING.BP_DES,		S_LIST_CARD.E_SORTING.BP_ASC,
		S_LIST_CARD.E_SORTING.CP_DES,		S_LIST_CARD.E_SORTING.CP_ASC,
	};

	/// <summary>42 high, the height the sized filters give (82x42), for a combo just above a list (the
	/// present box's, the album's): at the default 100 it lay over the list's first row, which took its taps.</summary>
	const int H_OVER_LIST = 42;

	/// <summary>
	/// Makes the combo: nW/nH of 0 take the default item size; the open list shows nShow rows a column,
	/// its items of the combo's size (the list is sized from it).
	/// </summary>
	protected static GVComboBtnText Create( int nID, int nX, int nY, WndBase rParent, List<SelParamItemText> arItem, int nSel, int nW = 0, int nH = 0, int nShow = SelListText.SP_MAX_ROW )
	{
		// Calling a builder again with the same ID replaces the earlier combo instead of adding a
		// second one.
		MgrWnd.FindDestroy( nID );

		// The selection is matched against entry IDs, not list positions. When it matches none,
		// the first entry's ID is used; an empty list makes arItem[0] throw.
		if( arItem.Find( x => x.ID == (ulong)nSel ) == null )
		{
			nSel = (int)arItem[0].ID;
		}

		// The open list shows min(count, nShow) rows, so 3 entries with the default row count give
		// 3 rows.
		SelParamListText param	= new SelParamListText( Mathf.Min( arItem.Count, nShow ), arItem.Count, arItem );
		// SEL_INDEX is given the selected entry's ID value.
		param.SEL_INDEX		= nSel;
		param.ITEM_WIDTH	= nW;
		param.ITEM_HEIGHT	= nH;
		// The list takes the same width and height as the items; 0 is passed through for the
		// defaults.
		param.LIST_WIDTH	= nW;
		param.LIST_HEIGHT	= nH;

		// The button itself uses the item size, falling back to SelItemBase's size for any
		// dimension given as 0.
		int w	= ( nW != 0 ) ? nW : SelItemBase.CalcWidth();
		int h	= ( nH != 0 ) ? nH : SelItemBase.CalcHeight();
		return MgrWnd.CreateWindow<GVComboBtnText>( new InfoWnd( nID, nX, nY, w, h, rParent ){ PARAM = param } );
	}

	protected static SelParamItemText Item( int nID, string str )
	{
		// All entries share the UI colour and the 16-size font.
		return new SelParamItemText( nID, str, DefsCol.UI, MgrSystem.FS_W16 );
	}

	// 列挙値の一覧から
	protected static List<SelParamItemText> Items<T>( IEnumerable<T> arValue )
	{
		List<SelParamItemText> arItem = new List<SelParamItemText>();
		foreach( T v in arValue )
		{
			// Convert.ToInt32 gives the enum member's number as the ID, and ToString gives its
			// name as the text.
			arItem.Add( Item( System.Convert.ToInt32( v ), v.ToString() ) );
		}
		return arItem;
	}

	// 列挙型の全値から
	protected static List<SelParamItemText> AllItems<T>()
	{
		// Enum.GetValues lists the values sorted by their numbers, so the entries follow that
		// order.
		return Items( (T[])System.Enum.GetValues( typeof(T) ) );
	}

	// 数値の一覧から
	protected static List<SelParamItemText> NumItems( IEnumerable<int> arValue )
	{
		List<SelParamItemText> arItem = new List<SelParamItemText>();
		foreach( int n in arValue )
		{
			// Each number is both the entry's ID and its text.
			arItem.Add( Item( n, n.ToString() ) );
		}
		return arItem;
	}

	/*===============================================*/
	// 武官

	// 兵科フィルター
	public static GVComboBtnText CreateLinage( int nID, List<S_LIST_CARD.E_FILTER> arFilter, int nX, int nY, WndBase rParent, int nSel = 0, int nW = 0, int nH = 0 )
	{
		// Same build as CreateAwakeBreakFilter; the caller chooses which filters appear and in
		// what order.
		return Create( nID, nX, nY, rParent, Items( arFilter ), nSel, nW, nH );
	}
	// 訓練/限界突破フィルター
	public static GVComboBtnText CreateAwakeBreakFilter( int nID, List<S_LIST_CARD.E_FILTER> arFilter, int nX, int nY, WndBase rParent, int nSel, int nW = 0, int nH = 0 )
	{
		return Create( nID, nX, nY, rParent, Items( arFilter ), nSel, nW, nH );
	}
	// 武官ソート
	public static GVComboBtnText CreateSort( int nID, int nX, int nY, WndBase rParent, int nSel = 0, int nW = 0, int nH = 0 )
	{
		// The default nSel of 0 shows the first entry when no sort has the number 0.
		return Create( nID, nX, nY, rParent, Items( SORT_OFFICER ), nSel, nW, nH );
	}
	// 奪還戦編成のソート
	public static GVComboBtnText CreateConquestOrgnaizeSort( int nID, int nX, int nY, WndBase rParent, int nSel = 0, int nW = 0, int nH = 0 )
	{
		// NEW, then the two level sorts, then the six power sorts from SORT_POWER: nine entries.
		List<S_LIST_CARD.E_SORTING> arSort = new List<S_LIST_CARD.E_SORTING>(){ S_LIST_CARD.E_SORTING.NEW, S_LIST_CARD.E_SORTING.LV_DES, S_LIST_CARD.E_SORTING.LV_ASC };
		arSort.AddRange( SORT_POWER );
		return Create( nID, nX, nY, rParent, Items( arSort ), nSel, nW, nH );
	}
	// 育成ターゲットのソート
	public static GVComboBtnText CreateSortForTargetSelection( int nID, int nX, int nY, WndBase rParent, int nSel )
	{
		// Same sorts as CreateSort, at the default size.
		return Create( nID, nX, nY, rParent, Items( SORT_OFFICER ), nSel );
	}
	// 育成素材のソート（スキル優先を含む）
	public static GVComboBtnText CreateSortForMaterialSelection( int nID, int nX, int nY, WndBase rParent, int nSel )
	{
		List<S_LIST_CARD.E_SORTING> arSort = new List<S_LIST_CARD.E_SORTING>()
		{
			S_LIST_CARD.E_SORTING.NEW,
			S_LIST_CARD.E_SORTING.LV_DES,				S_LIST_CARD.E_SORTING.LV_ASC,
			S_LIST_CARD.E_SORTING.RARITY_DES,			S_LIST_CARD.E_SORTING.RARITY_ASC,
			S_LIST_CARD.E_SORTING.SKILL_DES_PRIOTIRY,	S_LIST_CARD.E_SORTING.SKILL_ASC_PRIORITY,
			S_LIST_CARD.E_SORTING.NAME,
		};
		// Unlike the officer sort, this uses the two SKILL..PRIORITY sorts and has no power sorts.
		return Create( nID, nX, nY, rParent, Items( arSort ), nSel );
	}
	// URキーマン素材のソート
	public static GVComboBtnText CreateURKeyManOfficerSort( int nID, int nX, int nY, WndBase rParent, int nSel )
	{
		List<S_LIST_CARD.E_SORTING> arSort = new List<S_LIST_CARD.E_SORTING>()
		{
			S_LIST_CARD.E_SORTING.NEW,
			S_LIST_CARD.E_SORTING.LV_DES,		S_LIST_CARD.E_SORTING.LV_ASC,
			S_LIST_CARD.E_SORTING.RARITY_DES,	S_LIST_CARD.E_SORTING.RARITY_ASC,
		};
		arSort.AddRange( SORT_POWER );
		arSort.Add( S_LIST_CARD.E_SORTING.NAME );
		// NEW, the level and rarity pairs, the six power sorts and then NAME: twelve entries.
		return Create( nID, nX, nY, rParent, Items( arSort ), nSel );
	}
	// UR武官（交渉）のソート
	public static GVComboBtnText CreateUROfficerSort( int nID, int nX, int nY, WndBase rParent, int nSel )
	{
		List<S_LIST_CARD.E_SORTING> arSort = new List<S_LIST_CARD.E_SORTING>(){ S_LIST_CARD.E_SORTING.NEGOTIATIONS };
		arSort.AddRange( SORT_POWER );
		arSort.Add( S_LIST_CARD.E_SORTING.NAME );
		// NEGOTIATIONS first, then the power sorts and NAME.
		return Create( nID, nX, nY, rParent, Items( arSort ), nSel );
	}
	// 図鑑武官のソート
	public static GVComboBtnText CreateAlbumSort( int nID, int nX, int nY, WndBase rParent, int nSel )
	{
		List<S_LIST_CARD.E_SORTING> arSort = new List<S_LIST_CARD.E_SORTING>(){ S_LIST_CARD.E_SORTING.NAME };
		arSort.AddRange( SORT_POWER );
		arSort.Add( S_LIST_CARD.E_SORTING.SKILL );
		arSort.Add( S_LIST_CARD.E_SORTING.STORY );
		// Sized to H_OVER_LIST to match the other combos placed over a list.
		return Create( nID, nX, nY, rParent, Items( arSort ), nSel, SelItemBase.CalcWidth(), H_OVER_LIST );
	}
	// 素材のLv/種類フィルター（0:全て 1:Lv1のみ 2:NPのみ 3:スキルカードのみ 4:スキルなしのみ）
	public static GVComboBtnText CreateLV2Filter( int nID, int nX, int nY, WndBase rParent, int nSel )
	{
		// The IDs are fixed at 0 to 4; only LV1 and NP have literal texts, and the rest use enum
		// member names.
		List<SelParamItemText> arItem = new List<SelParamItemText>()
		{
			Item( 0, S_LIST_CARD.E_FILTER.ALL.ToString() ),
			Item( 1, "LV1" ),
			Item( 2, "NP" ),
			Item( 3, S_LIST_CARD.E_FILTER.SKILL_CARD.ToString() ),
			Item( 4, S_LIST_CARD.E_FILTER.NOT_SKILL_CARD.ToString() ),
		};
		return Create( nID, nX, nY, rParent, arItem, nSel );
	}
	// 素材のレアリティフィルター（UR育成時はHR_BELOWがなく、IDはひとつずつ下がる）
	public static GVComboBtnText CreateRarityFilter( int nID, int nX, int nY, WndBase rParent, int nSel, bool bUR )
	{
		List<SelParamItemText> arItem = new List<SelParamItemText>();
		// With bUR the loop starts at member 1, and each ID is the member's number minus 1. For
		// example, member 2 is listed with ID 1, so the caller adds 1 back.
		int nShift = bUR ? 1 : 0;
		for( int i = nShift; i <= (int)GVWndCharaBring.E_RARITY_FILTER.ALL; i++ )
		{
			arItem.Add( Item( i - nShift, ((GVWndCharaBring.E_RARITY_FILTER)i).ToString() ) );
		}
		return Create( nID, nX, nY, rParent, arItem, nSel );
	}

	/*===============================================*/
	// 艦船

	// 編成順（0～3:1～4番 4:順番なし）
	public static GVComboBtnText CreateOrder( int nID, int nY, int nX, WndBase rParent, int nSel )
	{
		// The signature takes nY before nX, but Create receives them in x, y order. The entries
		// read 1 to 4 but have IDs 0 to 3, and a final "--" has ID 4.
		List<SelParamItemText> arItem = NumItems( new int[]{ 1, 2, 3, 4 } );
		for( int i = 0; i < arItem.Count; i++ )
		{
			arItem[i].ID = (ulong)i;
		}
		arItem.Add( Item( 4, "--" ) );
		// 1～4番以外は順番なし
		if( nSel < 0 || nSel > 4 )
		{
			// Any selection outside 0 to 4 shows "--"; for example, -1 becomes 4.
			nSel = 4;
		}
		return Create( nID, nX, nY, rParent, arItem, nSel );
	}
	// 船装備の部位フィルター（0:全て）
	public static GVComboBtnText CreateShipPartFilter( int nID, int nX, int nY, WndBase rParent, int nSel )
	{
		List<SelParamItemText> arItem = new List<SelParamItemText>();
		foreach( E_SHIP_EQUIPMENT_KIND e in System.Enum.GetValues( typeof(E_SHIP_EQUIPMENT_KIND) ) )
		{
			// INVALID is shown with the ALL filter's name, so it works as "everything"; the other
			// kinds use their part-kind names and keep their enum numbers as IDs.
			string str = ( e == E_SHIP_EQUIPMENT_KIND.INVALID ) ? S_LIST_CARD.E_FILTER.ALL.ToString() : S_INFO_SHIP_PART.GetKindName( (int)e );
			arItem.Add( Item( (int)e, str ) );
		}
		return Create( nID, nX, nY, rParent, arItem, nSel );
	}

	/*===============================================*/
	// 個数

	// 使用数（1～nMax）
	public static GVComboBtnText CreateUseNum( int nID, int nMax, int nX, int nY, WndBase rParent, int nSel )
	{
		List<int> arNum = new List<int>();
		// Entries run from 1 to nMax; an nMax below 1 leaves the list empty.
		for( int i = 1; i <= nMax; i++ )
		{
			arNum.Add( i );
		}
		return Create( nID, nX, nY, rParent, NumItems( arNum ), nSel );
	}
	// 使用数（指定の値から）
	public static GVComboBtnText CreateUseNum( int nID, int nShow, int nX, int nY, WndBase rParent, int[] arNum, int nSel, int nW, int nH )
	{
		// Here the caller sets the number of visible rows and the size.
		return Create( nID, nX, nY, rParent, NumItems( arNum ), nSel, nW, nH, nShow );
	}
	// 拠点施設の出し入れ量（施設の単位ごと、上限 nMax まで）
	public static GVComboBtnText CreateHomebaseFacilityUseNum( int nID, int nMax, E_HOMEBASE_FACILITY_TYPE eType, int nX, int nY, WndBase rParent, int nSel, int nW, int nH )
	{
		// The step is 10000 for CASH_BOX and 1000 otherwise. With nMax 25000 and the cash box, the
		// loop gives 10000 and 20000, and 25000 is then added below.
		int nStep = ( eType == E_HOMEBASE_FACILITY_TYPE.CASH_BOX ) ? 10000 : 1000;
		List<int> arNum = new List<int>();
		for( int n = nStep; n <= nMax; n += nStep )
		{
			arNum.Add( n );
		}
		// 単位に満たない端数の上限もえらべる
		if( nMax > 0 && nMax % nStep != 0 )
		{
			arNum.Add( nMax );
		}
		return Create( nID, nX, nY, rParent, NumItems( arNum ), nSel, nW, nH );
	}
	// アストラル抽選の種類（ID は E_LOTTERY_BOX_LOT の値から1引いたもの）
	public static GVComboBtnText CreateAstralLotComboBox( int nID, int nX, int nY, WndBase rParent, int nSel )
	{
		List<SelParamItemText> arItem = new List<SelParamItemText>();
		// All members from NORMAL to PREMIERE are listed, each with ID one less than its number,
		// so the caller adds 1 to get the lot type.
		for( int i = (int)E_LOTTERY_BOX_LOT.NORMAL; i <= (int)E_LOTTERY_BOX_LOT.PREMIERE; i++ )
		{
			arItem.Add( Item( i - 1, ((E_LOTTERY_BOX_LOT)i).ToString() ) );
		}
		return Create( nID, nX, nY, rParent, arItem, nSel );
	}

	/*===============================================*/
	// 一覧の絞込み/ソート

	public static GVComboBtnText CreateDiscoverFilter( int nID, int nX, int nY, WndBase rParent )
	{
		// The selection is always the entry numbered 0, or the first entry if none has that
		// number.
		return Create( nID, nX, nY, rParent, AllItems<E_DIG_DISCOV_KIND>(), 0, SelItemBase.CalcWidth(), H_OVER_LIST );
	}
	public static GVComboBtnText CreateSortForDiscover( int nID, int nX, int nY, WndBase rParent, int nSel )
	{
		return Create( nID, nX, nY, rParent, AllItems<S_INFO_DISCOVER.E_SORT>(), nSel, SelItemBase.CalcWidth(), H_OVER_LIST );
	}
	public static GVComboBtnText CreateTradeGoodsFilter( int nID, int nX, int nY, WndBase rParent, int nSel = 0 )
	{
		return Create( nID, nX, nY, rParent, AllItems<E_TRADEGOODS_CLASS>(), nSel, SelItemBase.CalcWidth(), H_OVER_LIST );
	}
	public static GVComboBtnText CreateSortForTradeGoods( int nID, int nX, int nY, WndBase rParent, int nSel )
	{
		return Create( nID, nX, nY, rParent, AllItems<GVWndAlbumTrade.E_SORT>(), nSel, SelItemBase.CalcWidth(), H_OVER_LIST );
	}
	public static GVComboBtnText CreatePortsFilter( int nID, int nX, int nY, WndBase rParent )
	{
		return Create( nID, nX, nY, rParent, AllItems<GVWndAlbumPort.E_SORTING>(), 0, SelItemBase.CalcWidth(), H_OVER_LIST );
	}
	public static GVComboBtnText CreateIdleItemFilter( int nID, int nX, int nY, WndBase rParent )
	{
		return Create( nID, nX, nY, rParent, AllItems<E_ITEM_IDLE_ITEM>(), 0 );
	}
	public static GVComboBtnText CreatePresentBoxFilter( int nID, int nX, int nY, WndBase rParent )
	{
		List<GVWndPresentBox.E_TAB_KIND> arKind = new List<GVWndPresentBox.E_TAB_KIND>();
		// Every tab kind from ALL up to, but not including, MAX is listed.
		for( GVWndPresentBox.E_TAB_KIND e = GVWndPresentBox.E_TAB_KIND.ALL; e < GVWndPresentBox.E_TAB_KIND.MAX; e++ )
		{
			arKind.Add( e );
		}
		return Create( nID, nX, nY, rParent, Items( arKind ), 0, SelItemBase.CalcWidth(), H_OVER_LIST );
	}
	public static GVComboBtnText CreateQuestMiddleFilter( int nID, int nX, int nY, WndBase rParent )
	{
		return Create( nID, nX, nY, rParent, AllItems<GVWndQuestMiddleList.E_FILTER>(), 0 );
	}
	public static GVComboBtnText CreateKeyMapBonusFilter( int nID, int nX, int nY, WndBase rParent )
	{
		return Create( nID, nX, nY, rParent, AllItems<S_FIX_ARRAY_KEYMAP_BONUS.E_FILTER>(), 0 );
	}
	public static GVComboBtnText CreateKeyMapBonusSort( int nID, int nX, int nY, WndBase rParent )
	{
		return Create( nID, nX, nY, rParent, AllItems<S_FIX_ARRAY_KEYMAP_BONUS.E_SORT>(), 0 );
	}

	/*===============================================*/
	// ギルド

	// ギルド理念（bAny: 指定なしを含む）
	public static GVComboBtnText CreateGuildPolicy( int nID, int nX, int nY, WndBase rParent, E_GUILD_POLICY eSel, bool bAny )
	{
		List<SelParamItemText> arItem = new List<SelParamItemText>();
		foreach( E_GUILD_POLICY e in System.Enum.GetValues( typeof(E_GUILD_POLICY) ) )
		{
			// INVALID, the "any" choice, is listed only when bAny is true.
			if( e == E_GUILD_POLICY.INVALID && bAny == false )
			{
				continue;
			}
			arItem.Add( Item( (int)e, MgrGVPlayer.GUILD.GetPolicyMsg( e ) ) );
		}
		// The selection is the policy's number, so a non-listed INVALID falls back to the first
		// entry.
		return Create( nID, nX, nY, rParent, arItem, (int)eSel );
	}
	// ギルドLv検索
	public static GVComboBtnText CreateGuildLv( int nID, int nX, int nY, WndBase rParent, E_GUILD_LV_SEARCH eSel )
	{
		return Create( nID, nX, nY, rParent, AllItems<E_GUILD_LV_SEARCH>(), (int)eSel );
	}
	// ギルドボス海域（ID は海域ID）
	public static GVComboBtnText CreateEffectAreaSort( int nID, int nX, int nY, int[] arAreaID, WndBase rParent, int nSelAreaID )
	{
		List<SelParamItemText> arItem = new List<SelParamItemText>();
		foreach( int nArea in arAreaID )
		{
			// Each area ID must exist in the fixed data, since the lookup result is used directly;
			// the entry's ID is the area ID itself.
			arItem.Add( Item( nArea, MgrGVFix.FindDataGuildBossArea( nArea ).AREA_NAME ) );
		}
		return Create( nID, nX, nY, rParent, arItem, nSelAreaID );
	}

	/*===============================================*/
	// キーマップ

	/// <summary>
	/// Sea chart switch button: titled with the sea of the chart nTargetID (the first of arKeyMapID
	/// when none is given); a press posts E_COMMAND_TYPE.COMMAND to the parent, which opens the selector.
	/// </summary>
	public static WndBase CreateKeyMapComboBox( int nID, int nX, int nY, WndBase rParent, List<int> arKeyMapID, int nTargetID )
	{
		MgrWnd.FindDestroy( nID );

		// A target of 0 falls back to the first chart; with an empty list it stays 0.
		if( nTargetID == 0 && arKeyMapID.Count > 0 )
		{
			nTargetID = arKeyMapID[0];
		}
		// This is a plain button of fixed size 323 by 57, not a GVComboBtnText; it has no entries
		// of its own.
		IWBtnBtn iwBtn = new IWBtnBtn( nID, 1, nX, nY, 323, 57, rParent );
		S_FIX_KEYMAP rKeyMap = MgrGVFix.FindDataKeyMap( nTargetID );
		// The title comes from the chart's sea; when the chart or the sea is not found, the title
		// is left empty.
		S_FIX_SEA rSea = ( rKeyMap != null ) ? MgrGVFix.FindDataSea( rKeyMap.SEAMAP_ID ) : null;
		iwBtn.TITLE = ( rSea != null ) ? rSea.NAME : string.Empty;
		return GVWndIconLblBtn.CreateFunc( iwBtn );
	}
}
