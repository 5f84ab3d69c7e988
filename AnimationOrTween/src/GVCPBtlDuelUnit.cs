/// <summary>
/// Pairs an ally ship with an enemy ship for one duel; both references are fixed once constructed.
/// </summary>
public class GVCPBtlDuelUnit
{
	protected S_BTL_SHIP	m_rAlly		= null;
	protected S_BTL_SHIP	m_rEnemy	= null;
	
	public GVCPBtlDuelUnit( S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy )
	{
		m_rAlly		= rAlly;
		m_rEnemy	= rEnemy;
	}
	
	public S_BTL_SHIP ALLY
	{
		get { return m_rAlly; }
	}
	
	public S_BTL_SHIP ENEMY
	{
		get { return m_rEnemy; }
	}
}
