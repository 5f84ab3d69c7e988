/*
 * Manages the fleet-organization child window. OnCreate builds an S_ORDER_LIST of the player's
 * ships, taken from the selected preset when its first captain slot is filled and otherwise from
 * the current fleet. It then opens a ship list window and a rental window below it. Order commands
 * from the list update that S_ORDER_LIST, then slide and relabel the list items. GetSetting later
 * reads the items back in order to build an S_ORGANIZE_SETTING with ship and officer UIDs and
 * power totals. Every other method looks up m_arOrder and the child windows by ID, so OnCreate
 * must run first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#region S_ORDER_LIST
/// <summary>
/// Rows of the organization screen. Each S_ORDER keeps its fleet order in nOrder and its current
/// 1-based display row in nRowIndex. After ChangeOrder the list is sorted by nOrder and rows are
/// renumbered to match.
/// </summary>
public class S_ORDER_LIST	:	List<S_ORDER>
{//編成リストの順番制御クラス
	public S_ORDER_LIST()
	:	base()
	{
	}
	//すでにオーダーされている場合は現在表示されてるリスト上であっちにsappしてしまうので制御
	//指定するのは列での指定だとすっきり行くけど行と列は違う
	public void ChangeOrder(int nRow, int nOrder )
	{
		// Moves the ship on display row nRow to order nOrder, then re-sorts and renumbers every
		// row. The state is dumped before and after through LogError, so it shows as errors in the
		// console.
		Debug.LogError("現在のオーダー: ===========> ");
		foreach( S_ORDER val in this )
		{
			val.Print();
		}

		Debug.LogError("指定の変更：=========> ");
		Debug.LogError(nRow + ":" + nOrder);


		// An order above 4 sends the ship to support. It takes order 5, and every other row at 5
		// or more moves up one, so the mover becomes the first support. For example, supports at 5
		// and 6 become 6 and 7.
		if( nOrder > 4 )
		{//サポートに入れる
			int nNewOrder = 5;
			S_ORDER pOrder = Find( k => (k.nRowIndex == nRow) );
			if( pOrder != null )
			{
				pOrder.nOrder = nNewOrder;
			}

			//サポートに入れたから順番を追加しないといけない
			foreach( S_ORDER pList in this )
			{
				if( pList.nRowIndex != nRow )
				{
					if( pList.nOrder >= nNewOrder )
					{
						pList.nOrder += 1;
					}
				}
			}
		}
		else
		{
			// For orders 1 to 4, a ship already holding that order swaps orders with the mover. If
			// that ship is the mover itself, nothing changes. If no ship holds the order, the
			// mover takes it and its old order is left empty.
			S_ORDER pOrderFind = Find( k => ( k.nOrder == nOrder ) );
			if( pOrderFind != null )
			{//現在指定のオーダーが設定されている船がある
				if( nRow != pOrderFind.nRowIndex )
				{//入れ替え
					SwapOrder(nRow, pOrderFind.nRowIndex);
				}
			}
			else
			{//設定されてない
				S_ORDER pOrder = Find(k => (k.nRowIndex == nRow));
				if (pOrder != null)
				{
					pOrder.nOrder = nOrder;
				}
			}
		}

		//オーダーでソートをかけ直し
		SortByOrder();

		// nRowBefore keeps the old row so the view can work out how far to slide each item. Rows
		// become 1..n in sorted order, and support orders are compacted to 5, 6, 7 and so on:
		// orders 1,2,6,7 become 1,2,5,6. List.Sort is not stable, so rows with equal orders may
		// come out in either sequence.
		int nRefreshRow = 1;
		int nSupportOrder = 5;
		foreach( S_ORDER pList in this )
		{
			pList.nRowBefore = pList.nRowIndex;
			pList.nRowIndex = nRefreshRow;

			//サポートオーダーの補正を入れる
			if(pList.nOrder >= nSupportOrder)
			{
				pList.nOrder = nSupportOrder;
				++nSupportOrder;
			}

			++nRefreshRow;
		}

		Debug.LogError("現在のオーダー: ===========> ");
		foreach( S_ORDER val in this )
		{
			val.Print();
		}

	}

	/// <summary>
	/// Linear scan; true if any row currently holds nOrder.
	/// </summary>
	public bool IsContainOrder(int nOrder)
	{
		foreach( S_ORDER val in this )
		{
			if( val.nOrder == nOrder )
			{
				return true;
			}
		}

		return false;
	}


	//2列を入れ替え
	protected void SwapOrder(int nRow1, int nRow2)
	{
		// Swaps only the nOrder values; rows stay put until ChangeOrder renumbers them. Does
		// nothing if either row is not in the list.
		S_ORDER pOrder1 = Find( k => ( k.nRowIndex == nRow1 ) );
		S_ORDER pOrder2 = Find(k => (k.nRowIndex == nRow2));
		if( pOrder1 == null || pOrder2 == null )
		{
			return ;
		}

		int nTmp = pOrder1.nOrder;
		pOrder1.nOrder = pOrder2.nOrder;
		pOrder2.nOrder = nTmp;
	}

	//ソートをかける
	protected void SortByOrder()
	{
		// Sorts ascending by nOrder using S_ORDER_COMPARER.
		Sort( new S_ORDER_COMPARER() );
	}
}

/// <summary>
/// One ship row. nDefaultListIndex is set once in OnCreate to the row minus 1, which is the index
/// of its list item. It never changes, so the item can still be found after rows move.
/// </summary>
public class S_ORDER
{
	public int nDefaultListIndex;
	public int nRowIndex;
	public int nRowBefore;
	public int nOrder;
	public S_INFO_UID rShipUID;
	public S_INFO_UID rAPUID;
	public S_INFO_UID rCPUID;
	public S_INFO_UID rBPUID;

	public S_ORDER()
	{
	}

	public void Print()
	{
		// Dereferences rShipUID, so it needs a ship UID to be set.
		Debug.LogError(nRowIndex + ":" + nOrder + " UID:" + rShipUID.ID + " <== " + nRowBefore)	;
	}
}

/// <summary>
/// Sorts ascending by nOrder. A null entry sorts before any non-null one, and two nulls compare
/// equal.
/// </summary>
public class S_ORDER_COMPARER : IComparer<S_ORDER>
{
	public S_ORDER_COMPARER()
	{
	}

	// 比較クラステスト
	public int Compare(S_ORDER r1, S_ORDER r2)
	{
		if ((r1 == null) && (r2 == null))
		{
			return 0;
		}

		if (r1 == null)
		{
			return -1;
		}

		if (r2 == null)
		{
			return 1;
		}

		if (r1.nOrder < r2.nOrder)
		{
			return -1;
		}

		if (r1.nOrder > r2.nOrder)
		{
			return 1;
		}
		
		return 0;
	}
}
#endregion


public class GVChildOrganizeShip : ChildBase
{
	#region MEMBER-VARIABLE

	/// <summary>
	/// Both IDs are taken from MgrWnd when the instance is made and are used to find the child
	/// windows and route their commands.
	/// </summary>
	private int ID_CHILD_LIST_SHIP = MgrWnd.GetNewWindowID();
	private int ID_CHILD_RENTAL = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Number of rows passed to the list window's height calculation, which also sets where the
	/// rental window sits.
	/// </summary>
	private const int ROW_MAX = 2;
	/// <summary>
	/// Current selection target. It starts as the order-1 ship, is replaced by selection commands,
	/// and is set to a zero UID or null by rental commands. GetSetting copies it out as m_rSelShip.
	/// </summary>
	private	S_INFO_UID			m_rSelUID = null;
	private S_ORDER_LIST		m_arOrder = null;
	#endregion

	public S_ORDER_LIST ORDER
	{
		get{ return m_arOrder; }
	}

	#region METHOD-FUNCTION

	public GVChildOrganizeShip()
	: base()
	{
	}

	// Use this for initialization
	void Start()
	{
		base.Start();
	}
	
	// Update is called once per frame
	void Update()
	{
		base.Update();
	}


	/// <summary>
	/// Reads the preset when its captain slot 0 is filled and the fleet otherwise. The same test
	/// chooses the source of the ship rows below.
	/// </summary>
	public override void OnCreate()
	{
		//プリセットが選択されている場合はこちらを参照する
		int nPresetNo = MgrGVPlayer.PRESET.PRESET_NO;
		//司令官がプリセットされているかどうかで参照先を変える
		if( MgrGVPlayer.PRESET.PRESET_LIST[nPresetNo].IsCaptainEmpty(0) == false )
		{
			//指定旗艦を設定する
			m_rSelUID = MgrGVPlayer.PRESET.PRESET_LIST[nPresetNo].GetShipUIDbyOrder(1);
		}
		else
		{
			//指定旗艦を設定する
			m_rSelUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(1);
		}


		m_arOrder = new S_ORDER_LIST();

		int nRow = 1;

		// Scans 15 slots and skips any ship with ID 0. nRow only advances for kept ships, so rows
		// stay contiguous: ships in slots 0 and 2 get rows 1 and 2 and default indices 0 and 1.
		for( int nI=0; nI<15; nI++ )
		{
			S_INFO_UID rShipUID;
			S_INFO_UID rAPUID;
			S_INFO_UID rCPUID;
			S_INFO_UID rBPUID;
			int nOrder = 0;

			if( MgrGVPlayer.PRESET.PRESET_LIST[nPresetNo].IsCaptainEmpty(0) == false )
			{
				//プリセットの連携先が選択されている場合はそちらから情報を引き出すように分岐
				//わかりやすいように別で保存してます
				rShipUID = MgrGVPlayer.PRESET.PRESET_LIST[nPresetNo].SHIP_ARRAY[nI];
				rAPUID = MgrGVPlayer.PRESET.PRESET_LIST[nPresetNo].AP_CAP_ARRAY[nI];
				rCPUID = MgrGVPlayer.PRESET.PRESET_LIST[nPresetNo].CP_CAP_ARRAY[nI];
				rBPUID = MgrGVPlayer.PRESET.PRESET_LIST[nPresetNo].BP_CAP_ARRAY[nI];

				nOrder = MgrGVPlayer.PRESET.PRESET_LIST[nPresetNo].GetShipOrderByUID( rShipUID ) ;

			}
			else
			{

				rShipUID = MgrGVPlayer.FLEET.SHIP_ARRAY[nI];
				rAPUID = MgrGVPlayer.FLEET.AP_CAP_ARRAY[nI];
				rCPUID = MgrGVPlayer.FLEET.CP_CAP_ARRAY[nI];
				rBPUID = MgrGVPlayer.FLEET.BP_CAP_ARRAY[nI];
				nOrder = MgrGVPlayer.FLEET.GetShipOrderByUID( rShipUID );
			}

			if( 0 == rShipUID.ID )
			{
				continue;
			}

			S_ORDER rData = new S_ORDER();
			// Matches the ship's position in arParam below, which is the index GetItem is later
			// called with.
			rData.nDefaultListIndex = nRow - 1;
			rData.nRowIndex = nRow;
			rData.rShipUID = rShipUID;
			rData.rAPUID = rAPUID;
			rData.rCPUID = rCPUID;
			rData.rBPUID = rBPUID;
			rData.nOrder = nOrder;

			//S_ORDER_LISTに追加
			m_arOrder.Add( rData );

			++nRow;
		}





		//infoWndの作成
		InfoWnd rWnd = new InfoWnd( ID_CHILD_LIST_SHIP
			, 0
			, 0, 
			GVChildListOrgShip.CalcWidth(),
			GVChildListOrgShip.CalcHeight (ROW_MAX),
			this );
		//（ボタン用parameter生成 aryShipParam）
		List<GVSPItemOrgShip> arParam = new List<GVSPItemOrgShip>();

		// j counts the filled items; SetShift alternates 0 and 1 between neighbours.
		int j = 0;
		foreach( S_ORDER pOrder in m_arOrder )
		{
			//item-parameter設定
			GVSPItemOrgShip rItemParam = new GVSPItemOrgShip(pOrder.nRowIndex);
			rItemParam.SetInfo(	pOrder.nOrder, 
								pOrder.rShipUID, 
								pOrder.rAPUID, 
								pOrder.rCPUID, 
								pOrder.rBPUID);
			rItemParam.SetShift( j%2 );

			arParam.Add( rItemParam );

			j++;
		}

		// Pads the list to at most 12 items with empty slots. Slots at or beyond the player's max
		// ship count show a level lock, and slots whose lock level is above MAX_LEVEL are left
		// out. Example: 3 ships, max ship 5, MAX_LEVEL 80 gives unlocked slots 3 and 4, locks 50
		// to 80 for slots 5 to 8, and slots 9 to 11 (90 to 110) dropped.
		for (int i = j; i < 12; i++)
		{
			GVSPItemOrgShip rItemParam = new GVSPItemOrgShip(j);
			rItemParam.SetShift(i % 2);

			int nLimtLv = CalcLimitLevel(i);
			if (i >= MgrGVPlayer.STATUS.GetMaxShip(0))
			{
				rItemParam.SetLimitLv(nLimtLv);
			}

			if (nLimtLv <= MgrGVPlayer.STATUS.MAX_LEVEL)
			{
				arParam.Add(rItemParam);
			}
		}
		
		//list-parameter
		rWnd.PARAM = new GVSPListOrgShip(ROW_MAX, arParam.Count, arParam);

		MgrWnd.CreateWindow<GVChildListOrgShip>( rWnd );
		

		int nPosX = 0;
		// Places the rental window directly below the list window.
		int nPosY = GVChildListOrgShip.CalcHeight(ROW_MAX);
		int nW = GVChildOrgRental.CalcWidth();
		int nH = GVChildOrgRental.CalcHeight();

		//レンタルボタン生成

		InfoWnd rWndRental = new InfoWnd(
			ID_CHILD_RENTAL,
			nPosX, nPosY,
			nW, nH,
			this);
		MgrWnd.CreateWindow<GVChildOrgRental>( rWndRental );


		//コマンド登録
		RegCommand( ID_CHILD_LIST_SHIP, new CmdTable( FUNC_CHILD_LIST_SHIP) );
		RegCommand( ID_CHILD_RENTAL, new CmdTable ( FUNC_CHILD_RENTAL) );
		
		
		// Runs after the children and commands are set up.
		base.OnCreate();
	}

	/// <summary>
	/// Updates the list view from rows already renumbered by S_ORDER_LIST.ChangeOrder. The first
	/// pass slides each moved item by its row change times the item height over 0.5 seconds: row 3
	/// to row 1 moves it by -2 heights. The second pass relabels every item with its order.
	/// </summary>
	public void ChangeOrder(S_ORDER_LIST rOrderList)
	{
		GVChildListOrgShip pListOrgShip = MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListOrgShip;
		if( pListOrgShip == null )
		{
			return ;
		}

		//選択BOXを列数の分、移動させる
		foreach( S_ORDER pOrder in rOrderList )
		{
			GVSelItemOrgShip pItemOrgShip = pListOrgShip.GetItem( pOrder.nDefaultListIndex ) as GVSelItemOrgShip;
			if( pItemOrgShip == null )
			{
				continue;
			}

			if( pOrder.nRowIndex != pOrder.nRowBefore )
			{
				int		nSubRow = pOrder.nRowIndex - pOrder.nRowBefore;
				int		nMove = nSubRow * GVSelItemOrgShip.CalcHeight();
					
				pItemOrgShip.SetTweenTrans(
								S_INFO_TWEEN_BASE.E_TWEEN.SIN,
								new Vector2( 0.0f, (float)nMove ),
								0.5f,
								null,
								0.0f);

				int nRow = pOrder.nRowIndex;

				pItemOrgShip.SetIndex( nRow );
			}

		}

		//リストの書き換えを行う
		foreach( S_ORDER pOrder in rOrderList )
		{
			
			GVSelItemOrgShip pItemOrgShip = pListOrgShip.GetItem( pOrder.nDefaultListIndex ) as GVSelItemOrgShip;
			if( pItemOrgShip == null )
			{
				continue;
			}

			int		nOrder = pOrder.nOrder;

			pItemOrgShip.SetOrder( nOrder );

		}
	}

	/// <summary>
	/// Walks orders 1 to 15; the three lists are indexed by order minus 1. They need an entry for
	/// each order present whose list item exists.
	/// </summary>
	public void RefreshCaptain( List<S_INFO_UID> arAPCap, List<S_INFO_UID> arBPCap, List<S_INFO_UID> arCPCap )
	{
		GVChildListOrgShip pListOrgShip = MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListOrgShip;
		if( pListOrgShip == null )
		{
			return ;
		}

		for( int nOrderIndex=0; nOrderIndex<15; nOrderIndex++ )
		{
			int			nTargetOrder = nOrderIndex + 1;
			S_ORDER		pOrder = m_arOrder.Find( k => ( k.nOrder == nTargetOrder ) );
			if( pOrder != null )
			{
				GVSelItemOrgShip pItemOrgShip = pListOrgShip.GetItem( pOrder.nDefaultListIndex ) as GVSelItemOrgShip;
				if( pItemOrgShip == null )
				{
					continue;
				}

				pItemOrgShip.SetOfficerUID(	E_OFFICER_POW_KIND.AP, arAPCap[ nOrderIndex ] );
				pItemOrgShip.SetOfficerUID(	E_OFFICER_POW_KIND.BP, arBPCap[ nOrderIndex ] );
				pItemOrgShip.SetOfficerUID(	E_OFFICER_POW_KIND.CP, arCPCap[ nOrderIndex ] );
			}
		}
	}

	/// <summary>
	/// 振り分け出力関連のクラスを渡すとゲーム用のデータを渡してくれる
	/// </summary>
	/// <returns></returns>
	public bool GetSetting( ref S_ORGANIZE_SETTING rSetting )
	{
		// Returns false without changing rSetting if the list window is gone.
		GVChildListOrgShip pListOrgShip = MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListOrgShip;
		if( pListOrgShip == null )
		{
			return false;
		}

		rSetting.m_rSelShip = m_rSelUID;

		//4隻選択されて入ること
		byte	byCnt = 0;

		// Clears and zeroes the outputs first, because rSetting may hold values from a previous
		// call.
		rSetting.m_arShipUID.Clear();
		rSetting.m_arCapAPUID.Clear();
		rSetting.m_arCapBPUID.Clear();
		rSetting.m_arCapCPUID.Clear();

		rSetting.m_nTotalAP = 0;
		rSetting.m_nTotalCP = 0;
		rSetting.m_nTotalBP = 0;

		rSetting.m_nRentalKeyMapBonusAP = 0;
		rSetting.m_nRentalKeyMapBonusBP = 0;
		rSetting.m_nRentalKeyMapBonusCP = 0;

		// Walks orders 1 to 15. An unused order adds zero UIDs as a placeholder, so list index i
		// matches order i+1 for the bonus step below.
		for( int i=0; i<15; i++ )
		{
			int			nTargetOrder = i + 1;
			S_ORDER		pOrder = m_arOrder.Find( k => ( k.nOrder == nTargetOrder ) );
			if(	pOrder == null )
			{
				rSetting.m_arShipUID.Add( new S_INFO_UID( 0 ) );
				rSetting.m_arCapAPUID.Add( new S_INFO_UID( 0 ) );
				rSetting.m_arCapCPUID.Add( new S_INFO_UID( 0 ) );
				rSetting.m_arCapBPUID.Add( new S_INFO_UID( 0 ) );
			}
			else
			{
				GVSelItemOrgShip pItemOrgShip = pListOrgShip.GetItem( pOrder.nDefaultListIndex ) as GVSelItemOrgShip;
				if( pItemOrgShip == null )
				{
					continue;
				}
				rSetting.m_arShipUID.Add( pItemOrgShip.GetShipUID() );
				rSetting.m_arCapAPUID.Add( pItemOrgShip.GetOfficerUID( E_OFFICER_POW_KIND.AP ) );
				rSetting.m_arCapCPUID.Add( pItemOrgShip.GetOfficerUID( E_OFFICER_POW_KIND.CP ) );
				rSetting.m_arCapBPUID.Add( pItemOrgShip.GetOfficerUID( E_OFFICER_POW_KIND.BP ) );

				//合計値計算
				if( pOrder.nOrder <= 4 )
				{
					++byCnt;

					S_INFO_CARD pApCard = MgrGVPlayer.CARD_LIST.Find( pItemOrgShip.GetOfficerUID( E_OFFICER_POW_KIND.AP ) );
					if( pApCard != null )
					{
						// During a category event, the killer ratio scales AP as a percentage with
						// integer division: power 1200 at ratio 150 gives 1800, and 1001 at 150
						// gives 1501.
						int nTotalApEx = pApCard.GetPower(E_OFFICER_POW_KIND.AP);

						//イベントボーナスがある場合
						if (MgrGVPlayer.EVENT_LIST.IsCateEventEffect() == true)
						{
							S_FIX_ARRAY_EVENT_KILLERCARD arEventKillerCard = MgrGVFix.GetArrayEventKillerCard();
							S_FIX_EVENT_KILLERCARD pEventKillerCard = arEventKillerCard.FindByEventID(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
							int nKillerRatio = pEventKillerCard.GetKillerCardRatio( (ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID, pApCard.ID);
							//キラーカード
							if (nKillerRatio != 100)
							{//補正かかってるのは確定()
								nTotalApEx = nTotalApEx * nKillerRatio / 100;
							}
						}

						rSetting.m_nTotalAP += nTotalApEx;
					}

					S_INFO_CARD pBpCard = MgrGVPlayer.CARD_LIST.Find( pItemOrgShip.GetOfficerUID( E_OFFICER_POW_KIND.BP ) );
					if( pBpCard != null )
					{
						//バトルでも出来る様にしとく
						int nTotalBpEx = pBpCard.GetPower(E_OFFICER_POW_KIND.BP);

						//補正がある
						if (MgrGVPlayer.EVENT_LIST.IsBattleEventEffect() == true)
						{
							// BP uses the battle-event flag and a direct lookup by event ID, not
							// the array search used for AP.
							S_FIX_EVENT_KILLERCARD pEventKillerCard = MgrGVFix.FindDataEventKillerCard(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
							//キラーカード100以外だったら補正かかってるよ
							int nKillerRatio = pEventKillerCard.GetKillerCardRatio((ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID, pBpCard.ID);
							if (nKillerRatio != 100)
							{//補正かかってるのは確定()
								nTotalBpEx = nTotalBpEx * nKillerRatio / 100;
							}
						}
						rSetting.m_nTotalBP += nTotalBpEx;
					}

					// CP gets no event ratio adjustment.
					rSetting.m_nTotalCP += MgrGVPlayer.CARD_LIST.GetPower(pItemOrgShip.GetOfficerUID(E_OFFICER_POW_KIND.CP), E_OFFICER_POW_KIND.CP);
				}
			}
		}

		//-----------------------------------
		//このタイミングではいるべき
		//艦隊コレクション補正
		//キーマップボーナスの取得()
		bool bIsMAP = false;

		GVWndViewBase pWndViewBase =MgrGVApp.GetView();
		if( pWndViewBase != null )
		{
			switch(pWndViewBase.VIEW_TYPE)
			{
				case GVWndViewBase.E_VIEW_TYPE.MILLIONAIRE:		// 大富豪会場
				case GVWndViewBase.E_VIEW_TYPE.PVP:				// PvP会場
				{
					bIsMAP = true;
				}
				break;

				default:
				{
				}
				break;
			}
		}

		//イベントマッチがあるかどうか
		bool bIsBattleEvent = MgrGVPlayer.EVENT_LIST.IsActive();
		//戦闘会場ならバトルイベントかどうかチェックをかける
		if (bIsBattleEvent == true && MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true)
		{
			bIsMAP = true;
		}

		
		int[,] nArray = MgrGVPlayer.KEYMAP_BONUS.GetBonusValue(E_KEYMAP_BONUS_KIND.POWER_ALL, MgrGVPlayer.RENTAL.IsACTIVE, rSetting, bIsBattleEvent, bIsMAP);
		//[nCnt, 0] = AP
		//[nCnt, 1] = BP
		//[nCnt, 2] = CP
		//[nCnt, 3] = HIT
		//[nCnt, 4] = EVE
		for (int nOfficerIndex = 0; nOfficerIndex < 4; nOfficerIndex++)
		{
			//艦隊に編成されているもの以外はスルー
			int nTargetOrder = nOfficerIndex + 1;
			// Keymap bonus is added only for sortie orders that exist and only to officer slots
			// whose UID is nonzero.
			S_ORDER pOrder = m_arOrder.Find( k => (k.nOrder == nTargetOrder ) );
			if ( pOrder == null)
			{
				continue;
			}
			//もし登録されてなければスルー
			if( rSetting.m_arCapAPUID[ nOfficerIndex ].IsZero() == false )
			{
				rSetting.m_nTotalAP += nArray[ nOfficerIndex, 0 ];
			}
			if( rSetting.m_arCapBPUID[ nOfficerIndex ].IsZero() == false )
			{
				rSetting.m_nTotalBP += nArray[ nOfficerIndex, 1 ];
			}
			if( rSetting.m_arCapCPUID[ nOfficerIndex ].IsZero() == false  )
			{
				rSetting.m_nTotalCP += nArray[ nOfficerIndex, 2 ];
			}
		}


		//レンタルが有効なら、補正を保存しておく
		if( MgrGVPlayer.RENTAL.IsACTIVE )
		{
			// Row 4 of the bonus array is kept apart for the rental as long as the rental is
			// active, instead of being added to the totals.
			rSetting.m_nRentalKeyMapBonusAP = nArray[ 4, 0 ];
			rSetting.m_nRentalKeyMapBonusBP = nArray[ 4, 1 ];
			rSetting.m_nRentalKeyMapBonusCP = nArray[ 4, 2 ];
		}


		//--------------------------------
		//情報が整った段階で呼ぶと綺麗な気がする
		//--------------------------------
		int[] arBonus = MgrGVPlayer.FLEET.FLEET_COLLECTION.getPowerBonusByCollectionSkill(rSetting, E_OFFICER_POW_KIND.INVALID);
		// The collection bonus is taken last because it reads rSetting, which by now has its lists
		// and base totals filled.
		rSetting.m_nTotalAP += arBonus[0];
		rSetting.m_nTotalBP += arBonus[1];
		rSetting.m_nTotalCP += arBonus[2];


		// Number of sortie ships found with orders 1 to 4.
		rSetting.m_nActive = byCnt;
		rSetting.m_nPresetNo = MgrGVPlayer.PRESET.PRESET_NO;

		return true;

	}

	//引数が入らないので無理やり求める
	public static int CalcWidth()
	{
		// Fixed size, since no parameters are available to calculate it.
		return 369;

	}


	public static int CalcHeight()
	{
		return 370;
	}

	public void SetArrow( E_OFFICER_POW_KIND _eKind )
	{
		// Sets the arrow only on the order-1 ship's item.
		int			nTargetOrder = 1;
		GVChildListOrgShip pListOrgShip = MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListOrgShip;
		if( pListOrgShip == null )
		{
			return ;
		}
		S_ORDER pOrder = m_arOrder.Find( k => ( k.nOrder == nTargetOrder ) );
		if( pOrder == null )
		{
			return;
		}
		
		GVSelItemOrgShip pItemOrgShip = pListOrgShip.GetItem( pOrder.nDefaultListIndex ) as GVSelItemOrgShip;
		if( pItemOrgShip == null )
		{
			return ;
		}

		pItemOrgShip.SetArrow(_eKind);
		
	}

	public void SetCursor(GVSelItemOrgShip.E_CURSOR_TGT eTgt, S_INFO_UID rUID)
	{
		// Moves the list cursor and clears the rental cursor, so only one of them shows.
		GVChildListOrgShip pListOrgShip = MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListOrgShip;
		if( pListOrgShip != null )
		{
			pListOrgShip.SetCursor( eTgt, rUID );
		}

		GVChildOrgRental	pChildRental = MgrWnd.Find( ID_CHILD_RENTAL ) as GVChildOrgRental;
		if( pChildRental != null )
		{
			pChildRental.SetCursor( GVChildOrgRental.E_CURSOR_TGT.NONE );
		}
	}

	public void SetBlink( bool isBlink )
	{
		GVChildListOrgShip pListOrgShip = MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListOrgShip;
		if( pListOrgShip != null )
		{
			pListOrgShip.SetBlink( isBlink );
		}
	}

	//編成に入っている艦隊を返す
	public List<S_INFO_UID> GetSortieArray()
	{
		// Returns ships with order 4 or less, in current list order. That is sorted order after
		// any ChangeOrder and creation order before one.
		List<S_INFO_UID> arUID = new List<S_INFO_UID>();
		for (int nCnt=0; nCnt<m_arOrder.Count; nCnt++)
		{
			//編成対象外だったら参加していないということで
			if (m_arOrder[nCnt].nOrder > 4)
			{
				continue;
			}
			arUID.Add(m_arOrder[nCnt].rShipUID);
		}

		return arUID;
	}

	/// <summary>
	/// 編成に入っている艦の情報を返す
	/// </summary>
	/// <param name="eKind"></param>
	/// <returns></returns>
	public List<S_INFO_SHIP> GetSortieArraySorted(E_OFFICER_POW_KIND eKind)
	{
		List<S_INFO_UID> arUID = GetSortieArray();
		
		//uidを元に現在の状態を取得する
		List<S_INFO_SHIP> arDataSorted = new List<S_INFO_SHIP>();
		for (int nCnt = 0; nCnt < arUID.Count; nCnt++)
		{
			// Looks up each sortie ship's current data. The result keeps GetSortieArray's order,
			// and eKind does not affect it.
			S_INFO_SHIP pData = MgrGVPlayer.SHIP_LIST.GetShipByUID(arUID[nCnt]);
			arDataSorted.Add(pData);
		}

		return arDataSorted;

	}


	/// <summary>
	/// 開放条件レベルを算出する
	/// </summary>
	/// <param name="nIndex"></param>
	/// <returns></returns>
	protected int CalcLimitLevel(int nIndex)
	{
		// Unlock level for slot nIndex: 0 for slot 0, otherwise nIndex times 10, so slot 5 gives
		// 50.
		if (nIndex == 0)
		{
			return 0;
		}

		return nIndex * 10;
	}

		
	protected bool	FUNC_CHILD_LIST_SHIP(int _type, object _param)
	{
		GVChildListOrgShip	pListOrgShip = MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListOrgShip;
		GVChildOrgRental	pChildRental = MgrWnd.Find( ID_CHILD_RENTAL ) as GVChildOrgRental;
		// Returns true, ending handling, if either child window is gone.
		if( pListOrgShip == null || pChildRental == null )
		{
			return true;
		}

		switch( _type )
		{
			// 艦隊順を入れ替え
			case ( int )GVWndOrganize.E_COM.ORDER:
			{
				// The parameter packs the row in x and the 0-based drop slot in y. With one ship,
				// the order is forced to 1. A sortie order past the owned ship count is clamped to
				// that count: with 3 ships, slot y=3 gives order 4, which becomes 3. Orders above
				// 4 pass through as support.
				Vector2 pos = (Vector2)_param;
				int nRow = (int)pos.x;
				int nOrder = (int)pos.y + 1;
				int nNum = MgrGVPlayer.SHIP_LIST.GetShipCount();
				if(1==nNum)
				{
					nOrder = 1;
				}
				else if( nOrder<=4 && nOrder>nNum )
				{
					nOrder = MgrGVPlayer.SHIP_LIST.GetShipCount();
				}
			
				// Updates the model first, then animates the view from it, then forwards the
				// command to the parent.
				m_arOrder.ChangeOrder( nRow, nOrder );
				ChangeOrder( m_arOrder );


				PostCommand(ID, _type, _param);
				return true;
			}
			
			// 対象選択(現在) 
			case 21:
			{
				// The first non-null of SHIP, AP, BP and CP becomes the selection. If all are
				// null, control falls through to return false.
				GVSPItemOrgShip pSpItem = _param as GVSPItemOrgShip;
				if( (S_INFO_UID)null != pSpItem.SHIP )
				{
					m_rSelUID = pSpItem.SHIP;
					PostCommand( ID, _type, _param );
					return true;
				}

				if((S_INFO_UID)null != pSpItem.AP)
				{
					m_rSelUID = pSpItem.AP;
					PostCommand( ID, _type, _param );
					return true;
				}

				if((S_INFO_UID)null != pSpItem.BP)
				{
					m_rSelUID = pSpItem.BP;
					PostCommand(ID, _type, _param);
					return true;
				}

				if((S_INFO_UID)null != pSpItem.CP)
				{
					m_rSelUID = pSpItem.CP;
					PostCommand(ID, _type, _param);
					return true;
				}
			}
			break;
			
			// 先頭へ移動
			case ( int )GVWndOrganize.E_COM.SWAP:
			{
				// Forwarded to the parent, but the handler still returns false.
				PostCommand(ID, _type, _param);
			}
			break;
						
		}

		return false;
	}


	
	protected bool	FUNC_CHILD_RENTAL(int _type, object _param)
	{
		GVChildListOrgShip	pListOrgShip = MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListOrgShip;
		GVChildOrgRental	pChildRental = MgrWnd.Find( ID_CHILD_RENTAL ) as GVChildOrgRental;
		if( pListOrgShip == null || pChildRental == null )
		{
			return true;
		}

		switch( _type )
		{
			case 21:
			{
				// ORDER carries an E_COM value. SELSHIP_RENTAL sets a zero UID as the selection
				// and any other value clears it to null. The command is forwarded with no
				// parameter, and ORDER 0 falls through to return false.
				GVSPItemOrgShip pSpItem = _param as GVSPItemOrgShip;

				//INFO_UID を除いてなぜか null が入っているので null ではなく 0 かどうかで使い分ける
				if ( pSpItem.ORDER != 0 )
				{
					GVWndOrganize.E_COM		eCom = (GVWndOrganize.E_COM)pSpItem.ORDER;
					if( eCom == GVWndOrganize.E_COM.SELSHIP_RENTAL )
					{
						m_rSelUID = new S_INFO_UID( 0 );
					}
					else
					{
						m_rSelUID = null;
					}

					PostCommand( ID, (int)eCom, null );
					return true;
				}
			}
			break;
						
		}
		
		return false;
	}
	
	#endregion
}
