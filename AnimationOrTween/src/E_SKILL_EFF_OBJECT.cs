/// <summary>
/// Enumerated codes starting at INVALID as 0, then UNCONDITIONAL as 1 through TRADE_AREA as 7.
/// </summary>
public enum E_SKILL_EFF_OBJECT
{
	INVALID				=	0,
	UNCONDITIONAL,	
	ALLY_SHIP,		
	ENEMY_SHIP,		
	ALLY_SHIP_ALL,	
	ENEMY_SHIP_ALL,	
	TRADE_KIND,		
	TRADE_AREA,		
};
