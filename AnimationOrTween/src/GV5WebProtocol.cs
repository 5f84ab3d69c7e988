/// <summary>
/// Base for the per-message protocol objects. It maps each E_PROTO to its send type (DataToJSON)
/// and its reply type (JSONToData), and holds the shop refresh that runs after a jewel purchase.
/// </summary>
public class GV5WebProtocol
{
	/// <summary>
	/// Protected, so a derived per-message class can set and read it. No member of this base class
	/// assigns it, so on a plain GV5WebProtocol it keeps the default value of E_PROTO. DataToJSON
	/// and JSONToData take their proto as a parameter instead of reading this field.
	/// </summary>
	protected E_PROTO						m_eProto;
	/// <summary>
	/// The type is written with its full System.Security.Cryptography namespace, so the file needs
	/// no using directive for it. RijndaelManaged is IDisposable, and this class has no Dispose
	/// call, so a derived class that stores an instance here has to dispose it itself.
	/// </summary>
	protected System.Security.Cryptography.RijndaelManaged
											m_objRijndae;
	/// <summary>
	/// Holds Base64 text, because LAST_JSON's setter stores Encrypt's output here. The field is
	/// protected, so a derived class can also assign it directly. Whatever it stores must be valid
	/// Base64, or the next LAST_JSON read throws FormatException inside Decrypt.
	/// </summary>
	protected string						m_strLastJSON = string.Empty;

	/// <summary>
	/// The last JSON text is kept only in Base64 form in m_strLastJSON. Reads decode it again each
	/// time and writes encode it, so the plain text is never stored in the field.
	/// </summary>
	public string LAST_JSON
	{
		// Each read decodes the whole stored text again and returns a new string, so reading
		// LAST_JSON several times costs a full Base64 and UTF-8 decode each time. Keeping the
		// result in a local avoids that. Round trip: writing "abc" stores "YWJj", and reading
		// returns "abc".
		get { return Decrypt( m_strLastJSON ); }
		// Encoding.UTF8.GetBytes throws ArgumentNullException on null, so assigning null to this
		// property throws instead of clearing it.
		set { m_strLastJSON = Encrypt( value ); }
	}

	/// <summary>
	/// These virtual members do nothing by default and are meant to be overridden per message.
	/// IsDone returns false, so a base instance never reports completion.
	/// </summary>
	public virtual void Send(){}
	public virtual bool IsDone() { return(false); }
	/// <summary>
	/// The body is empty, so calling Update on an instance whose class does not override it changes
	/// nothing and reports nothing back.
	/// </summary>
	public virtual void Update(){}
	/// <summary>
	/// An override must keep this exact signature, with no parameters and a void return, for a call
	/// made through a GV5WebProtocol reference to reach the derived version.
	/// </summary>
	public virtual void CallBackFromJavaScriptFunction(){}
	/// <summary>
	/// This parameterless overload is the virtual one, and it does nothing here.
	/// NotifyJewelUpdate(string) below is a separate, non-virtual method. A call with no argument
	/// binds to this empty one and does not send SHOP_READY, so the shop refresh and confirm window
	/// run only when a skuId string is passed.
	/// </summary>
	public virtual void NotifyJewelUpdate() {}
	/// <summary>
	/// Empty by default, like the other virtual hooks, so a call on a type without an override has
	/// no effect.
	/// </summary>
	public virtual void HideInput() {}
	/// <summary>
	/// The base result is null. A caller that works through a GV5WebProtocol reference must check
	/// for null before using the pack, unless it knows the object's class overrides this method.
	/// </summary>
	public virtual JSONPack GetJSONPack() { return(null); }
	
