/*
 * Wraps one logbook entry for the log presentation. SetLogEvent stores the entry, folds its
 * detailed logbook kind into a small set of event kinds, and looks up the starting sea cell to
 * derive a drawing offset and the route's begin and end points. IsNeedSailing and GetDir then read
 * that cached state, so SetLogEvent must run first. Before it runs, IsNeedSailing returns false
 * and GetDir works on zero vectors.
 */
using UnityEngine;

public class S_INFO_EVENT_FIELD
{
	//ログ追加時の演出処理用
	public enum E_EVENT_KIND		//イベント内容
	{
		INVALID =0,	//無効
		
		LEAVE,		//出港
		LOGBOOK,	//航海日誌
		CALL,		//入港
		ARRIVAL_OCEAN,//到着
		
		BATTLE,		//戦闘
		FIND,		//発見
		TROUBLE,	//トラブル
		STORM,		//天候
		
		DRIFT_ICE,	//流氷
		OTHER,		//その他
		
		MAX,
	};
	
	/// <summary>
	/// Stays INVALID until SetLogEvent runs; after that it is never INVALID, because the switch
	/// default yields LOGBOOK.
	/// </summary>
	private E_EVENT_KIND m_eKind = E_EVENT_KIND.INVALID;
	private S_INFO_LOG m_sInfoLog = null;
	/// <summary>
	/// Sea cell position scaled by 10; it keeps its previous value when the sea lookup fails.
	/// </summary>
	private Vector2 m_vWorldOffset = Vector2.zero;
	private Vector2 m_vBegin = Vector2.zero;
	private Vector2 m_vEnd = Vector2.zero;
	
	public E_EVENT_KIND KIND {
		get {return m_eKind;}
	}
	public S_INFO_LOG LOG {
		get {return m_sInfoLog;}
	}
	public Vector2 WORLD_OFFSET {
		get {return m_vWorldOffset;}		//描画用オフセット
	}
	public Vector2 BEGIN {
		get {return m_vBegin;}
	}
	public Vector2 END {
		get {return m_vEnd;}
	}
	
