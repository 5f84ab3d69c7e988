/*
 * Plays the effect shown on the way to the results. BeginGuildBonus emits rainbow text under
 * ID_WND_GUILD_BONUS, a window ID drawn once per instance at construction. OnCreate registers
 * FUNC_WND_GUILD_BONUS for that same ID, which is how the text's end event reaches the handler.
 */
using UnityEngine;

/// <summary>
/// 戦場の演出ウインドウ。
/// リザルトに行く途中に演出する。
/// </summary>
public class GVWndBtlProduct : WndBase
{
	int	ID_WND_GUILD_BONUS = MgrWnd.GetNewWindowID();

	//------------------------------------------------------
	public GVWndBtlProduct()
	{
	}
	//------------------------------------------------------
	private	void Start()
	{
		base.Start();
	}
	//------------------------------------------------------
	private	void Update()
	{
		base.Update();
	}
	//------------------------------------------------------
	public	override	void	OnCreate()
	{
		// The handler destroys the rainbow text once it reports FINISHED.
		RegCommand( ID_WND_GUILD_BONUS, FUNC_WND_GUILD_BONUS );
		
		base.OnCreate();
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return 960; }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return 600; }
	//-----------------------------------------------------------
	//	ギルドボーナス用演出
	//-----------------------------------------------------------
	public	void	BeginGuildBonus()
	{
		// 虹文字
		GVProductTextRainbow.Emit(
							ID_WND_GUILD_BONUS, this,
							92
						);
	}
	//-----------------------------------------------------------
	protected	bool	FUNC_WND_GUILD_BONUS( int _type, object _param )
	{
		// Only PRODUCT_END is consumed. Any other event type returns false and is left unhandled.
		if( _type == (int)GVProductBase.E_COM.PRODUCT_END ){
			MgrWnd.FindDestroy( ID_WND_GUILD_BONUS );
			return true;
		}
		return false;
	}
}