	/// <summary>
	/// _skuId
	/// </summary>
	/// <param name="_skuId">23030</param>
	public void NotifyJewelUpdate( string _skuId )
	{
		// The callback is registered before Send so that the SHOP_READY reply is never handled
		// without CB_SHOP_READY_S in place.
		MgrGVProtcol.RegCallBack( E_PROTO.SHOP_READY,			CB_SHOP_READY_S, null );
		// An empty JSONPack is enough here. SHOP_READY has no case in DataToJSON, so it is
		// serialized through the default JSONPack branch.
		MgrGVProtcol.Send( E_PROTO.SHOP_READY,					new JSONPack() );

		// The present-box name is inserted into the shop message as its argument.
		string				pboxName = MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_NAME_009 );
		// str has to be built after pboxName and before the window parameter, because GetMes takes
		// the name as its argument and WndParamYesNo takes the finished text. Changing the message
		// key changes only the shown text, not what happens on confirm.
		string				str = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_GEM05, pboxName );
		// CONFIRM_MES selects the window kind, str supplies the text and DefsCol.UI is the third
		// argument. The parameter object is not kept in a field; it is only handed to
		// GVWndYesNo.Create in the next call.
		WndParamYesNo		wp  = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI );
		// Choosing the confirm button moves the scene on through FUNC_YESNO_CONFIRM. The window
		// opens while the SHOP_READY reply may still be pending.
		GVWndYesNo.Create( wp, FUNC_YESNO_CONFIRM, null, true, true );
		
		// 2015/03/25追加：Adjust用計測
		int skuId = int.Parse(_skuId);
		// _skuId was turned into an int by int.Parse just above, so "23030" becomes 23030 for the
		// tracking call. A null string throws ArgumentNullException, text that is not a whole
		// number throws FormatException, and a value outside the int range throws
		// OverflowException. Each of these is thrown after SHOP_READY has been sent and the window
		// created, so the request is already out and the window open while the tracking call is
		// skipped.
		MgrGVAdjust.TrackEventJewel(skuId);
	}

	/// <summary>
	/// Same shop and player refresh as NotifyJewelUpdate, but without the confirm window or the
	/// tracking call.
	/// </summary>
	public void NotifyJewelUpdateNoWnd()
	{
		// Both jewel paths register the same handler for the same proto. Whichever one runs,
		// CB_SHOP_READY_S sets the player data in the same way once the reply comes.
		MgrGVProtcol.RegCallBack( E_PROTO.SHOP_READY,			CB_SHOP_READY_S, null );
		// No window or scene change follows, so the player stays in the current scene and
		// navigation is left to the caller. Unlike NotifyJewelUpdate, this method takes no sku and
		// makes no tracking call.
		MgrGVProtcol.Send( E_PROTO.SHOP_READY,					new JSONPack() );
	}
	
	/// <summary>
	/// Handles the SHOP_READY reply. It needs the S_RECV_SHOP_READY_DATA object that JSONToData
	/// builds for SHOP_READY. Any other type makes the "as" cast return null, and the first field
	/// access then throws NullReferenceException.
	/// </summary>
	protected bool CB_SHOP_READY_S( E_PROTO _proto, object _param ) {
		// _proto is not read. The handler relies on being registered for SHOP_READY only, which is
		// how both registration calls in this class use it.
		S_RECV_SHOP_READY_DATA p = _param as S_RECV_SHOP_READY_DATA;
		// PAYMENT.Init receives seven reply members by position, so their order here must match
		// Init's parameter order. Two arguments of the same type in swapped positions would still
		// compile and would mix the values.
		MgrGVPlayer.PAYMENT.Init( p.LIMIT_FEE, p.MONTH_FEE, p.PORTAL_POINT, p.SALE_ID, p.JEWELPACK_REMAIN_DAYS, p.JEWPACK_STATUS, p.JEWPACK_TYPE);
        // The free and purchased jewel counts are passed separately, free first. Keep that order
        // for the same reason as the Init call above.
        MgrGVPlayer.STATUS.SetJewel(p.JEWEL_FREE, p.JEWEL_PURCHASED);
        // The item list is cleared before Init, so afterwards it holds only the items in this
        // reply and never stale entries from an earlier load.
        MgrGVPlayer.ITEM_LIST.Clear();
		// The ids and the counts come from the same reply object p, so both lists always describe
		// one server answer and are never mixed with an older one.
		MgrGVPlayer.ITEM_LIST.Init( p.ITEM_ID, p.ITEM_NUM );
		// GET_JEWEL_SHOP() is a method on the reply rather than a field. It is called once here,
		// and its result goes straight to InitJewel without being kept.
		MgrGVPlayer.PAYMENT.InitJewel( p.GET_JEWEL_SHOP() );
		// This runs after PAYMENT.Init and InitJewel, so the fee and jewel data are already set
		// when the limited items are added. The list and its count come from the same reply.
		MgrGVPlayer.PAYMENT.InitLimitItem( p.LIMIT_ITEM_LIST, p.LIMIT_ITEM_COUNT );
		// Like GET_JEWEL_SHOP and GET_ACCOUNT, GET_TOOLCAMPAIGN() is a method call on the reply.
		// The campaign list is set before the account data.
		MgrGVPlayer.CAMPAIGN_LIST.Init( p.GET_TOOLCAMPAIGN() );
		// This is the last data update before the status refresh. A new section added to the
		// SHOP_READY handling belongs above the refresh, not after it.
		MgrGVPlayer.ACCOUNT.Init( p.GET_ACCOUNT() );
		// The status display is refreshed only after payment, jewel, item, campaign and account
		// data are all set, so it never shows a partly updated state.
		GVWndPlayerStatus.NotifyUpdate();
		
		// Always returns true. No path in this handler reports failure.
		return(true);
	}
	
	/// <summary>
	/// The window parameter is ignored. Confirming always leads to the port scene.
	/// </summary>
	protected void FUNC_YESNO_CONFIRM( object _param ) {
		// SetNext is called with an int, so E_SYS_SCENE.PORT is cast and only its numeric value
		// reaches MgrScene. Renumbering the enum changes the value sent here, even though this
		// code stays the same.
		MgrScene.SetNext( (int)E_SYS_SCENE.PORT );
	}
	/// <summary>
	/// This is a reversible Base64 encoding of the UTF-8 bytes, not a cipher. No key is involved
	/// and m_objRijndae is not used. For example, "ab" becomes the bytes 0x61 0x62, which become
	/// "YWI=".
	/// </summary>
	protected string Encrypt( string strEncrypt )
	{
		// エンコード
		byte[]		bytes	= System.Text.Encoding.UTF8.GetBytes( strEncrypt );
		// Every 3 input bytes become 4 Base64 characters, and a short last group is padded with
		// "=". "abc" (3 bytes) gives "YWJj" with no padding, while "é", the 2 UTF-8 bytes 0xC3
		// 0xA9, gives "w6k=". The stored text is therefore about a third longer than the UTF-8
		// bytes.
		strEncrypt	= System.Convert.ToBase64String( bytes );

		// 一応トレース対策も兼ねて、元となっているバイト配列は初期化して上げましょう
		System.Array.Clear( bytes, 0, bytes.Length );

		// The parameter variable was reused to hold the Base64 result. The caller's own string is
		// not changed, because strings are immutable and the argument was passed by value.
		return( strEncrypt );
	}

	/// <summary>
	/// Reverses Encrypt. For example, "YWI=" becomes "ab". Text that is not valid Base64 makes
	/// Convert.FromBase64String throw FormatException.
	/// </summary>
	protected string Decrypt( string strDecrypt )
	{
		// デコード
		byte[]		bytes	= System.Convert.FromBase64String( strDecrypt );
		// Encoding.UTF8 replaces byte sequences that are not valid UTF-8 with U+FFFD instead of
		// throwing. Only bad Base64 text throws here, not bad UTF-8 bytes inside valid Base64.
		strDecrypt	= System.Text.Encoding.UTF8.GetString( bytes );

		// 一応トレース対策も兼ねて、元となっているバイト配列は初期化して上げましょう
		System.Array.Clear( bytes, 0, bytes.Length );

		// For example, "w6k=" decodes to the bytes 0xC3 0xA9 and then to "é". Text that held an
		// unpaired surrogate does not come back unchanged, because GetBytes in Encrypt turned it
		// into U+FFFD.
		return( strDecrypt );
	}

	/// <summary>
	/// A static variant of Encrypt with the same output, usable without an instance. For example,
	/// "{}" becomes "e30=".
	/// </summary>
	protected static string Encode( string strJSON )
	{
		// Encode is static, so it can run without an instance and never touches m_strLastJSON. A
		// null strJSON throws ArgumentNullException from GetBytes.
		byte[]		bytes	= System.Text.Encoding.UTF8.GetBytes( strJSON );
		// The output length is 4 * ceil(n / 3) for n UTF-8 bytes. "[]" is 2 bytes and becomes the
		// 4 characters "W10=".
		strJSON		= System.Convert.ToBase64String( bytes );

		// The bytes are cleared only after ToBase64String has built its result, so the returned
		// string is unaffected. Clearing them earlier would encode zeros instead.
		System.Array.Clear( bytes, 0, bytes.Length );

		// The result is the same text Encrypt returns for the same input, so Decrypt reverses it.
		return( strJSON );
	}
	/// <summary>
	/// Serializes an outgoing request. objParam is cast with "as" to the send type for eProto, so
	/// an object of the wrong type reaches ToJson as null rather than throwing here. Every new
	/// request type needs its own case. Otherwise it falls to the JSONPack branch.
	/// </summary>
	protected string DataToJSON( E_PROTO eProto, object objParam )
	{
		// C# rejects duplicate case labels at compile time, so each E_PROTO can map to only one
		// send type here. The order of the cases does not affect which one is chosen.
		switch( eProto )
		{
		// Each case pairs one E_PROTO with its S_SEND_*_DATA type. The pairing must match what the
		// server expects for that message.
		case E_PROTO.CHECK_STATUS:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHECK_STATUS_DATA ) );
		case E_PROTO.CHECK_ASSETS:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHECK_ASSETS_DATA ) );
		case E_PROTO.INPUT_NAME:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_INPUT_NAME_DATA ) );
		case E_PROTO.CHART_CHANGE:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHART_CHANGE_DATA ) );
		case E_PROTO.DEPT_EXEC_PORT:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DEPT_EXEC_PORT_DATA ) );
		// Tutorial messages have their own send types. Under DEPT_EXEC_PORT_TUTORIAL, a plain
		// S_SEND_DEPT_EXEC_PORT_DATA casts to null unless it is, or derives from, the tutorial
		// type, so the caller must build the body that matches the proto.
		case E_PROTO.DEPT_EXEC_PORT_TUTORIAL:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DEPT_EXEC_PORT_TUTORIAL_DATA ) );
		case E_PROTO.DEPT_EXEC_EXPLORE:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DEPT_EXEC_EXPLORE_DATA ) );
		case E_PROTO.DEPT_EXEC_EXPLORE_TUTORIAL:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DEPT_EXEC_EXPLORE_TUTORIAL_DATA ) );
		case E_PROTO.DEPT_EXEC_QUEST:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DEPT_EXEC_QUEST_DATA ) );
		case E_PROTO.DEPT_EXEC_BATTLE:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DEPT_EXEC_BATTLE_DATA ) );
		// REQUEST_READY and its tutorial form both send typed bodies, as do LOTTERY_READY,
		// EVENT_READY and several other *_READY protos below. The suffix alone does not tell
		// whether a proto has a case here.
		case E_PROTO.REQUEST_READY:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_REQUEST_READY_DATA ) );
		case E_PROTO.REQUEST_READY_TUTORIAL:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_REQUEST_READY_TUTORIAL_DATA ) );
		case E_PROTO.QUEST_ACCEPT:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_QUEST_ACCEPT_DATA ) );
		case E_PROTO.QUEST_ACCEPT_TUTORIAL:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_QUEST_ACCEPT_TUTORIAL_DATA ) );
		case E_PROTO.QUEST_ACHIEVE:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_QUEST_ACHIEVE_DATA ) );
		case E_PROTO.QUEST_CANCEL:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_QUEST_CANCEL_DATA ) );
		case E_PROTO.QUEST_START:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_QUEST_START_DATA ) );
		case E_PROTO.QUEST_CLEAR:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_QUEST_CLEAR_DATA ) );
		case E_PROTO.QUEST_REPORT:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_QUEST_REPORT_DATA ) );
		case E_PROTO.BATTLE_MANUAL_START:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BATTLE_MANUAL_START_DATA ) );
		case E_PROTO.BATTLE_AUTO_START:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BATTLE_AUTO_START_DATA ) );
		case E_PROTO.BATTLE_MANUAL_END:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BATTLE_MANUAL_END_DATA ) );
		case E_PROTO.BATTLE_ESCAPE:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BATTLE_ESCAPE_DATA ) );
		case E_PROTO.LOGIN:							return( LitJson.JsonMapper.ToJson( objParam as S_SEND_LOGIN_DATA ) );
		case E_PROTO.CARD_LOTTERY:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CARD_LOTTERY_DATA ) );
		case E_PROTO.CARD_LOTTERY_TUTORIAL:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CARD_LOTTERY_TUTORIAL_DATA ) );
		case E_PROTO.PARTS_LOTTERY:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PARTS_LOTTERY_DATA ) );
		case E_PROTO.FIRING_COMMISSION:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_FIRING_COMMISSION_DATA ) );
		case E_PROTO.CREW_ADD:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CREW_ADD_DATA ) );
		// FLEET_UPDATE and FLEET_UPDATE_TUTORIAL have send types. FLEET_UPDATE_READY and
		// FLEET_UPDATE_READY_TUTORIAL appear only in JSONToData, so their request bodies reach the
		// default branch.
		case E_PROTO.FLEET_UPDATE:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_FLEET_UPDATE_DATA ) );
		case E_PROTO.FLEET_UPDATE_TUTORIAL:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_FLEET_UPDATE_TUTORIAL_DATA ) );
		// CHARA_BRING has a send type, but CHARA_BRING_TUTORIAL, CHARA_BRING_READY and
		// CHARA_BRING_READY_TUTORIAL do not. All four have reply types in JSONToData.
		case E_PROTO.CHARA_BRING:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHARA_BRING_DATA ) );
		case E_PROTO.REPAIR:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_REPAIR_DATA ) );
		case E_PROTO.REPAIR_TUTORIAL:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_REPAIR_TUTORIAL_DATA ) );
		case E_PROTO.EDIT_PLAYER_DATA:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EDIT_PLAYER_DATA_DATA ) );
		case E_PROTO.CHARGE:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHARGE_DATA ) );
		case E_PROTO.TRADE_MARKET:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_TRADE_MARKET_DATA ) );
		case E_PROTO.TRADE_MARKET_TUTORIAL:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_TRADE_MARKET_TUTORIAL_DATA ) );
		case E_PROTO.TRADE_PROCESS:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_TRADE_PROCESS_DATA ) );
		case E_PROTO.TRADE_PROCESS_TUTORIAL_BUY:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_TRADE_PROCESS_TUTORIAL_BUY_DATA ) );
		case E_PROTO.TRADE_PROCESS_TUTORIAL_SELL:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_TRADE_PROCESS_TUTORIAL_SELL_DATA ) );
		case E_PROTO.VOYAGE_RESULT_FINISH:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_VOYAGE_RESULT_FINISH_DATA ) );
		case E_PROTO.VOYAGE_RESULT_FINDPORT_IN:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_VOYAGE_RESULT_FINDPORT_IN_DATA ) );
		case E_PROTO.VOYAGE_RESULT_FINDPORT_THROUGH:return( LitJson.JsonMapper.ToJson( objParam as S_SEND_VOYAGE_RESULT_FINDPORT_THROUGH_DATA ) );
		case E_PROTO.VOYAGE_RESULT_FINDRUIN_IN:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_VOYAGE_RESULT_FINDRUIN_IN_DATA ) );
		case E_PROTO.VOYAGE_RESULT_FINDRUIN_THROUGH:return( LitJson.JsonMapper.ToJson( objParam as S_SEND_VOYAGE_RESULT_FINDRUIN_THROUGH_DATA ) );
		case E_PROTO.INVESTIGATE_EXEC:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_INVESTIGATE_EXEC_DATA ) );
		case E_PROTO.BUILD:							return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BUILD_DATA ) );
		case E_PROTO.BUILD_TUTORIAL:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BUILD_TUTORIAL_DATA ) );
		case E_PROTO.PRESENT_RECEIVE:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PRESENT_RECEIVE_DATA ) );
		case E_PROTO.DIG_START:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DIG_START_DATA ) );
		case E_PROTO.DIG_START_TUTORIAL:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DIG_START_TUTORIAL_DATA ) );
		case E_PROTO.DIG_END:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DIG_END_DATA ) );
		case E_PROTO.DIG_MORE:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DIG_MORE_DATA ) );
		case E_PROTO.CHANGE_CHART_UPDATE:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHANGE_CHART_UPDATE_DATA ) );
		case E_PROTO.CHANGE_CHART_UPDATE_TUTORIAL:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHANGE_CHART_UPDATE_TUTORIAL_DATA ) );
		// CHARA_AWAKE has a send type here, while CHARA_AWAKE_TUTORIAL has only a reply type in
		// JSONToData. A tutorial request body must therefore be a JSONPack, or the default
		// branch's as cast yields null.
		case E_PROTO.CHARA_AWAKE:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHARA_AWAKE_DATA ) );
		case E_PROTO.SHIP_SELL:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHIP_SELL_DATA ) );
		case E_PROTO.SHIP_PARTS_SELL:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHIP_PARTS_SELL_DATA ) );
		case E_PROTO.SHIP_PARTS_REPLACE:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHIP_PARTS_REPLACE_DATA ) );
		case E_PROTO.INVEST:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_INVEST_DATA ) );
		case E_PROTO.IDLE_PRESENT:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_IDLE_PRESENT_DATA ) );
		case E_PROTO.IDLE_STORY:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_IDLE_STORY_DATA ) );
		case E_PROTO.TWEET:							return( LitJson.JsonMapper.ToJson( objParam as S_SEND_TWEET_DATA ) );
		case E_PROTO.PALACE_DIRECTION:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PALACE_DIRECTION_DATA ) );
		case E_PROTO.PALACE_PRESENTATION:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PALACE_PRESENTATION_DATA ) );
		case E_PROTO.PALACE_PRESENTATION_TUTORIAL:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PALACE_PRESENTATION_TUTORIAL_DATA ) );
		case E_PROTO.RENTAL:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_RENTAL_DATA ) );
		case E_PROTO.RENTAL_TUTORIAL:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_RENTAL_TUTORIAL_DATA ) );
		case E_PROTO.SHOP_BUY_JEWEL:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHOP_BUY_JEWEL_DATA ) );
		case E_PROTO.SHOP_BUY_ITEM:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHOP_BUY_ITEM_DATA ) );
		case E_PROTO.EDIT_OFFICER:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EDIT_OFFICER_DATA ) );
		case E_PROTO.EDIT_NATION:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EDIT_NATION_DATA ) );
		case E_PROTO.LOTTERY_READY:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_LOTTERY_READY_DATA ) );
		case E_PROTO.EDIT_QUEST:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EDIT_QUEST_DATA ) );
		case E_PROTO.SERIAL:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SERIAL_DATA ) );
		case E_PROTO.EDIT_DISCOVERY:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EDIT_DISCOVERY_DATA ) );
		case E_PROTO.FASHION_INTERVENTION:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_FASHION_INTERVENTION_DATA ) );
		case E_PROTO.USE_RECOVER_VITAL_ITEM:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_USE_RECOVER_VITAL_ITEM_DATA ) );
		case E_PROTO.INPUT_SELF_INTRODUCTION:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_INPUT_SELF_INTRODUCTION_DATA ) );
		case E_PROTO.NGWORD_CHECK:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_NGWORD_CHECK_DATA ) );
		case E_PROTO.EDIT_SHIP:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EDIT_SHIP_DATA ) );
		case E_PROTO.PLAYER_SEARCH:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PLAYER_SEARCH_DATA ) );
		case E_PROTO.FRIEND_REQUEST:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_FRIEND_REQUEST_DATA ) );
		case E_PROTO.PROFILE_RANKING_REWARD:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PROFILE_RANKING_REWARD_DATA ) );
		case E_PROTO.CHALLENGE_SNEAK:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHALLENGE_SNEAK_DATA ) );
		case E_PROTO.UPDATE_EQUIPITEM:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_UPDATE_EQUIPITEM_DATA ) );
		case E_PROTO.EVENT_READY:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_READY_DATA ) );
		case E_PROTO.EVENT_ACTION:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_ACTION_DATA ) );
		case E_PROTO.EVENT_DIFFICULTY_EXEC:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_DIFFICULTY_EXEC_DATA ) );
		case E_PROTO.ALBUMBONUS_RECV:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_ALBUMBONUS_RECV_DATA ) );
		case E_PROTO.CHART_MISSION_INFO:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHART_MISSION_INFO_DATA ) );
		case E_PROTO.ACCEPT_DAILY_QUEST:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_ACCEPT_DAILY_QUEST_DATA ) );
		case E_PROTO.OTHER_PROFILE_READY:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_OTHER_PROFILE_READY_DATA ) );
		case E_PROTO.HEART_BEAT:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_HEART_BEAT_DATA ) );
		case E_PROTO.DEPT_EXEC_EVENT:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DEPT_EXEC_EVENT_DATA ) );
		case E_PROTO.REQUEST_TOKEN_CREDENTIALS:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_REQUEST_TOKEN_CREDENTIALS_DATA ) );
		case E_PROTO.CREATE_TRANSACTION:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CREATE_TRANSACTION_DATA ) );
		case E_PROTO.START_TRANSACTIOON:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_START_TRANSACTIOON_DATA ) );
		case E_PROTO.UPGRADE_BLUEPRINT:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_UPGRADE_BLUEPRINT_DATA ) );
		case E_PROTO.VILLAGE_MOVE:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_VILLAGE_MOVE_DATA ) );
		case E_PROTO.VILLAGE_BUILD_READY:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_VILLAGE_BUILD_READY_DATA ) );
		case E_PROTO.VILLAGE_BUILD:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_VILLAGE_BUILD_DATA ) );
		case E_PROTO.EXCURSION_READY:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EXCURSION_READY_DATA ) );
		case E_PROTO.EXCURSION_RECV:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EXCURSION_RECV_DATA ) );
		case E_PROTO.EDIT_FASHION:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EDIT_FASHION_DATA ) );
		case E_PROTO.MATCH_START:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_MATCH_START_DATA ) );
		case E_PROTO.DEBUG_EDIT:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DEBUG_EDIT_DATA ) );
		case E_PROTO.RANKING_REWARD:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_RANKING_REWARD_DATA ) );
		case E_PROTO.GUILD_ORGANIZE:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GUILD_ORGANIZE_DATA ) );
		case E_PROTO.ANECDOTE_DETAIL:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_ANECDOTE_DETAIL_DATA ) );
		case E_PROTO.ANECDOTE_REWARD:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_ANECDOTE_REWARD_DATA ) );
		case E_PROTO.GUILD_SEARCH:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GUILD_SEARCH_DATA ) );
		case E_PROTO.GUILD_LAPIS_HISTORY:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GUILD_LAPIS_HISTORY_DATA ) );
		case E_PROTO.GUILD_BBS_ACTION:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GUILD_BBS_ACTION_DATA ) );
		case E_PROTO.GUILD_GET_RANKING:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GUILD_GET_RANKING_DATA ) );
		case E_PROTO.EVENT_DAILY_REWARD_GET:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_DAILY_REWARD_GET_DATA ) );
		// Each of the six DORSALIO_* cases here has a reply case of the same name in JSONToData.
		// DORSALIO_RANDOM_USERNAME appears only there, so a request under it is serialized through
		// the default JSONPack cast.
		case E_PROTO.DORSALIO_LOGIN_CHECK:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DORSALIO_LOGIN_CHECK_DATA ) );
		case E_PROTO.DORSALIO_CREATE_TRANSACTION:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DORSALIO_CREATE_TRANSACTION_DATA ) );
		case E_PROTO.DORSALIO_QUEST_TRANSACTION:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DORSALIO_QUEST_TRANSACTION_DATA ) );
		case E_PROTO.DORSALIO_DELETE_TRANSACTION:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DORSALIO_DELETE_TRANSACTION_DATA ) );
		case E_PROTO.DORSALIO_QUEST_TOKEN:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DORSALIO_QUEST_TOKEN_DATA ) );
		case E_PROTO.DORSALIO_QUEST_USERINFO:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DORSALIO_QUEST_USERINFO_DATA ) );
		// Both CAYENNE_IOS_* protos have their own send and reply types. A login-check body passed
		// under the receipt-check proto casts to null unless its type derives from the
		// receipt-check type.
		case E_PROTO.CAYENNE_IOS_LOGIN_CHECK:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CAYENNE_IOS_LOGIN_CHECK_DATA ) );
		case E_PROTO.CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA ) );
		case E_PROTO.ITEM_CONVERT:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_ITEM_CONVERT_DATA ) );
		case E_PROTO.EXCURSION_TITLE_READY:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EXCURSION_TITLE_READY_DATA ) );
		case E_PROTO.EXEC_RETRY_CARD_LOTTERY:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA ) );
		case E_PROTO.EXEC_RETRY_PARTS_LOTTERY:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA ) );
		case E_PROTO.GUILD_INFO:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GUILD_INFO_DATA ) );
		// DORSATRO_LOGIN_CHECK is a separate proto from DORSALIO_LOGIN_CHECK, with its own case
		// and send type. A body built for one is cast against the other's type only if the
		// matching proto is passed.
		case E_PROTO.DORSATRO_LOGIN_CHECK:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DORSATRO_LOGIN_CHECK_DATA ) );
		case E_PROTO.VIP_REWARD_RECV:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_VIP_REWARD_RECV_DATA ) );
		case E_PROTO.BOX_LOT_READY:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BOX_LOT_READY_DATA ) );
		case E_PROTO.BOX_LOT_EXEC:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BOX_LOT_EXEC_DATA ) );
		case E_PROTO.OFFICER_MOVE:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_OFFICER_MOVE_DATA ) );
		case E_PROTO.LOCAL_PUSH_REGIST_DEVICE:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_LOCAL_PUSH_REGIST_DEVICE_DATA ) );
		case E_PROTO.LOCAL_PUSH_DELETE_DEVICE:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_LOCAL_PUSH_DELETE_DEVICE_DATA ) );
		// INVITE_INPUT_CODE and INVITE_LIST have send types. INVITE_INFO is parsed in JSONToData
		// without one.
		case E_PROTO.INVITE_INPUT_CODE:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_INVITE_INPUT_CODE_DATA ) );
		case E_PROTO.INVITE_LIST:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_INVITE_LIST_DATA ) );
		case E_PROTO.PRESENT_DELETE:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PRESENT_DELETE_DATA ) );
		case E_PROTO.EVENT_GUILD_REWARD_GET:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_GUILD_REWARD_GET_DATA ) );
		case E_PROTO.SHIP_MOVE:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHIP_MOVE_DATA ) );
		// Of the EVENT_DIG_* protos, only PLUNDER_READY, END, TRAP and PLUNDER have send types.
		// EVENT_DIG_START, OPEN, SUBJECT_READY, TRAP_READY, SUBJECT_UPDATE and SUBJECT_REPORT
		// exist only in JSONToData, so a request body under one of them must be a JSONPack, or the
		// default branch's as cast turns it into null before ToJson.
		case E_PROTO.EVENT_DIG_PLUNDER_READY:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_DIG_PLUNDER_READY_DATA ) );
		case E_PROTO.EVENT_DIG_END:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_DIG_END_DATA ) );
		case E_PROTO.SERIAL_OUTPUT:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SERIAL_OUTPUT_DATA ) );
		case E_PROTO.EVENT_DIG_TRAP:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_DIG_TRAP_DATA ) );
		case E_PROTO.EVENT_DIG_PLUNDER:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_DIG_PLUNDER_DATA ) );
		case E_PROTO.OFFICER_CHANGE_LOCK_FLAG:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_OFFICER_CHANGE_LOCK_FLAG_DATA ) );
		// PVP_START, PVP_REFRESH and PVP_RECOVERY_POINT are the PVP_* protos with send types.
		// PVP_READY, PVP_RANKING_HIGH, PVP_HISTORY, PVP_REWARD_GET and PVP_USE_POINT are parsed in
		// JSONToData but have no case here.
		case E_PROTO.PVP_START:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PVP_START_DATA ) );
		case E_PROTO.PVP_REFRESH:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PVP_REFRESH_DATA ) );
		case E_PROTO.PVP_RECOVERY_POINT:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PVP_RECOVERY_POINT_DATA ) );
		case E_PROTO.SCOUT_PROB:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SCOUT_PROB_DATA ) );
		case E_PROTO.GA_SP_LOGIN_CHECK:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GA_SP_LOGIN_CHECK_DATA ) );
		case E_PROTO.GA_SP_BILLING_RECEIPT_CHECK:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GA_SP_BILLING_RECEIPT_CHECK_DATA ) );
		case E_PROTO.CHAT_ADD:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHAT_ADD_DATA ) );
		case E_PROTO.CHAT_RELOAD:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHAT_RELOAD_DATA ) );
		case E_PROTO.LOT_PROB:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_LOT_PROB_DATA ) );
		case E_PROTO.SHIP_SKILL_RESET:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHIP_SKILL_RESET_DATA ) );
		// These five HOMEBASE_* cases cover the action, the officer setting and the three conquest
		// messages, and HOMEBASE_RECEPTION_ACTION has its own case further down. HOMEBASE_READY
		// and HOMEBASE_CONQUEST_DEPT_READY are the two with reply types only.
		case E_PROTO.HOMEBASE_ACTION:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_HOMEBASE_ACTION_DATA ) );
		case E_PROTO.HOMEBASE_OFFICER_SETTING:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_HOMEBASE_OFFICER_SETTING_DATA ) );
		case E_PROTO.HOMEBASE_CONQUEST_SETTING:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_HOMEBASE_CONQUEST_SETTING_DATA ) );
		case E_PROTO.HOMEBASE_CONQUEST_RESULT:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_HOMEBASE_CONQUEST_RESULT_DATA ) );
		case E_PROTO.HOMEBASE_CONQUEST:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_HOMEBASE_CONQUEST_DATA ) );
		case E_PROTO.POINTMALL:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_POINTMALL_DATA ) );
		// The ladder set differs from the PVP set above: LADDER_PVP_REFRESH has no send case here,
		// although PVP_REFRESH has one. Only LADDER_PVP_START and LADDER_PVP_RECOVERY_POINT carry
		// typed bodies. The other six LADDER_PVP_* protos are parsed in JSONToData only.
		case E_PROTO.LADDER_PVP_START:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_LADDER_PVP_START_DATA ) );
		case E_PROTO.LADDER_PVP_RECOVERY_POINT:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_LADDER_PVP_RECOVERY_POINT_DATA ) );
		case E_PROTO.LEVEL_REWARD_RECV:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_LEVEL_REWARD_RECV_DATA ) );
		case E_PROTO.HOMEBASE_RECEPTION_ACTION:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_HOMEBASE_RECEPTION_ACTION_DATA ) );
		case E_PROTO.GET_SHIP_SKILL_PROB:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GET_SHIP_SKILL_PROB_DATA ) );
		// EVENT_RAID_BOSS_REWARD, START, END and LOG have send types. EVENT_RAID_BOSS_HELP is
		// parsed in JSONToData only.
		case E_PROTO.EVENT_RAID_BOSS_REWARD:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_RAID_BOSS_REWARD_DATA ) );
		case E_PROTO.EVENT_RAID_BOSS_START:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_RAID_BOSS_START_DATA ) );
		case E_PROTO.EVENT_RAID_BOSS_END:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_RAID_BOSS_END_DATA ) );
		case E_PROTO.EVENT_RAID_BOSS_LOG:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_RAID_BOSS_LOG_DATA ) );
		case E_PROTO.EVENT_SUB_EVENT_SAVE:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_SUB_EVENT_SAVE_DATA ) );
		case E_PROTO.BUNDLE_REWARD_GET:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BUNDLE_REWARD_GET_DATA ) );
		case E_PROTO.EVENT_ENHANCE_EXEC:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_ENHANCE_EXEC_DATA ) );
		case E_PROTO.SHIP_PARTS_CHANGE_LOCK_FLAG:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA ) );
		case E_PROTO.JEWEL_CONSUME_NUM_GET:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_JEWEL_CONSUME_NUM_GET_DATA ) );
		// KEYMAP_BONUS_CHANGE, KEYMAP_GET and KEYMAP_SUBJECT have send types. KEYMAP_READY has
		// none and appears only in JSONToData.
		case E_PROTO.KEYMAP_BONUS_CHANGE:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_KEYMAP_BONUS_CHANGE_DATA ) );
		case E_PROTO.KEYMAP_GET:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_KEYMAP_GET_DATA ) );
		case E_PROTO.KEYMAP_SUBJECT:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_KEYMAP_SUBJECT_DATA ) );
		// COMPETITION_PVP_START, COMPETITION_PVP_END and COMPETITION_JOIN are the COMPETITION_*
		// protos with send types. COMPETITION_READY, COMPETITION_PVP and COMPETITION_REWARD_GET
		// are parsed on the reply side only.
		case E_PROTO.COMPETITION_PVP_START:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_COMPETITION_PVP_START_DATA ) );
		case E_PROTO.COMPETITION_PVP_END:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_COMPETITION_PVP_END_DATA ) );
		case E_PROTO.COMPETITION_JOIN:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_COMPETITION_JOIN_DATA ) );
		// INHERIT_CONFIRM has a send type, while INHERIT_INFO is parsed in JSONToData without one.
		case E_PROTO.INHERIT_CONFIRM:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_INHERIT_CONFIRM_DATA ) );
		case E_PROTO.WARP_EXEC:						return( LitJson.JsonMapper.ToJson( objParam as S_SEND_WARP_EXEC_DATA ) );
		// Each of the three UR_SCOUT_* protos has both a send type here and a reply type in
		// JSONToData.
		case E_PROTO.UR_SCOUT_KEYMAN_SET:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_UR_SCOUT_KEYMAN_SET_DATA ) );
		case E_PROTO.UR_SCOUT_BRING_UP:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_UR_SCOUT_BRING_UP_DATA ) );
		case E_PROTO.UR_SCOUT_EVOLUTION:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_UR_SCOUT_EVOLUTION_DATA ) );
		case E_PROTO.SHIP_RENAME:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHIP_RENAME_DATA ) );
		case E_PROTO.PLAYER_RENAME:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_PLAYER_RENAME_DATA ) );
		case E_PROTO.FREE_RECOVER:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_FREE_RECOVER_DATA ) );
		// BEGINNER_CHALLENGE_SPECIAL_REWARD sends a typed body. BEGINNER_CHALLENGE itself is
		// parsed in JSONToData only.
		case E_PROTO.BEGINNER_CHALLENGE_SPECIAL_REWARD:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BEGINNER_CHALLENGE_SPECIAL_REWARD_DATA ) );
		case E_PROTO.SHIP_PARTS_UPGRADE:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHIP_PARTS_UPGRADE_DATA ) );
		// BEGINNER_INVITE_INPUT_CODE, REWARD_RECV and LIST have send types. BEGINNER_INVITE_READY,
		// SUPPORT and SUPPORT_RECV appear only in JSONToData.
		case E_PROTO.BEGINNER_INVITE_INPUT_CODE:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BEGINNER_INVITE_INPUT_CODE_DATA ) );
		case E_PROTO.BEGINNER_INVITE_REWARD_RECV:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BEGINNER_INVITE_REWARD_RECV_DATA ) );
		case E_PROTO.BEGINNER_INVITE_LIST:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BEGINNER_INVITE_LIST_DATA ) );
		// ENHANCE_SHIP, RESET_ENHANCE_SHIP, SHIP_REBUILD and SHIP_REBUILD_CONFIRM each pair one
		// send type with one reply type. The rebuild and its confirm step are separate messages
		// with separate bodies.
		case E_PROTO.ENHANCE_SHIP:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_ENHANCE_SHIP_DATA ) );
		case E_PROTO.RESET_ENHANCE_SHIP:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_RESET_ENHANCE_SHIP_DATA ) );
		case E_PROTO.SHIP_REBUILD:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHIP_REBUILD_DATA ) );
		case E_PROTO.SHIP_REBUILD_CONFIRM:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SHIP_REBUILD_CONFIRM_DATA ) );
		// BLOCK_REQUEST sends a typed body. BLOCK_LIST is parsed in JSONToData only.
		case E_PROTO.BLOCK_REQUEST:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BLOCK_REQUEST_DATA ) );
		// BANNER_JUMP_LOTTERY_READY and BANNER_JUMP_EXCURSION_TITLE_READY have send types.
		// BANNER_JUMP_BRING_READY and BANNER_JUMP_SHOP_READY have none.
		case E_PROTO.BANNER_JUMP_LOTTERY_READY:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BANNER_JUMP_LOTTERY_READY_DATA ) );
		case E_PROTO.BANNER_JUMP_EXCURSION_TITLE_READY:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BANNER_JUMP_EXCURSION_TITLE_READY_DATA ) );
		case E_PROTO.OFFICER_COLLECTION_CHECK:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_OFFICER_COLLECTION_CHECK_DATA ) );
		// The three SEASON_CP_* actions have send types. SEASON_CP_READY is parsed on the reply
		// side only.
		case E_PROTO.SEASON_CP_BUY_ITEM:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SEASON_CP_BUY_ITEM_DATA ) );
		case E_PROTO.SEASON_CP_EXCHANGE_BONUS:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SEASON_CP_EXCHANGE_BONUS_DATA ) );
		case E_PROTO.SEASON_CP_USE_ITEM:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SEASON_CP_USE_ITEM_DATA ) );
		// SEA_SEARCH and the treasure protos after it have send types. TREASURE_MAP_READY is
		// parsed in JSONToData only.
		case E_PROTO.SEA_SEARCH:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_SEA_SEARCH_DATA ) );
		case E_PROTO.TREASURE_UNLOCK:				return( LitJson.JsonMapper.ToJson( objParam as S_SEND_TREASURE_UNLOCK_DATA ) );
		case E_PROTO.CHARA_BREAK:					return( LitJson.JsonMapper.ToJson( objParam as S_SEND_CHARA_BREAK_DATA ) );
		case E_PROTO.DISPOSE_TREASURE_MAP:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_DISPOSE_TREASURE_MAP_DATA ) );
		case E_PROTO.BUY_TREASURE_MAP_HINT:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_BUY_TREASURE_MAP_HINT_DATA ) );
		// GUILD_BOSS_APPOINT, BATTLE, REWARD and BUY have send types. GUILD_BOSS_READY, REFRESH,
		// HISTORY, RANK and SHOP are parsed in JSONToData only.
		case E_PROTO.GUILD_BOSS_APPOINT:			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GUILD_BOSS_APPOINT_DATA ) );
		case E_PROTO.GUILD_BOSS_BATTLE: 			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GUILD_BOSS_BATTLE_DATA ) );
		case E_PROTO.GUILD_BOSS_REWARD: 			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GUILD_BOSS_REWARD_DATA ) );
		case E_PROTO.GUILD_BOSS_BUY:	 			return( LitJson.JsonMapper.ToJson( objParam as S_SEND_GUILD_BOSS_BUY_DATA ) );
		case E_PROTO.VIP_TRIAL_USE_ITEM:	 		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_VIP_TRIAL_USE_ITEM_DATA ) );
		// Seven EVENT_CATE_* protos have send types here. EVENT_CATE_DIG_LEVEL_SELECT, HISTORY,
		// COOKING_CONFIRM, COOKING_SPEED_UP, COOKING_COMPLETE, TRADE_RECOVER and TRIAL_READY are
		// parsed in JSONToData only.
		case E_PROTO.EVENT_CATE_COOKING_READY:	 	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_CATE_COOKING_READY_DATA ) );
		case E_PROTO.EVENT_CATE_COOKING_ROOM_SET:	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_CATE_COOKING_ROOM_SET_DATA ) );
		case E_PROTO.EVENT_CATE_DIG_START:	 		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_CATE_DIG_START_DATA ) );
		case E_PROTO.EVENT_CATE_DIG_END:	 		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_CATE_DIG_END_DATA ) );
		case E_PROTO.EVENT_CATE_STORAGE_CONFIRM: 	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_CATE_STORAGE_CONFIRM_DATA ) );
		case E_PROTO.EVENT_CATE_COOKING_BEGIN:		return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_CATE_COOKING_BEGIN_DATA ) );
		// C# allows cases in any order and the default label anywhere, so a new case can be added
		// at this end of the list without changing how existing ones are chosen.
		case E_PROTO.EVENT_CATE_TRIAL_REWARD:	 	return( LitJson.JsonMapper.ToJson( objParam as S_SEND_EVENT_CATE_TRIAL_REWARD_DATA ) );
		// Used for messages sent without a dedicated send type, such as SHOP_READY with an empty
		// JSONPack, and for receive-only types like SYNC_PLAYER_ALL that have no case above.
		default:									return( LitJson.JsonMapper.ToJson( objParam as JSONPack ) );
		}
	}

	/// <summary>
	/// Parses a server reply into the S_RECV_*_DATA type registered for eProto. Send-only and
	/// unlisted types get null, so callers must not assume a non-null result. Malformed JSON makes
	/// LitJson throw rather than return null.
	/// </summary>
	protected JSONPack JSONToData( E_PROTO eProto, string strText )
	{
		// Every case returns directly, so no case can fall into another. A proto with no case
		// reaches the break under default and then the final return.
		switch( eProto )
		{
		// The receive list differs from the send list. Several *_READY and *_SYNC types appear
		// only here, because they are parsed but have no request body type of their own.
		case E_PROTO.CHECK_STATUS:					return( LitJson.JsonMapper.ToObject<S_RECV_CHECK_STATUS_DATA>( strText ) );
		case E_PROTO.CHECK_ASSETS:					return( LitJson.JsonMapper.ToObject<S_RECV_CHECK_ASSETS_DATA>( strText ) );
		case E_PROTO.INPUT_NAME:					return( LitJson.JsonMapper.ToObject<S_RECV_INPUT_NAME_DATA>( strText ) );
		case E_PROTO.SYNC_PLAYER_ALL:				return( LitJson.JsonMapper.ToObject<S_RECV_SYNC_PLAYER_ALL_DATA>( strText ) );
		case E_PROTO.CHART_CHANGE:					return( LitJson.JsonMapper.ToObject<S_RECV_CHART_CHANGE_DATA>( strText ) );
		// DEPT_READY and DEPT_READY_TUTORIAL have reply types but no send case. Any body sent with
		// them has to be a JSONPack to get through DataToJSON's default cast.
		case E_PROTO.DEPT_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_DEPT_READY_DATA>( strText ) );
		case E_PROTO.DEPT_READY_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_DEPT_READY_TUTORIAL_DATA>( strText ) );
		case E_PROTO.DEPT_EXEC_PORT:				return( LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_PORT_DATA>( strText ) );
		case E_PROTO.DEPT_EXEC_PORT_TUTORIAL:		return( LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_PORT_TUTORIAL_DATA>( strText ) );
		case E_PROTO.DEPT_EXEC_EXPLORE:				return( LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_EXPLORE_DATA>( strText ) );
		case E_PROTO.DEPT_EXEC_EXPLORE_TUTORIAL:	return( LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_EXPLORE_TUTORIAL_DATA>( strText ) );
		case E_PROTO.DEPT_EXEC_QUEST:				return( LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_QUEST_DATA>( strText ) );
		case E_PROTO.DEPT_EXEC_BATTLE:				return( LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_BATTLE_DATA>( strText ) );
		case E_PROTO.REQUEST_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_REQUEST_READY_DATA>( strText ) );
		case E_PROTO.REQUEST_READY_TUTORIAL:		return( LitJson.JsonMapper.ToObject<S_RECV_REQUEST_READY_TUTORIAL_DATA>( strText ) );
		case E_PROTO.QUEST_ACCEPT:					return( LitJson.JsonMapper.ToObject<S_RECV_QUEST_ACCEPT_DATA>( strText ) );
		case E_PROTO.QUEST_ACCEPT_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_QUEST_ACCEPT_TUTORIAL_DATA>( strText ) );
		case E_PROTO.QUEST_ACHIEVE:					return( LitJson.JsonMapper.ToObject<S_RECV_QUEST_ACHIEVE_DATA>( strText ) );
		case E_PROTO.QUEST_CANCEL:					return( LitJson.JsonMapper.ToObject<S_RECV_QUEST_CANCEL_DATA>( strText ) );
		case E_PROTO.QUEST_START:					return( LitJson.JsonMapper.ToObject<S_RECV_QUEST_START_DATA>( strText ) );
		case E_PROTO.QUEST_CLEAR:					return( LitJson.JsonMapper.ToObject<S_RECV_QUEST_CLEAR_DATA>( strText ) );
		case E_PROTO.QUEST_REPORT:					return( LitJson.JsonMapper.ToObject<S_RECV_QUEST_REPORT_DATA>( strText ) );
		case E_PROTO.BATTLE_MANUAL_START:			return( LitJson.JsonMapper.ToObject<S_RECV_BATTLE_MANUAL_START_DATA>( strText ) );
		case E_PROTO.BATTLE_AUTO_START:				return( LitJson.JsonMapper.ToObject<S_RECV_BATTLE_AUTO_START_DATA>( strText ) );
		case E_PROTO.BATTLE_MANUAL_END:				return( LitJson.JsonMapper.ToObject<S_RECV_BATTLE_MANUAL_END_DATA>( strText ) );
		case E_PROTO.BATTLE_ESCAPE:					return( LitJson.JsonMapper.ToObject<S_RECV_BATTLE_ESCAPE_DATA>( strText ) );
		case E_PROTO.LOGIN:							return( LitJson.JsonMapper.ToObject<S_RECV_LOGIN_DATA>( strText ) );
		case E_PROTO.CARD_LOTTERY:					return( LitJson.JsonMapper.ToObject<S_RECV_CARD_LOTTERY_DATA>( strText ) );
		case E_PROTO.CARD_LOTTERY_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_CARD_LOTTERY_TUTORIAL_DATA>( strText ) );
		case E_PROTO.PARTS_LOTTERY:					return( LitJson.JsonMapper.ToObject<S_RECV_PARTS_LOTTERY_DATA>( strText ) );
		case E_PROTO.FIRING_COMMISSION:				return( LitJson.JsonMapper.ToObject<S_RECV_FIRING_COMMISSION_DATA>( strText ) );
		case E_PROTO.CREW_ADD:						return( LitJson.JsonMapper.ToObject<S_RECV_CREW_ADD_DATA>( strText ) );
		case E_PROTO.FLEET_UPDATE_READY:			return( LitJson.JsonMapper.ToObject<S_RECV_FLEET_UPDATE_READY_DATA>( strText ) );
		case E_PROTO.FLEET_UPDATE_READY_TUTORIAL:	return( LitJson.JsonMapper.ToObject<S_RECV_FLEET_UPDATE_READY_TUTORIAL_DATA>( strText ) );
		case E_PROTO.FLEET_UPDATE:					return( LitJson.JsonMapper.ToObject<S_RECV_FLEET_UPDATE_DATA>( strText ) );
		case E_PROTO.FLEET_UPDATE_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_FLEET_UPDATE_TUTORIAL_DATA>( strText ) );
		case E_PROTO.CHARA_BRING_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_CHARA_BRING_READY_DATA>( strText ) );
		case E_PROTO.CHARA_BRING_READY_TUTORIAL:	return( LitJson.JsonMapper.ToObject<S_RECV_CHARA_BRING_READY_TUTORIAL_DATA>( strText ) );
		case E_PROTO.CHARA_BRING:					return( LitJson.JsonMapper.ToObject<S_RECV_CHARA_BRING_DATA>( strText ) );
		case E_PROTO.CHARA_BRING_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_CHARA_BRING_TUTORIAL_DATA>( strText ) );
		// REPAIR_READY and REPAIR_READY_TUTORIAL are reply-only here, while REPAIR and
		// REPAIR_TUTORIAL below have send types too.
		case E_PROTO.REPAIR_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_REPAIR_READY_DATA>( strText ) );
		case E_PROTO.REPAIR_READY_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_REPAIR_READY_TUTORIAL_DATA>( strText ) );
		case E_PROTO.REPAIR:						return( LitJson.JsonMapper.ToObject<S_RECV_REPAIR_DATA>( strText ) );
		// Tutorial replies parse into their own types. A handler that casts with as to
		// S_RECV_REPAIR_DATA gets null for a REPAIR_TUTORIAL reply unless the two types are
		// related by inheritance.
		case E_PROTO.REPAIR_TUTORIAL:				return( LitJson.JsonMapper.ToObject<S_RECV_REPAIR_TUTORIAL_DATA>( strText ) );
		case E_PROTO.EDIT_PLAYER_DATA:				return( LitJson.JsonMapper.ToObject<S_RECV_EDIT_PLAYER_DATA_DATA>( strText ) );
		case E_PROTO.CHARGE:						return( LitJson.JsonMapper.ToObject<S_RECV_CHARGE_DATA>( strText ) );
		case E_PROTO.TRADE_MARKET:					return( LitJson.JsonMapper.ToObject<S_RECV_TRADE_MARKET_DATA>( strText ) );
		case E_PROTO.TRADE_MARKET_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_TRADE_MARKET_TUTORIAL_DATA>( strText ) );
		case E_PROTO.TRADE_PROCESS:					return( LitJson.JsonMapper.ToObject<S_RECV_TRADE_PROCESS_DATA>( strText ) );
		case E_PROTO.TRADE_PROCESS_TUTORIAL_BUY:	return( LitJson.JsonMapper.ToObject<S_RECV_TRADE_PROCESS_TUTORIAL_BUY_DATA>( strText ) );
		case E_PROTO.TRADE_PROCESS_TUTORIAL_SELL:	return( LitJson.JsonMapper.ToObject<S_RECV_TRADE_PROCESS_TUTORIAL_SELL_DATA>( strText ) );
		case E_PROTO.VOYAGE_RESULT_FINISH:			return( LitJson.JsonMapper.ToObject<S_RECV_VOYAGE_RESULT_FINISH_DATA>( strText ) );
		case E_PROTO.VOYAGE_RESULT_FINDPORT_IN:		return( LitJson.JsonMapper.ToObject<S_RECV_VOYAGE_RESULT_FINDPORT_IN_DATA>( strText ) );
		case E_PROTO.VOYAGE_RESULT_FINDPORT_THROUGH:return( LitJson.JsonMapper.ToObject<S_RECV_VOYAGE_RESULT_FINDPORT_THROUGH_DATA>( strText ) );
		case E_PROTO.VOYAGE_RESULT_FINDRUIN_IN:		return( LitJson.JsonMapper.ToObject<S_RECV_VOYAGE_RESULT_FINDRUIN_IN_DATA>( strText ) );
		case E_PROTO.VOYAGE_RESULT_FINDRUIN_THROUGH:return( LitJson.JsonMapper.ToObject<S_RECV_VOYAGE_RESULT_FINDRUIN_THROUGH_DATA>( strText ) );
		case E_PROTO.INVESTIGATE_EXEC:				return( LitJson.JsonMapper.ToObject<S_RECV_INVESTIGATE_EXEC_DATA>( strText ) );
		// SUPPLY_EXEC has a reply type but no send case, unlike INVESTIGATE_EXEC just above it.
		case E_PROTO.SUPPLY_EXEC:					return( LitJson.JsonMapper.ToObject<S_RECV_SUPPLY_EXEC_DATA>( strText ) );
		// BUILD_READY and BUILD_READY_TUTORIAL have no send cases, while BUILD and BUILD_TUTORIAL
		// below have both.
		case E_PROTO.BUILD_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_BUILD_READY_DATA>( strText ) );
		case E_PROTO.BUILD_READY_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_BUILD_READY_TUTORIAL_DATA>( strText ) );
		case E_PROTO.BUILD:							return( LitJson.JsonMapper.ToObject<S_RECV_BUILD_DATA>( strText ) );
		case E_PROTO.BUILD_TUTORIAL:				return( LitJson.JsonMapper.ToObject<S_RECV_BUILD_TUTORIAL_DATA>( strText ) );
		case E_PROTO.PRESENT_SYNC:					return( LitJson.JsonMapper.ToObject<S_RECV_PRESENT_SYNC_DATA>( strText ) );
		case E_PROTO.PRESENT_RECEIVE:				return( LitJson.JsonMapper.ToObject<S_RECV_PRESENT_RECEIVE_DATA>( strText ) );
		// DIG_READY, and DIG_END_TUTORIAL further down, have no send case. DIG_START,
		// DIG_START_TUTORIAL, DIG_END and DIG_MORE have typed bodies on both sides.
		case E_PROTO.DIG_READY:						return( LitJson.JsonMapper.ToObject<S_RECV_DIG_READY_DATA>( strText ) );
		case E_PROTO.DIG_START:						return( LitJson.JsonMapper.ToObject<S_RECV_DIG_START_DATA>( strText ) );
		case E_PROTO.DIG_START_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_DIG_START_TUTORIAL_DATA>( strText ) );
		case E_PROTO.DIG_END:						return( LitJson.JsonMapper.ToObject<S_RECV_DIG_END_DATA>( strText ) );
		case E_PROTO.DIG_END_TUTORIAL:				return( LitJson.JsonMapper.ToObject<S_RECV_DIG_END_TUTORIAL_DATA>( strText ) );
		case E_PROTO.DIG_MORE:						return( LitJson.JsonMapper.ToObject<S_RECV_DIG_MORE_DATA>( strText ) );
		// CHANGE_CHART_READY has no send case, while the two CHANGE_CHART_UPDATE protos that
		// follow do.
		case E_PROTO.CHANGE_CHART_READY:			return( LitJson.JsonMapper.ToObject<S_RECV_CHANGE_CHART_READY_DATA>( strText ) );
		case E_PROTO.CHANGE_CHART_UPDATE:			return( LitJson.JsonMapper.ToObject<S_RECV_CHANGE_CHART_UPDATE_DATA>( strText ) );
		case E_PROTO.CHANGE_CHART_UPDATE_TUTORIAL:	return( LitJson.JsonMapper.ToObject<S_RECV_CHANGE_CHART_UPDATE_TUTORIAL_DATA>( strText ) );
		// WORLD_MAP_READY, INFORMATION, DB__RESET and GET_FREE_GOLD are a run of four protos with
		// reply types and no send case.
		case E_PROTO.WORLD_MAP_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_WORLD_MAP_READY_DATA>( strText ) );
		case E_PROTO.INFORMATION:					return( LitJson.JsonMapper.ToObject<S_RECV_INFORMATION_DATA>( strText ) );
		case E_PROTO.DB__RESET:						return( LitJson.JsonMapper.ToObject<S_RECV_DB__RESET_DATA>( strText ) );
		case E_PROTO.GET_FREE_GOLD:					return( LitJson.JsonMapper.ToObject<S_RECV_GET_FREE_GOLD_DATA>( strText ) );
		case E_PROTO.CHARA_AWAKE:					return( LitJson.JsonMapper.ToObject<S_RECV_CHARA_AWAKE_DATA>( strText ) );
		case E_PROTO.CHARA_AWAKE_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_CHARA_AWAKE_TUTORIAL_DATA>( strText ) );
		// SHIP_SELL_READY has no send type, while SHIP_SELL and SHIP_PARTS_SELL do.
		case E_PROTO.SHIP_SELL_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_SELL_READY_DATA>( strText ) );
		case E_PROTO.SHIP_SELL:						return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_SELL_DATA>( strText ) );
		case E_PROTO.SHIP_PARTS_SELL:				return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_PARTS_SELL_DATA>( strText ) );
		// BAR_READY, and BAR_LOYALTY further down, have reply types only.
		case E_PROTO.BAR_READY:						return( LitJson.JsonMapper.ToObject<S_RECV_BAR_READY_DATA>( strText ) );
		case E_PROTO.SHIP_PARTS_REPLACE:			return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_PARTS_REPLACE_DATA>( strText ) );
		// INVEST_READY is reply-only here. INVEST has a send type as well.
		case E_PROTO.INVEST_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_INVEST_READY_DATA>( strText ) );
		case E_PROTO.INVEST:						return( LitJson.JsonMapper.ToObject<S_RECV_INVEST_DATA>( strText ) );
		// IDLE_HINT and IDLE_TALK have reply types only, while IDLE_PRESENT and IDLE_STORY have
		// send types too.
		case E_PROTO.IDLE_HINT:						return( LitJson.JsonMapper.ToObject<S_RECV_IDLE_HINT_DATA>( strText ) );
		case E_PROTO.IDLE_TALK:						return( LitJson.JsonMapper.ToObject<S_RECV_IDLE_TALK_DATA>( strText ) );
		case E_PROTO.IDLE_PRESENT:					return( LitJson.JsonMapper.ToObject<S_RECV_IDLE_PRESENT_DATA>( strText ) );
		case E_PROTO.IDLE_STORY:					return( LitJson.JsonMapper.ToObject<S_RECV_IDLE_STORY_DATA>( strText ) );
		case E_PROTO.TWEET:							return( LitJson.JsonMapper.ToObject<S_RECV_TWEET_DATA>( strText ) );
		// The seven ALBUM_* protos from here down are parsed, but DataToJSON has no typed body for
		// any of them. ALBUMBONUS_RECV is a different proto and does have a send type.
		case E_PROTO.ALBUM_OFFICER:					return( LitJson.JsonMapper.ToObject<S_RECV_ALBUM_OFFICER_DATA>( strText ) );
		case E_PROTO.ALBUM_OFFICER_TUTORIAL:		return( LitJson.JsonMapper.ToObject<S_RECV_ALBUM_OFFICER_TUTORIAL_DATA>( strText ) );
		case E_PROTO.ALBUM_PORT:					return( LitJson.JsonMapper.ToObject<S_RECV_ALBUM_PORT_DATA>( strText ) );
		case E_PROTO.ALBUM_TRADE:					return( LitJson.JsonMapper.ToObject<S_RECV_ALBUM_TRADE_DATA>( strText ) );
		case E_PROTO.ALBUM_ITEM:					return( LitJson.JsonMapper.ToObject<S_RECV_ALBUM_ITEM_DATA>( strText ) );
		case E_PROTO.ALBUM_DISCOVER:				return( LitJson.JsonMapper.ToObject<S_RECV_ALBUM_DISCOVER_DATA>( strText ) );
		case E_PROTO.ALBUM_SHIP:					return( LitJson.JsonMapper.ToObject<S_RECV_ALBUM_SHIP_DATA>( strText ) );
		case E_PROTO.BAR_LOYALTY:					return( LitJson.JsonMapper.ToObject<S_RECV_BAR_LOYALTY_DATA>( strText ) );
		// PALACE_COUNTRY_CHANGE, and PALACE_READY below, have reply types only. The other PALACE_*
		// protos have send types too.
		case E_PROTO.PALACE_COUNTRY_CHANGE:			return( LitJson.JsonMapper.ToObject<S_RECV_PALACE_COUNTRY_CHANGE_DATA>( strText ) );
		case E_PROTO.PALACE_DIRECTION:				return( LitJson.JsonMapper.ToObject<S_RECV_PALACE_DIRECTION_DATA>( strText ) );
		case E_PROTO.PALACE_PRESENTATION:			return( LitJson.JsonMapper.ToObject<S_RECV_PALACE_PRESENTATION_DATA>( strText ) );
		case E_PROTO.PALACE_PRESENTATION_TUTORIAL:	return( LitJson.JsonMapper.ToObject<S_RECV_PALACE_PRESENTATION_TUTORIAL_DATA>( strText ) );
		case E_PROTO.PALACE_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_PALACE_READY_DATA>( strText ) );
		// RENTAL_READY and RENTAL_READY_TUTORIAL are reply-only. RENTAL and RENTAL_TUTORIAL have
		// both sides.
		case E_PROTO.RENTAL_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_RENTAL_READY_DATA>( strText ) );
		case E_PROTO.RENTAL_READY_TUTORIAL:			return( LitJson.JsonMapper.ToObject<S_RECV_RENTAL_READY_TUTORIAL_DATA>( strText ) );
		case E_PROTO.RENTAL:						return( LitJson.JsonMapper.ToObject<S_RECV_RENTAL_DATA>( strText ) );
		case E_PROTO.RENTAL_TUTORIAL:				return( LitJson.JsonMapper.ToObject<S_RECV_RENTAL_TUTORIAL_DATA>( strText ) );
		case E_PROTO.SHOP_BUY_JEWEL:				return( LitJson.JsonMapper.ToObject<S_RECV_SHOP_BUY_JEWEL_DATA>( strText ) );
		case E_PROTO.SHOP_BUY_ITEM:					return( LitJson.JsonMapper.ToObject<S_RECV_SHOP_BUY_ITEM_DATA>( strText ) );
		case E_PROTO.EDIT_OFFICER:					return( LitJson.JsonMapper.ToObject<S_RECV_EDIT_OFFICER_DATA>( strText ) );
		case E_PROTO.EDIT_NATION:					return( LitJson.JsonMapper.ToObject<S_RECV_EDIT_NATION_DATA>( strText ) );
		case E_PROTO.LOTTERY_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_LOTTERY_READY_DATA>( strText ) );
		case E_PROTO.EDIT_QUEST:					return( LitJson.JsonMapper.ToObject<S_RECV_EDIT_QUEST_DATA>( strText ) );
		case E_PROTO.SERIAL:						return( LitJson.JsonMapper.ToObject<S_RECV_SERIAL_DATA>( strText ) );
		case E_PROTO.EDIT_DISCOVERY:				return( LitJson.JsonMapper.ToObject<S_RECV_EDIT_DISCOVERY_DATA>( strText ) );
		case E_PROTO.FASHION_INTERVENTION:			return( LitJson.JsonMapper.ToObject<S_RECV_FASHION_INTERVENTION_DATA>( strText ) );
		case E_PROTO.USE_RECOVER_VITAL_ITEM:		return( LitJson.JsonMapper.ToObject<S_RECV_USE_RECOVER_VITAL_ITEM_DATA>( strText ) );
		// FASHION_READY is reply-only, while FASHION_INTERVENTION and EDIT_FASHION have send
		// types.
		case E_PROTO.FASHION_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_FASHION_READY_DATA>( strText ) );
		// CB_SHOP_READY_S depends on this case to get an S_RECV_SHOP_READY_DATA. Removing or
		// changing it makes that handler throw.
		case E_PROTO.SHOP_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_SHOP_READY_DATA>( strText ) );
		case E_PROTO.INPUT_SELF_INTRODUCTION:		return( LitJson.JsonMapper.ToObject<S_RECV_INPUT_SELF_INTRODUCTION_DATA>( strText ) );
		// TWEET_RELOAD has a reply type but no send case, unlike TWEET.
		case E_PROTO.TWEET_RELOAD:					return( LitJson.JsonMapper.ToObject<S_RECV_TWEET_RELOAD_DATA>( strText ) );
		// DEPT_EMERGENCY is reply-only, unlike the DEPT_EXEC_* protos, which all have send types.
		case E_PROTO.DEPT_EMERGENCY:				return( LitJson.JsonMapper.ToObject<S_RECV_DEPT_EMERGENCY_DATA>( strText ) );
		case E_PROTO.NGWORD_CHECK:					return( LitJson.JsonMapper.ToObject<S_RECV_NGWORD_CHECK_DATA>( strText ) );
		case E_PROTO.EDIT_SHIP:						return( LitJson.JsonMapper.ToObject<S_RECV_EDIT_SHIP_DATA>( strText ) );
		// FRIEND_LIST is reply-only, while FRIEND_REQUEST has both sides.
		case E_PROTO.FRIEND_LIST:					return( LitJson.JsonMapper.ToObject<S_RECV_FRIEND_LIST_DATA>( strText ) );
		case E_PROTO.PLAYER_SEARCH:					return( LitJson.JsonMapper.ToObject<S_RECV_PLAYER_SEARCH_DATA>( strText ) );
		case E_PROTO.FRIEND_REQUEST:				return( LitJson.JsonMapper.ToObject<S_RECV_FRIEND_REQUEST_DATA>( strText ) );
		// ITEM_READY and PROFILE_READY are reply-only. OTHER_PROFILE_READY and
		// PROFILE_RANKING_REWARD have send types too.
		case E_PROTO.ITEM_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_ITEM_READY_DATA>( strText ) );
		case E_PROTO.PROFILE_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_PROFILE_READY_DATA>( strText ) );
		case E_PROTO.PROFILE_RANKING_REWARD:		return( LitJson.JsonMapper.ToObject<S_RECV_PROFILE_RANKING_REWARD_DATA>( strText ) );
		case E_PROTO.CHALLENGE_SNEAK:				return( LitJson.JsonMapper.ToObject<S_RECV_CHALLENGE_SNEAK_DATA>( strText ) );
		case E_PROTO.UPDATE_EQUIPITEM:				return( LitJson.JsonMapper.ToObject<S_RECV_UPDATE_EQUIPITEM_DATA>( strText ) );
		case E_PROTO.EVENT_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_READY_DATA>( strText ) );
		case E_PROTO.EVENT_ACTION:					return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_ACTION_DATA>( strText ) );
		// EVENT_DIFFICULTY is reply-only, while EVENT_DIFFICULTY_EXEC has both sides.
		case E_PROTO.EVENT_DIFFICULTY:				return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIFFICULTY_DATA>( strText ) );
		case E_PROTO.EVENT_DIFFICULTY_EXEC:			return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIFFICULTY_EXEC_DATA>( strText ) );
		case E_PROTO.ALBUMBONUS_RECV:				return( LitJson.JsonMapper.ToObject<S_RECV_ALBUMBONUS_RECV_DATA>( strText ) );
		case E_PROTO.CHART_MISSION_INFO:			return( LitJson.JsonMapper.ToObject<S_RECV_CHART_MISSION_INFO_DATA>( strText ) );
		// ADDICTION_STATUS and DAILY_QUEST_READY are reply-only. ACCEPT_DAILY_QUEST has both
		// sides.
		case E_PROTO.ADDICTION_STATUS:				return( LitJson.JsonMapper.ToObject<S_RECV_ADDICTION_STATUS_DATA>( strText ) );
		case E_PROTO.DAILY_QUEST_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_DAILY_QUEST_READY_DATA>( strText ) );
		case E_PROTO.ACCEPT_DAILY_QUEST:			return( LitJson.JsonMapper.ToObject<S_RECV_ACCEPT_DAILY_QUEST_DATA>( strText ) );
		case E_PROTO.OTHER_PROFILE_READY:			return( LitJson.JsonMapper.ToObject<S_RECV_OTHER_PROFILE_READY_DATA>( strText ) );
		case E_PROTO.HEART_BEAT:					return( LitJson.JsonMapper.ToObject<S_RECV_HEART_BEAT_DATA>( strText ) );
		// EDIT_SHIP_READY is reply-only, while EDIT_SHIP has both sides.
		case E_PROTO.EDIT_SHIP_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_EDIT_SHIP_READY_DATA>( strText ) );
		case E_PROTO.DEPT_EXEC_EVENT:				return( LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_EVENT_DATA>( strText ) );
		// REQUEST_TEMP_CREDENTIALS is reply-only, while REQUEST_TOKEN_CREDENTIALS below has a send
		// type too.
		case E_PROTO.REQUEST_TEMP_CREDENTIALS:		return( LitJson.JsonMapper.ToObject<S_RECV_REQUEST_TEMP_CREDENTIALS_DATA>( strText ) );
		case E_PROTO.REQUEST_TOKEN_CREDENTIALS:		return( LitJson.JsonMapper.ToObject<S_RECV_REQUEST_TOKEN_CREDENTIALS_DATA>( strText ) );
		case E_PROTO.CREATE_TRANSACTION:			return( LitJson.JsonMapper.ToObject<S_RECV_CREATE_TRANSACTION_DATA>( strText ) );
		case E_PROTO.START_TRANSACTIOON:			return( LitJson.JsonMapper.ToObject<S_RECV_START_TRANSACTIOON_DATA>( strText ) );
		case E_PROTO.UPGRADE_BLUEPRINT:				return( LitJson.JsonMapper.ToObject<S_RECV_UPGRADE_BLUEPRINT_DATA>( strText ) );
		// OFFICER_MAX is reply-only.
		case E_PROTO.OFFICER_MAX:					return( LitJson.JsonMapper.ToObject<S_RECV_OFFICER_MAX_DATA>( strText ) );
		case E_PROTO.VILLAGE_MOVE:					return( LitJson.JsonMapper.ToObject<S_RECV_VILLAGE_MOVE_DATA>( strText ) );
		case E_PROTO.VILLAGE_BUILD_READY:			return( LitJson.JsonMapper.ToObject<S_RECV_VILLAGE_BUILD_READY_DATA>( strText ) );
		case E_PROTO.VILLAGE_BUILD:					return( LitJson.JsonMapper.ToObject<S_RECV_VILLAGE_BUILD_DATA>( strText ) );
		case E_PROTO.EXCURSION_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_EXCURSION_READY_DATA>( strText ) );
		case E_PROTO.EXCURSION_RECV:				return( LitJson.JsonMapper.ToObject<S_RECV_EXCURSION_RECV_DATA>( strText ) );
		case E_PROTO.EDIT_FASHION:					return( LitJson.JsonMapper.ToObject<S_RECV_EDIT_FASHION_DATA>( strText ) );
		// MATCH_READY is reply-only, while MATCH_START has both sides.
		case E_PROTO.MATCH_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_MATCH_READY_DATA>( strText ) );
		case E_PROTO.MATCH_START:					return( LitJson.JsonMapper.ToObject<S_RECV_MATCH_START_DATA>( strText ) );
		case E_PROTO.DEBUG_EDIT:					return( LitJson.JsonMapper.ToObject<S_RECV_DEBUG_EDIT_DATA>( strText ) );
		case E_PROTO.RANKING_REWARD:				return( LitJson.JsonMapper.ToObject<S_RECV_RANKING_REWARD_DATA>( strText ) );
		// GUILD_READY, ANECDOTE_READY and GUILD_BBS_READY are reply-only. The guild and anecdote
		// actions around them have send types.
		case E_PROTO.GUILD_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_READY_DATA>( strText ) );
		case E_PROTO.GUILD_ORGANIZE:				return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_ORGANIZE_DATA>( strText ) );
		case E_PROTO.ANECDOTE_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_ANECDOTE_READY_DATA>( strText ) );
		case E_PROTO.ANECDOTE_DETAIL:				return( LitJson.JsonMapper.ToObject<S_RECV_ANECDOTE_DETAIL_DATA>( strText ) );
		case E_PROTO.ANECDOTE_REWARD:				return( LitJson.JsonMapper.ToObject<S_RECV_ANECDOTE_REWARD_DATA>( strText ) );
		case E_PROTO.GUILD_SEARCH:					return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_SEARCH_DATA>( strText ) );
		case E_PROTO.GUILD_LAPIS_HISTORY:			return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_LAPIS_HISTORY_DATA>( strText ) );
		case E_PROTO.GUILD_BBS_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BBS_READY_DATA>( strText ) );
		case E_PROTO.GUILD_BBS_ACTION:				return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BBS_ACTION_DATA>( strText ) );
		case E_PROTO.GUILD_GET_RANKING:				return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_GET_RANKING_DATA>( strText ) );
		case E_PROTO.EVENT_DAILY_REWARD_GET:		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DAILY_REWARD_GET_DATA>( strText ) );
		case E_PROTO.DORSALIO_LOGIN_CHECK:				return( LitJson.JsonMapper.ToObject<S_RECV_DORSALIO_LOGIN_CHECK_DATA>( strText ) );
		case E_PROTO.DORSALIO_CREATE_TRANSACTION:		return( LitJson.JsonMapper.ToObject<S_RECV_DORSALIO_CREATE_TRANSACTION_DATA>( strText ) );
		case E_PROTO.DORSALIO_QUEST_TRANSACTION:		return( LitJson.JsonMapper.ToObject<S_RECV_DORSALIO_QUEST_TRANSACTION_DATA>( strText ) );
		case E_PROTO.DORSALIO_DELETE_TRANSACTION:		return( LitJson.JsonMapper.ToObject<S_RECV_DORSALIO_DELETE_TRANSACTION_DATA>( strText ) );
		case E_PROTO.DORSALIO_QUEST_TOKEN:				return( LitJson.JsonMapper.ToObject<S_RECV_DORSALIO_QUEST_TOKEN_DATA>( strText ) );
		case E_PROTO.DORSALIO_QUEST_USERINFO:			return( LitJson.JsonMapper.ToObject<S_RECV_DORSALIO_QUEST_USERINFO_DATA>( strText ) );
		case E_PROTO.CAYENNE_IOS_LOGIN_CHECK:	return( LitJson.JsonMapper.ToObject<S_RECV_CAYENNE_IOS_LOGIN_CHECK_DATA>( strText ) );
		case E_PROTO.CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK:	return( LitJson.JsonMapper.ToObject<S_RECV_CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK_DATA>( strText ) );
		case E_PROTO.DORSALIO_RANDOM_USERNAME:			return( LitJson.JsonMapper.ToObject<S_RECV_DORSALIO_RANDOM_USERNAME_DATA>( strText ) );
		case E_PROTO.ITEM_CONVERT:					return( LitJson.JsonMapper.ToObject<S_RECV_ITEM_CONVERT_DATA>( strText ) );
		// EDIT_GET_SERVER_TIME is reply-only, although most of the other EDIT_* protos have send
		// types.
		case E_PROTO.EDIT_GET_SERVER_TIME:			return( LitJson.JsonMapper.ToObject<S_RECV_EDIT_GET_SERVER_TIME_DATA>( strText ) );
		case E_PROTO.EXCURSION_TITLE_READY:			return( LitJson.JsonMapper.ToObject<S_RECV_EXCURSION_TITLE_READY_DATA>( strText ) );
		case E_PROTO.EXEC_RETRY_CARD_LOTTERY:		return( LitJson.JsonMapper.ToObject<S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA>( strText ) );
		case E_PROTO.EXEC_RETRY_PARTS_LOTTERY:		return( LitJson.JsonMapper.ToObject<S_RECV_EXEC_RETRY_PARTS_LOTTERY_DATA>( strText ) );
		case E_PROTO.GUILD_INFO:					return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_INFO_DATA>( strText ) );
		case E_PROTO.DORSATRO_LOGIN_CHECK:		return( LitJson.JsonMapper.ToObject<S_RECV_DORSATRO_LOGIN_CHECK_DATA>( strText ) );
		// VIP_DETAIL_READY is reply-only, while VIP_REWARD_RECV has both sides.
		case E_PROTO.VIP_DETAIL_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_VIP_DETAIL_READY_DATA>( strText ) );
		case E_PROTO.VIP_REWARD_RECV:				return( LitJson.JsonMapper.ToObject<S_RECV_VIP_REWARD_RECV_DATA>( strText ) );
		case E_PROTO.BOX_LOT_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_BOX_LOT_READY_DATA>( strText ) );
		case E_PROTO.BOX_LOT_EXEC:					return( LitJson.JsonMapper.ToObject<S_RECV_BOX_LOT_EXEC_DATA>( strText ) );
		// INFORMATION_FROM_DATA_FILE is its own proto with its own reply type, separate from
		// INFORMATION above. A handler casting to one type gets null from a reply parsed as the
		// other, unless the types are related.
		case E_PROTO.INFORMATION_FROM_DATA_FILE:	return( LitJson.JsonMapper.ToObject<S_RECV_INFORMATION_FROM_DATA_FILE_DATA>( strText ) );
		case E_PROTO.OFFICER_MOVE:					return( LitJson.JsonMapper.ToObject<S_RECV_OFFICER_MOVE_DATA>( strText ) );
		// BUY_CARD_STOCK is reply-only, as are BUY_SHIP_STOCK, BUY_SHIP_PART_STOCK and
		// BUY_BLUEPRINT_STOCK further down.
		case E_PROTO.BUY_CARD_STOCK:				return( LitJson.JsonMapper.ToObject<S_RECV_BUY_CARD_STOCK_DATA>( strText ) );
		case E_PROTO.LOCAL_PUSH_REGIST_DEVICE:		return( LitJson.JsonMapper.ToObject<S_RECV_LOCAL_PUSH_REGIST_DEVICE_DATA>( strText ) );
		case E_PROTO.LOCAL_PUSH_DELETE_DEVICE:		return( LitJson.JsonMapper.ToObject<S_RECV_LOCAL_PUSH_DELETE_DEVICE_DATA>( strText ) );
		case E_PROTO.INVITE_INPUT_CODE:				return( LitJson.JsonMapper.ToObject<S_RECV_INVITE_INPUT_CODE_DATA>( strText ) );
		// INVITE_INFO is reply-only. INVITE_INPUT_CODE and INVITE_LIST have both sides.
		case E_PROTO.INVITE_INFO:					return( LitJson.JsonMapper.ToObject<S_RECV_INVITE_INFO_DATA>( strText ) );
		case E_PROTO.INVITE_LIST:					return( LitJson.JsonMapper.ToObject<S_RECV_INVITE_LIST_DATA>( strText ) );
		case E_PROTO.PRESENT_DELETE:				return( LitJson.JsonMapper.ToObject<S_RECV_PRESENT_DELETE_DATA>( strText ) );
		case E_PROTO.EVENT_GUILD_REWARD_GET:		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_GUILD_REWARD_GET_DATA>( strText ) );
		case E_PROTO.SHIP_MOVE:						return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_MOVE_DATA>( strText ) );
		case E_PROTO.BUY_SHIP_STOCK:				return( LitJson.JsonMapper.ToObject<S_RECV_BUY_SHIP_STOCK_DATA>( strText ) );
		case E_PROTO.EVENT_DIG_SUBJECT_READY:		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIG_SUBJECT_READY_DATA>( strText ) );
		case E_PROTO.EVENT_DIG_PLUNDER_READY:		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIG_PLUNDER_READY_DATA>( strText ) );
		case E_PROTO.EVENT_DIG_TRAP_READY:			return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIG_TRAP_READY_DATA>( strText ) );
		case E_PROTO.EVENT_DIG_SUBJECT_UPDATE:		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIG_SUBJECT_UPDATE_DATA>( strText ) );
		case E_PROTO.EVENT_DIG_SUBJECT_REPORT:		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIG_SUBJECT_REPORT_DATA>( strText ) );
		case E_PROTO.EVENT_DIG_START:				return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIG_START_DATA>( strText ) );
		case E_PROTO.EVENT_DIG_END:					return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIG_END_DATA>( strText ) );
		case E_PROTO.EVENT_DIG_OPEN:				return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIG_OPEN_DATA>( strText ) );
		// SERIAL_READY is reply-only, while SERIAL and SERIAL_OUTPUT have both sides.
		case E_PROTO.SERIAL_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_SERIAL_READY_DATA>( strText ) );
		case E_PROTO.SERIAL_OUTPUT:					return( LitJson.JsonMapper.ToObject<S_RECV_SERIAL_OUTPUT_DATA>( strText ) );
		case E_PROTO.EVENT_DIG_TRAP:				return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIG_TRAP_DATA>( strText ) );
		case E_PROTO.EVENT_DIG_PLUNDER:				return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_DIG_PLUNDER_DATA>( strText ) );
		case E_PROTO.OFFICER_CHANGE_LOCK_FLAG:		return( LitJson.JsonMapper.ToObject<S_RECV_OFFICER_CHANGE_LOCK_FLAG_DATA>( strText ) );
		case E_PROTO.PVP_READY:						return( LitJson.JsonMapper.ToObject<S_RECV_PVP_READY_DATA>( strText ) );
		case E_PROTO.PVP_START:						return( LitJson.JsonMapper.ToObject<S_RECV_PVP_START_DATA>( strText ) );
		case E_PROTO.PVP_REFRESH:					return( LitJson.JsonMapper.ToObject<S_RECV_PVP_REFRESH_DATA>( strText ) );
		case E_PROTO.PVP_RANKING_HIGH:				return( LitJson.JsonMapper.ToObject<S_RECV_PVP_RANKING_HIGH_DATA>( strText ) );
		case E_PROTO.PVP_HISTORY:					return( LitJson.JsonMapper.ToObject<S_RECV_PVP_HISTORY_DATA>( strText ) );
		case E_PROTO.PVP_RECOVERY_POINT:			return( LitJson.JsonMapper.ToObject<S_RECV_PVP_RECOVERY_POINT_DATA>( strText ) );
		case E_PROTO.PVP_REWARD_GET:				return( LitJson.JsonMapper.ToObject<S_RECV_PVP_REWARD_GET_DATA>( strText ) );
		case E_PROTO.PVP_USE_POINT:					return( LitJson.JsonMapper.ToObject<S_RECV_PVP_USE_POINT_DATA>( strText ) );
		case E_PROTO.SCOUT_PROB:					return( LitJson.JsonMapper.ToObject<S_RECV_SCOUT_PROB_DATA>( strText ) );
		case E_PROTO.GA_SP_LOGIN_CHECK:				return( LitJson.JsonMapper.ToObject<S_RECV_GA_SP_LOGIN_CHECK_DATA>( strText ) );
		case E_PROTO.GA_SP_BILLING_RECEIPT_CHECK:	return( LitJson.JsonMapper.ToObject<S_RECV_GA_SP_BILLING_RECEIPT_CHECK_DATA>( strText ) );
		case E_PROTO.CHAT_ADD:						return( LitJson.JsonMapper.ToObject<S_RECV_CHAT_ADD_DATA>( strText ) );
		case E_PROTO.CHAT_RELOAD:					return( LitJson.JsonMapper.ToObject<S_RECV_CHAT_RELOAD_DATA>( strText ) );
		case E_PROTO.LOT_PROB:						return( LitJson.JsonMapper.ToObject<S_RECV_LOT_PROB_DATA>( strText ) );
		case E_PROTO.SHIP_SKILL_RESET:				return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_SKILL_RESET_DATA>( strText ) );
		case E_PROTO.HOMEBASE_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_HOMEBASE_READY_DATA>( strText ) );
		case E_PROTO.HOMEBASE_ACTION:				return( LitJson.JsonMapper.ToObject<S_RECV_HOMEBASE_ACTION_DATA>( strText ) );
		case E_PROTO.HOMEBASE_OFFICER_SETTING:		return( LitJson.JsonMapper.ToObject<S_RECV_HOMEBASE_OFFICER_SETTING_DATA>( strText ) );
		case E_PROTO.HOMEBASE_CONQUEST_SETTING:		return( LitJson.JsonMapper.ToObject<S_RECV_HOMEBASE_CONQUEST_SETTING_DATA>( strText ) );
		case E_PROTO.HOMEBASE_CONQUEST_RESULT:		return( LitJson.JsonMapper.ToObject<S_RECV_HOMEBASE_CONQUEST_RESULT_DATA>( strText ) );
		case E_PROTO.HOMEBASE_CONQUEST:				return( LitJson.JsonMapper.ToObject<S_RECV_HOMEBASE_CONQUEST_DATA>( strText ) );
		case E_PROTO.POINTMALL:						return( LitJson.JsonMapper.ToObject<S_RECV_POINTMALL_DATA>( strText ) );
		case E_PROTO.HOMEBASE_CONQUEST_DEPT_READY:	return( LitJson.JsonMapper.ToObject<S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA>( strText ) );
		case E_PROTO.LADDER_PVP_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_LADDER_PVP_READY_DATA>( strText ) );
		case E_PROTO.LADDER_PVP_START:				return( LitJson.JsonMapper.ToObject<S_RECV_LADDER_PVP_START_DATA>( strText ) );
		case E_PROTO.LADDER_PVP_REFRESH:			return( LitJson.JsonMapper.ToObject<S_RECV_LADDER_PVP_REFRESH_DATA>( strText ) );
		case E_PROTO.LADDER_PVP_RANKING_HIGH:		return( LitJson.JsonMapper.ToObject<S_RECV_LADDER_PVP_RANKING_HIGH_DATA>( strText ) );
		case E_PROTO.LADDER_PVP_HISTORY:			return( LitJson.JsonMapper.ToObject<S_RECV_LADDER_PVP_HISTORY_DATA>( strText ) );
		case E_PROTO.LADDER_PVP_RECOVERY_POINT:		return( LitJson.JsonMapper.ToObject<S_RECV_LADDER_PVP_RECOVERY_POINT_DATA>( strText ) );
		case E_PROTO.LADDER_PVP_REWARD_GET:			return( LitJson.JsonMapper.ToObject<S_RECV_LADDER_PVP_REWARD_GET_DATA>( strText ) );
		case E_PROTO.LADDER_PVP_USE_POINT:			return( LitJson.JsonMapper.ToObject<S_RECV_LADDER_PVP_USE_POINT_DATA>( strText ) );
		// LEVEL_REWARD_READY, and RECIPE_READY below, are reply-only. LEVEL_REWARD_RECV has both
		// sides.
		case E_PROTO.LEVEL_REWARD_READY:			return( LitJson.JsonMapper.ToObject<S_RECV_LEVEL_REWARD_READY_DATA>( strText ) );
		case E_PROTO.LEVEL_REWARD_RECV:				return( LitJson.JsonMapper.ToObject<S_RECV_LEVEL_REWARD_RECV_DATA>( strText ) );
		case E_PROTO.RECIPE_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_RECIPE_READY_DATA>( strText ) );
		case E_PROTO.HOMEBASE_RECEPTION_ACTION:		return( LitJson.JsonMapper.ToObject<S_RECV_HOMEBASE_RECEPTION_ACTION_DATA>( strText ) );
		case E_PROTO.GET_SHIP_SKILL_PROB:			return( LitJson.JsonMapper.ToObject<S_RECV_GET_SHIP_SKILL_PROB_DATA>( strText ) );
		case E_PROTO.EVENT_RAID_BOSS_REWARD:		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_RAID_BOSS_REWARD_DATA>( strText ) );
		case E_PROTO.EVENT_RAID_BOSS_START:			return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_RAID_BOSS_START_DATA>( strText ) );
		case E_PROTO.EVENT_RAID_BOSS_END:			return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_RAID_BOSS_END_DATA>( strText ) );
		case E_PROTO.EVENT_RAID_BOSS_LOG:			return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_RAID_BOSS_LOG_DATA>( strText ) );
		case E_PROTO.EVENT_RAID_BOSS_HELP:			return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_RAID_BOSS_HELP_DATA>( strText ) );
		case E_PROTO.EVENT_SUB_EVENT_SAVE:			return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_SUB_EVENT_SAVE_DATA>( strText ) );
		// PLAY_BACK_SCENARIO_READY and BUNDLE_REWARD_READY are reply-only, while BUNDLE_REWARD_GET
		// has both sides.
		case E_PROTO.PLAY_BACK_SCENARIO_READY:		return( LitJson.JsonMapper.ToObject<S_RECV_PLAY_BACK_SCENARIO_READY_DATA>( strText ) );
		case E_PROTO.BUNDLE_REWARD_READY:			return( LitJson.JsonMapper.ToObject<S_RECV_BUNDLE_REWARD_READY_DATA>( strText ) );
		case E_PROTO.BUNDLE_REWARD_GET:				return( LitJson.JsonMapper.ToObject<S_RECV_BUNDLE_REWARD_GET_DATA>( strText ) );
		case E_PROTO.EVENT_ENHANCE_EXEC:			return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_ENHANCE_EXEC_DATA>( strText ) );
		case E_PROTO.SHIP_PARTS_CHANGE_LOCK_FLAG:	return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA>( strText ) );
		case E_PROTO.JEWEL_CONSUME_NUM_GET:			return( LitJson.JsonMapper.ToObject<S_RECV_JEWEL_CONSUME_NUM_GET_DATA>( strText ) );
		case E_PROTO.KEYMAP_READY:					return( LitJson.JsonMapper.ToObject<S_RECV_KEYMAP_READY_DATA>( strText ) );
		case E_PROTO.KEYMAP_BONUS_CHANGE:			return( LitJson.JsonMapper.ToObject<S_RECV_KEYMAP_BONUS_CHANGE_DATA>( strText ) );
		case E_PROTO.KEYMAP_GET:					return( LitJson.JsonMapper.ToObject<S_RECV_KEYMAP_GET_DATA>( strText ) );
		case E_PROTO.KEYMAP_SUBJECT:				return( LitJson.JsonMapper.ToObject<S_RECV_KEYMAP_SUBJECT_DATA>( strText ) );
		case E_PROTO.COMPETITION_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_COMPETITION_READY_DATA>( strText ) );
		case E_PROTO.COMPETITION_PVP:				return( LitJson.JsonMapper.ToObject<S_RECV_COMPETITION_PVP_DATA>( strText ) );
		case E_PROTO.COMPETITION_PVP_START:			return( LitJson.JsonMapper.ToObject<S_RECV_COMPETITION_PVP_START_DATA>( strText ) );
		case E_PROTO.COMPETITION_PVP_END:			return( LitJson.JsonMapper.ToObject<S_RECV_COMPETITION_PVP_END_DATA>( strText ) );
		case E_PROTO.COMPETITION_REWARD_GET:		return( LitJson.JsonMapper.ToObject<S_RECV_COMPETITION_REWARD_GET_DATA>( strText ) );
		case E_PROTO.COMPETITION_JOIN:				return( LitJson.JsonMapper.ToObject<S_RECV_COMPETITION_JOIN_DATA>( strText ) );
		case E_PROTO.INHERIT_INFO:					return( LitJson.JsonMapper.ToObject<S_RECV_INHERIT_INFO_DATA>( strText ) );
		case E_PROTO.INHERIT_CONFIRM:				return( LitJson.JsonMapper.ToObject<S_RECV_INHERIT_CONFIRM_DATA>( strText ) );
		case E_PROTO.WARP_EXEC:						return( LitJson.JsonMapper.ToObject<S_RECV_WARP_EXEC_DATA>( strText ) );
		case E_PROTO.UR_SCOUT_KEYMAN_SET:			return( LitJson.JsonMapper.ToObject<S_RECV_UR_SCOUT_KEYMAN_SET_DATA>( strText ) );
		case E_PROTO.UR_SCOUT_BRING_UP:				return( LitJson.JsonMapper.ToObject<S_RECV_UR_SCOUT_BRING_UP_DATA>( strText ) );
		case E_PROTO.UR_SCOUT_EVOLUTION:			return( LitJson.JsonMapper.ToObject<S_RECV_UR_SCOUT_EVOLUTION_DATA>( strText ) );
		case E_PROTO.SHIP_RENAME:					return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_RENAME_DATA>( strText ) );
		case E_PROTO.PLAYER_RENAME:					return( LitJson.JsonMapper.ToObject<S_RECV_PLAYER_RENAME_DATA>( strText ) );
		case E_PROTO.FREE_RECOVER:					return( LitJson.JsonMapper.ToObject<S_RECV_FREE_RECOVER_DATA>( strText ) );
		case E_PROTO.BEGINNER_CHALLENGE:			return( LitJson.JsonMapper.ToObject<S_RECV_BEGINNER_CHALLENGE_DATA>( strText ) );
		case E_PROTO.BEGINNER_CHALLENGE_SPECIAL_REWARD:	return( LitJson.JsonMapper.ToObject<S_RECV_BEGINNER_CHALLENGE_SPECIAL_REWARD_DATA>( strText ) );
		case E_PROTO.BUY_SHIP_PART_STOCK:			return( LitJson.JsonMapper.ToObject<S_RECV_BUY_SHIP_PART_STOCK_DATA>( strText ) );
		case E_PROTO.BUY_BLUEPRINT_STOCK:			return( LitJson.JsonMapper.ToObject<S_RECV_BUY_BLUEPRINT_STOCK_DATA>( strText ) );
		case E_PROTO.SHIP_PARTS_UPGRADE:			return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_PARTS_UPGRADE_DATA>( strText ) );
		case E_PROTO.BEGINNER_INVITE_INPUT_CODE:	return( LitJson.JsonMapper.ToObject<S_RECV_BEGINNER_INVITE_INPUT_CODE_DATA>( strText ) );
		case E_PROTO.BEGINNER_INVITE_READY:			return( LitJson.JsonMapper.ToObject<S_RECV_BEGINNER_INVITE_READY_DATA>( strText ) );
		case E_PROTO.BEGINNER_INVITE_REWARD_RECV:	return( LitJson.JsonMapper.ToObject<S_RECV_BEGINNER_INVITE_REWARD_RECV_DATA>( strText ) );
		case E_PROTO.BEGINNER_INVITE_LIST:			return( LitJson.JsonMapper.ToObject<S_RECV_BEGINNER_INVITE_LIST_DATA>( strText ) );
		case E_PROTO.BEGINNER_INVITE_SUPPORT:		return( LitJson.JsonMapper.ToObject<S_RECV_BEGINNER_INVITE_SUPPORT_DATA>( strText ) );
		case E_PROTO.BEGINNER_INVITE_SUPPORT_RECV:	return( LitJson.JsonMapper.ToObject<S_RECV_BEGINNER_INVITE_SUPPORT_RECV_DATA>( strText ) );
		case E_PROTO.ENHANCE_SHIP:					return( LitJson.JsonMapper.ToObject<S_RECV_ENHANCE_SHIP_DATA>( strText ) );
		case E_PROTO.RESET_ENHANCE_SHIP:			return( LitJson.JsonMapper.ToObject<S_RECV_RESET_ENHANCE_SHIP_DATA>( strText ) );
		case E_PROTO.SHIP_REBUILD:					return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_REBUILD_DATA>( strText ) );
		case E_PROTO.SHIP_REBUILD_CONFIRM:			return( LitJson.JsonMapper.ToObject<S_RECV_SHIP_REBUILD_CONFIRM_DATA>( strText ) );
		case E_PROTO.BLOCK_LIST:					return( LitJson.JsonMapper.ToObject<S_RECV_BLOCK_LIST_DATA>( strText ) );
		case E_PROTO.BLOCK_REQUEST:					return( LitJson.JsonMapper.ToObject<S_RECV_BLOCK_REQUEST_DATA>( strText ) );
		case E_PROTO.BANNER_JUMP_BRING_READY:		return( LitJson.JsonMapper.ToObject<S_RECV_BANNER_JUMP_BRING_READY_DATA>( strText ) );
		// This reply type is separate from S_RECV_SHOP_READY_DATA. CB_SHOP_READY_S is registered
		// in this class only for SHOP_READY, so it does not receive replies parsed under this
		// proto.
		case E_PROTO.BANNER_JUMP_SHOP_READY:		return( LitJson.JsonMapper.ToObject<S_RECV_BANNER_JUMP_SHOP_READY_DATA>( strText ) );
		case E_PROTO.BANNER_JUMP_LOTTERY_READY:		return( LitJson.JsonMapper.ToObject<S_RECV_BANNER_JUMP_LOTTERY_READY_DATA>( strText ) );
		case E_PROTO.BANNER_JUMP_EXCURSION_TITLE_READY:	return( LitJson.JsonMapper.ToObject<S_RECV_BANNER_JUMP_EXCURSION_TITLE_READY_DATA>( strText ) );
		// ALBUM_OFFICER_COLLECTION is reply-only, while OFFICER_COLLECTION_CHECK has both sides.
		case E_PROTO.ALBUM_OFFICER_COLLECTION:		return( LitJson.JsonMapper.ToObject<S_RECV_ALBUM_OFFICER_COLLECTION_DATA>( strText ) );
		case E_PROTO.OFFICER_COLLECTION_CHECK:		return( LitJson.JsonMapper.ToObject<S_RECV_OFFICER_COLLECTION_CHECK_DATA>( strText ) );
		case E_PROTO.SEASON_CP_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_SEASON_CP_READY_DATA>( strText ) );
		case E_PROTO.SEASON_CP_BUY_ITEM:			return( LitJson.JsonMapper.ToObject<S_RECV_SEASON_CP_BUY_ITEM_DATA>( strText ) );
		case E_PROTO.SEASON_CP_EXCHANGE_BONUS:		return( LitJson.JsonMapper.ToObject<S_RECV_SEASON_CP_EXCHANGE_BONUS_DATA>( strText ) );
		case E_PROTO.SEASON_CP_USE_ITEM:			return( LitJson.JsonMapper.ToObject<S_RECV_SEASON_CP_USE_ITEM_DATA>( strText ) );
		case E_PROTO.TREASURE_MAP_READY:			return( LitJson.JsonMapper.ToObject<S_RECV_TREASURE_MAP_READY_DATA>( strText ) );
		case E_PROTO.SEA_SEARCH:					return( LitJson.JsonMapper.ToObject<S_RECV_SEA_SEARCH_DATA>( strText ) );
		case E_PROTO.TREASURE_UNLOCK:				return( LitJson.JsonMapper.ToObject<S_RECV_TREASURE_UNLOCK_DATA>( strText ) );
		case E_PROTO.CHARA_BREAK:					return( LitJson.JsonMapper.ToObject<S_RECV_CHARA_BREAK_DATA>( strText ) );
		case E_PROTO.DISPOSE_TREASURE_MAP:			return( LitJson.JsonMapper.ToObject<S_RECV_DISPOSE_TREASURE_MAP_DATA>( strText ) );
		case E_PROTO.BUY_TREASURE_MAP_HINT:			return( LitJson.JsonMapper.ToObject<S_RECV_BUY_TREASURE_MAP_HINT_DATA>( strText ) );
		case E_PROTO.GUILD_BOSS_READY:				return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BOSS_READY_DATA>( strText ) );
		case E_PROTO.GUILD_BOSS_APPOINT:			return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BOSS_APPOINT_DATA>( strText ) );
		case E_PROTO.GUILD_BOSS_REFRESH:			return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BOSS_REFRESH_DATA>( strText ) );
		case E_PROTO.GUILD_BOSS_HISTORY:			return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BOSS_HISTORY_DATA>( strText ) );
		case E_PROTO.GUILD_BOSS_BATTLE: 			return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BOSS_BATTLE_DATA>( strText ) );
		case E_PROTO.GUILD_BOSS_RANK:	 			return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BOSS_RANK_DATA>( strText ) );
		case E_PROTO.GUILD_BOSS_REWARD: 			return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BOSS_REWARD_DATA>( strText ) );
		case E_PROTO.GUILD_BOSS_SHOP:	 			return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BOSS_SHOP_DATA>( strText ) );
		case E_PROTO.GUILD_BOSS_BUY:	 			return( LitJson.JsonMapper.ToObject<S_RECV_GUILD_BOSS_BUY_DATA>( strText ) );
		case E_PROTO.VIP_TRIAL_USE_ITEM:	 		return( LitJson.JsonMapper.ToObject<S_RECV_VIP_TRIAL_USE_ITEM_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_COOKING_READY:	 	return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_COOKING_READY_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_COOKING_ROOM_SET:	return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_COOKING_ROOM_SET_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_DIG_LEVEL_SELECT:	return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_DIG_LEVEL_SELECT_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_DIG_START:	 		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_DIG_START_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_DIG_END:	 		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_DIG_END_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_STORAGE_CONFIRM: 	return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_STORAGE_CONFIRM_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_HISTORY:	 		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_HISTORY_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_COOKING_BEGIN:		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_COOKING_BEGIN_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_COOKING_CONFIRM: 	return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_COOKING_CONFIRM_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_COOKING_SPEED_UP: 	return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_COOKING_SPEED_UP_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_COOKING_COMPLETE: 	return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_COOKING_COMPLETE_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_TRADE_RECOVER: 		return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_TRADE_RECOVER_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_TRIAL_READY:	 	return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_TRIAL_READY_DATA>( strText ) );
		case E_PROTO.EVENT_CATE_TRIAL_REWARD:	 	return( LitJson.JsonMapper.ToObject<S_RECV_EVENT_CATE_TRIAL_REWARD_DATA>( strText ) );
		// Unknown types fall through to the null return below instead of throwing.
		default:									break;
		}
		// Callers get null for every proto without a case above, and for send-only ones too, so a
		// null result means no reply type is registered here, not that the text was empty.
		return( null );
	}
}
