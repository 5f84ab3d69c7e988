/*
 * Picks a battle attribute by rock-paper-scissors among SHORT, MIDDLE and LONG. GetNextAlgo judges
 * self against the target, rolls a weighted outcome from the table that matches that judgement,
 * and turns the outcome back into an attribute relative to the target. CalcIndex picks the table
 * row from the rank plus a random bonus from the enemy count, and PVP always uses one fixed row.
 * GetRumorAlgo maps an ally attribute straight to the one it loses to or the one that beats it,
 * depending on side.
 */
using UnityEngine;

public static class  BtlAlgoFunc  {

	public enum E_ALGO_RESULT : int
	{
		WIN  = 0 ,
		DRAW ,
		LOSE ,
	};

	/// <summary>
	/// Each row holds win, draw and lose percentages in that order and sums to 100. The first
	/// judgement chooses which of the three tables is used, and CalcIndex picks a row from 0 to 4.
	/// </summary>
	static int[,] S_WIN_TBL = { { 100 ,   0 , 0 } , { 75 , 25 , 0 } , { 60 , 40 , 0 } , { 50 , 40 , 10 } , { 50 , 30 , 20 } , };
	static int[,] S_LOSE_TBL = { {   0 ,   0 , 100 } , { 30 ,  0 , 70 } , { 50 ,  0 , 50 } , { 35 , 15 , 50 } , { 30 , 20 , 50 } , };
	static int[,] S_DRAW_TBL = { {   0 , 100 ,   0 } , { 25 , 75 ,  0 } , { 40 , 60 ,  0 } , { 35 , 50 , 15 } , { 40 , 40 , 20 } , };


	public static E_BATTLE_ATTR GetNextAlgo( E_BATTLE_ATTR eSelf , E_BATTLE_ATTR eTgt , int nRank , int nEnemyNum ) {

		//attack result
		BtlAlgoFunc.E_ALGO_RESULT theAtkResult = Judge( eSelf , eTgt );

		//targetResult
		BtlAlgoFunc.E_ALGO_RESULT thePrizeResult = E_ALGO_RESULT.DRAW;
		switch( theAtkResult ) {
		case BtlAlgoFunc.E_ALGO_RESULT.WIN :  thePrizeResult = CalcResultWin(  nRank , nEnemyNum ); break;
		case BtlAlgoFunc.E_ALGO_RESULT.LOSE:  thePrizeResult = CalcResultLose( nRank , nEnemyNum ); break;
		case BtlAlgoFunc.E_ALGO_RESULT.DRAW:  thePrizeResult = CalcResultDraw( nRank , nEnemyNum ); break;
		}		
		// WIN returns the attribute that beats eTgt, DRAW repeats eTgt, and LOSE returns one that
		// eTgt beats; for eTgt MIDDLE these give LONG, MIDDLE or SHORT.
		switch( thePrizeResult ) {
		case BtlAlgoFunc.E_ALGO_RESULT.WIN:     return GetWinAttr(  eTgt );
		case BtlAlgoFunc.E_ALGO_RESULT.DRAW:    return eTgt;
		case BtlAlgoFunc.E_ALGO_RESULT.LOSE:    return GetLoseAttr( eTgt );
		}

		return eSelf;
	}

	/// <summary>
	/// The cycle is SHORT beats LONG, LONG beats MIDDLE and MIDDLE beats SHORT; any pair not listed
	/// falls through to DRAW.
	/// </summary>
	public static E_ALGO_RESULT Judge( E_BATTLE_ATTR eSelf , E_BATTLE_ATTR eTgt ) {
		switch( eSelf ) {
		case E_BATTLE_ATTR.SHORT:
			switch( eTgt ) {
			case E_BATTLE_ATTR.SHORT:  return E_ALGO_RESULT.DRAW;
			case E_BATTLE_ATTR.MIDDLE: return E_ALGO_RESULT.LOSE;
			case E_BATTLE_ATTR.LONG:   return E_ALGO_RESULT.WIN;
			}
			break;
		case E_BATTLE_ATTR.MIDDLE:
			switch( eTgt ) {
			case E_BATTLE_ATTR.SHORT:  return E_ALGO_RESULT.WIN;
			case E_BATTLE_ATTR.MIDDLE: return E_ALGO_RESULT.DRAW;
			case E_BATTLE_ATTR.LONG:   return E_ALGO_RESULT.LOSE;
			}
			break;
		case E_BATTLE_ATTR.LONG:
			switch( eTgt ) {
			case E_BATTLE_ATTR.SHORT:  return E_ALGO_RESULT.LOSE;
			case E_BATTLE_ATTR.MIDDLE: return E_ALGO_RESULT.WIN;
			case E_BATTLE_ATTR.LONG:   return E_ALGO_RESULT.DRAW;
			}
			break;
		}
		return E_ALGO_RESULT.DRAW;
	}