	//ログを設定
	public void SetLogEvent(S_INFO_LOG _log)
	{
		m_sInfoLog = _log;
		
		// Many logbook kinds collapse into one event kind. Plain sailing entries are grouped with
		// ocean arrivals, so they also trigger the sailing presentation in IsNeedSailing. Any kind
		// not listed here, including newly added ones, falls to LOGBOOK.
		switch(_log.TYPE)
		{
		//出港
		case E_LOGBOOK_KIND.DEPT_PORT:
		case E_LOGBOOK_KIND.DEPT_RUIN:
		case E_LOGBOOK_KIND.DEPT_OCEAN:
			m_eKind = E_EVENT_KIND.LEAVE;
			break;
		//入港
		case E_LOGBOOK_KIND.ARRIVAL_PORT:
		case E_LOGBOOK_KIND.ARRIVAL_RUIN:
			m_eKind = E_EVENT_KIND.CALL;
			break;
		//到着
		case E_LOGBOOK_KIND.ARRIVAL_OCEAN:
		case E_LOGBOOK_KIND.NORMAL_SAIL:
		case E_LOGBOOK_KIND.NORMAL_SAIL2:
		case E_LOGBOOK_KIND.NORMAL_SAIL3:
		case E_LOGBOOK_KIND.NORMAL_SAIL4:
		case E_LOGBOOK_KIND.NORMAL_SAIL5:
		case E_LOGBOOK_KIND.NORMAL_SAIL6:
			m_eKind = E_EVENT_KIND.ARRIVAL_OCEAN;
			break;
		//戦闘
		case E_LOGBOOK_KIND.BATTLE_QUEST:
		case E_LOGBOOK_KIND.BATTLE_ENCOUNTER:
		case E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE:
		case E_LOGBOOK_KIND.BATTLE_CHALLENGE:
		case E_LOGBOOK_KIND.BATTLE_TARGET:
		case E_LOGBOOK_KIND.BATTLE_EVENT:
		case E_LOGBOOK_KIND.BATTLE_EVENT_BOSS:
		case E_LOGBOOK_KIND.MATCH_EVENT:
		case E_LOGBOOK_KIND.MATCH_EVENT_BOSS:
			m_eKind = E_EVENT_KIND.BATTLE;
			break;
		//発見
		case E_LOGBOOK_KIND.FIND_PORT:
		case E_LOGBOOK_KIND.FIND_RUIN:
			m_eKind = E_EVENT_KIND.FIND;
			break;
		//その他	
		case E_LOGBOOK_KIND.GET_MATERIAL:
		case E_LOGBOOK_KIND.GET_MATERIAL_L:
		case E_LOGBOOK_KIND.GET_ITEM:
		case E_LOGBOOK_KIND.GET_EQUIP:
		case E_LOGBOOK_KIND.GET_WATER:
		case E_LOGBOOK_KIND.GET_NP:
		case E_LOGBOOK_KIND.GET_FOOD:
		case E_LOGBOOK_KIND.GET_DIG_POINT:
		case E_LOGBOOK_KIND.GET_LAPIS:
		case E_LOGBOOK_KIND.GET_BTL_POINT:
			m_eKind = E_EVENT_KIND.OTHER;
			break;
		//トラブル
		case E_LOGBOOK_KIND.WRECK:
		case E_LOGBOOK_KIND.SEAWEED:
		case E_LOGBOOK_KIND.SEAWEED_CHOICE:
		case E_LOGBOOK_KIND.MOUSE:
		case E_LOGBOOK_KIND.MOUSE_CHOICE:
		case E_LOGBOOK_KIND.SCURVY:
		case E_LOGBOOK_KIND.SCURVY_CHOICE:
		case E_LOGBOOK_KIND.STRANDED:
		case E_LOGBOOK_KIND.STRANDED_CHOICE:
		case E_LOGBOOK_KIND.ICE:
		case E_LOGBOOK_KIND.BURN:
		case E_LOGBOOK_KIND.FIRE:
		case E_LOGBOOK_KIND.FIRE_CHOICE:
		case E_LOGBOOK_KIND.CARGO_OVER:
		case E_LOGBOOK_KIND.CARGO_OVER_CHOICE:
		case E_LOGBOOK_KIND.QUARREL:
		case E_LOGBOOK_KIND.QUARREL_CHOICE:
		case E_LOGBOOK_KIND.REBELLION:
		case E_LOGBOOK_KIND.MYSTERY_FOG:
		case E_LOGBOOK_KIND.WRECK_LIGHT:
		case E_LOGBOOK_KIND.WRECK_DAMAGE:
		case E_LOGBOOK_KIND.AVOID_SEAWEED:
		case E_LOGBOOK_KIND.AVOID_MOUSE:
		case E_LOGBOOK_KIND.AVOID_QUARREL:
		case E_LOGBOOK_KIND.AVOID_CARGO_OVER:
		case E_LOGBOOK_KIND.SARGASSO:
		case E_LOGBOOK_KIND.BURN_POW:
		case E_LOGBOOK_KIND.SCURVY_POW:
		case E_LOGBOOK_KIND.SCURVY_POW_CHOICE:
		case E_LOGBOOK_KIND.AVOID_SCURVY:
		case E_LOGBOOK_KIND.AVOID_STRANDED:
		case E_LOGBOOK_KIND.AVOID_FIRE:
		case E_LOGBOOK_KIND.AVOID_BURN:
		case E_LOGBOOK_KIND.AVOID_ICE:
		case E_LOGBOOK_KIND.AVOID_SEAWEED_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_STRANDED_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_FIRE_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_MOUSE_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_CARGO_OVER_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_SCURVY_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_QUARREL_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_ICE_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_BURN_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_CARGO_OVER_TRADE_SHIP:
			m_eKind = E_EVENT_KIND.TROUBLE;
			break;
		//天候
		case E_LOGBOOK_KIND.STORM:
		case E_LOGBOOK_KIND.STORM_CHOICE:
		case E_LOGBOOK_KIND.CYCLONE:
		case E_LOGBOOK_KIND.CYCLONE_CHOICE:
		case E_LOGBOOK_KIND.HEAVY_STORM:
		case E_LOGBOOK_KIND.AVOID_STORM:
		case E_LOGBOOK_KIND.AVOID_CYCLONE:
		case E_LOGBOOK_KIND.AVOID_HEAVYSTORM:
		case E_LOGBOOK_KIND.AVOID_STORM_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_CYCLONE_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_HEAVYSTORM_SHIP_SKILL:
			m_eKind = E_EVENT_KIND.STORM;
			break;
		default:
			m_eKind = E_EVENT_KIND.LOGBOOK;
			break;
		}
		
		Debug.Log("ADD LOG:" + _log.TYPE + "/" + _log.SEAMAP_START_ID);
		// The event kind is already set when this lookup fails, so KIND and LOG stay valid even
		// though the early return leaves WORLD_OFFSET, BEGIN and END unchanged.
		S_FIX_SEA xSea = MgrGVFix.FindDataSea(_log.SEAMAP_START_ID);
		if(xSea == null) {
			return;
		}
		// Cell coordinates become drawing units at 10 per cell; for example cell (3, 7) gives an
		// offset of (30, 70).
		m_vWorldOffset = new Vector2(xSea.X * 10, xSea.Y * 10);
		m_vBegin = _log.BEGIN;
		m_vEnd = _log.END;
	}
	
	//航行演出が必要か判定
	public bool IsNeedSailing()
	{
		if(m_sInfoLog == null) {return false;}					//ログ無し
		// Only ocean arrivals and plain sailing entries ask for the sailing animation, and only
		// when the entry is not the final one as judged by S_INFO_LOG.IsLastLog.
		if(m_eKind == E_EVENT_KIND.ARRIVAL_OCEAN) {
			if(!m_sInfoLog.IsLastLog()) {
				return true;
			}
		}
		return false;
	}
	
	//到着側から向いている方向を返す
	public Vector3 GetDir()
	{
		//to_end方向
		Vector2 vDir = m_vEnd - m_vBegin;
		// Map Y becomes negative world Z; for example BEGIN (0, 0) and END (3, 4) give (0.6, 0,
		// -0.8). Equal points leave a zero vector after Normalize.
		vDir.Normalize();
		return new Vector3(vDir.x, 0.0f, -vDir.y);
	}
}