	public static E_BATTLE_ATTR GetRumorAlgo( E_BATTLE_SIDE eSide , E_BATTLE_ATTR eAttrAlly ) {
		// ALLY gets the attribute that loses to eAttrAlly; every other side gets the one that
		// beats it.
		if( eSide == E_BATTLE_SIDE.ALLY ) {
			return GetLoseAttr( eAttrAlly );
		}
		else {
			return GetWinAttr( eAttrAlly );
		}
	}

	static E_ALGO_RESULT CalcResultWin( int nRank , int nEnemyNum ) {
		//[0,99]
		int nRand = Random.Range( 0 , 100 );
		// CalcIndex draws its own random number, so each call uses two random values.
		int nIndex = CalcIndex( nRank , nEnemyNum );
		// For example, row {50,40,10} gives WIN for nRand 0–49, DRAW for 50–89 and LOSE for 90–99.
		if( nRand < S_WIN_TBL[nIndex,0] ) { //win  (0 <= nRand < n )
			return E_ALGO_RESULT.WIN;
		}
		else if( nRand < S_WIN_TBL[nIndex,0] + S_WIN_TBL[nIndex,1] ) { //draw  ( n <= nRand < n+m )
			return E_ALGO_RESULT.DRAW;
		}
		//lose ( n + m <= nRand )
		return E_ALGO_RESULT.LOSE;
	}
	
	static E_ALGO_RESULT CalcResultLose( int nRank , int nEnemyNum ) {
		//[0,99]
		int nRand = Random.Range( 0 , 100 );
		int nIndex = CalcIndex( nRank , nEnemyNum );
		
		if( nRand < S_LOSE_TBL[nIndex,0] ) { //win  (0 <= nRand < n )
			return E_ALGO_RESULT.WIN;
		}
		else if( nRand < S_LOSE_TBL[nIndex,0] + S_LOSE_TBL[nIndex,1] ) { //draw  ( n <= nRand < n+m )
			return E_ALGO_RESULT.DRAW;
		}
		
		//lose ( n + m <= nRand )
		return E_ALGO_RESULT.LOSE;
	}
	
	static E_ALGO_RESULT CalcResultDraw( int nRank , int nEnemyNum ) {
		//[0,99]
		int nRand = Random.Range( 0 , 100 );
		int nIndex = CalcIndex( nRank , nEnemyNum );
		
		if( nRand < S_DRAW_TBL[nIndex,0] ) { //win  (0 <= nRand < n )
			return E_ALGO_RESULT.WIN;
		}
		else if( nRand < S_DRAW_TBL[nIndex,0] + S_DRAW_TBL[nIndex,1] ) { //draw  ( n <= nRand < n+m )
			return E_ALGO_RESULT.DRAW;
		}
		
		//lose ( n + m <= nRand )
		return E_ALGO_RESULT.LOSE;
	}

	static int CalcIndex( int nRank , int nEnemyNum ) {	
		if ( MgrGVBattle2.IS_PVP_BATTLE ) {return 3;}

		// Integer Random.Range excludes its max, so the bonus runs from 0 to nEnemyNum-1.
		int nRandom = nRank + Random.Range( 0 ,nEnemyNum );
		                                                           
                                                         
		int nBase = nRandom / 2;                                  //0 ,1 / 2 ,3 / 4 ,5
		// With nRank 3 and nEnemyNum 4 the sum is 3–6, halved to 1–3, giving rows 0–2; sums under
		// 2 clamp to row 0, and sums of 10 or more clamp to row 4.
		int nIndex = Mathf.Clamp( nBase , 1 , 5 ) - 1;   //min = 0 , max = 4
		return nIndex;
	}
	
	/// <summary>
	/// Returns the attribute that beats eAttr under Judge; values not listed come back unchanged.
	/// </summary>
	static E_BATTLE_ATTR GetWinAttr( E_BATTLE_ATTR eAttr ) {
		switch( eAttr ) {
		case E_BATTLE_ATTR.LONG:    return E_BATTLE_ATTR.SHORT;
		case E_BATTLE_ATTR.MIDDLE:  return E_BATTLE_ATTR.LONG;
		case E_BATTLE_ATTR.SHORT:   return E_BATTLE_ATTR.MIDDLE;
		}
		return eAttr;
	}
	
	/// <summary>
	/// Returns the attribute that eAttr beats under Judge.
	/// </summary>
	static E_BATTLE_ATTR GetLoseAttr( E_BATTLE_ATTR eAttr ) {
		switch( eAttr ) {
		case E_BATTLE_ATTR.LONG:    return E_BATTLE_ATTR.MIDDLE;
		case E_BATTLE_ATTR.MIDDLE:  return E_BATTLE_ATTR.SHORT;
		case E_BATTLE_ATTR.SHORT:   return E_BATTLE_ATTR.LONG;
		}
		return eAttr;
	}

}
