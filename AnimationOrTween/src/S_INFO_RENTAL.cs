/// <summary>
/// データ管理：レンタル情報
/// </summary>
public class S_INFO_RENTAL {
	//------------------

	//----- 定数 -----------------
	public const int ORDER_RENTAL = 5;

	//----- フィールド -----------
	/// <summary>
	/// 有効フラグフィールド
	/// </summary>
	protected bool			m_bActive;

	/// <summary>
	/// ターゲットIDフィールド
	/// </summary>
	protected ulong			m_nTargetID;

	/// <summary>
	/// 提督名フィールド
	/// </summary>
	protected string		m_strName = string.Empty;

	/// <summary>
	/// 代表艦名フィールド
	/// </summary>
	protected string		m_strShipName = string.Empty;

	/// <summary>
	/// 貸し艦情報フィールド
	/// </summary>
	private S_INFO_SHIP		m_rShip;

	/// <summary>
	/// 貸しAP情報フィールド
	/// </summary>
	private S_INFO_CARD		m_rAP;

	/// <summary>
	/// 貸しBP情報フィールド
	/// </summary>
	private S_INFO_CARD		m_rBP;

	/// <summary>
	/// 貸し出CP情報フィールド
	/// </summary>
	private S_INFO_CARD		m_rCP;

	/// <summary>
	/// 波平均(レンタル希望者の回避判定用)
	/// </summary>
	protected byte			m_nWaveResist = 100;
	
	
	//----- プロパティ -----------
	/// <summary>
	/// 有効フラグプロパティ
	/// </summary>
	public bool		IsACTIVE { 
		// Activity follows the target ID: it is 0 after construction and becomes active once Init
		// stores a nonzero TARGET_ID.
		get{
			return m_nTargetID != 0;
		}
	}
	
	/// <summary>
	/// 提督名プロパティ
	/// </summary>
	public string	NAME {
		get{
			return m_strName;
		}
	}
	
	/// <summary>
	/// 代表艦名プロパティ
	/// </summary>
	public string	SHIP_NAME {
		get{
			return m_strShipName;
		}
	}
	
	/// <summary>
	/// 貸し艦情報プロパティ
	/// </summary>
	public S_INFO_SHIP	SHIP {
		get{
			return m_rShip;
		}
	}
	
	/// <summary>
	/// 貸しAP情報プロパティ
	/// </summary>
	public S_INFO_CARD	AP {
		get{
			return m_rAP;
		}
	}
	
	/// <summary>
	/// 貸しBP情報プロパティ
	/// </summary>
	public S_INFO_CARD	BP {
		get{
			return m_rBP;
		}
	}
	
	/// <summary>
	/// 貸し出CP情報プロパティ
	/// </summary>
	public S_INFO_CARD	CP {
		get{
			return m_rCP;
		}
	}

	/// <summary>
	/// 波平均プロパティ
	/// </summary>
	public byte WAVE_RESIST {
		get { return m_nWaveResist; }
	}
	
	
	//----- メソッド -------------
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_INFO_RENTAL(){
		// All four sub-objects are created here and not replaced elsewhere in this class, so the
		// getters and GetTotalShipSkillPoint always have an object to read.
		m_nTargetID		= 0;
		m_strName		= "";
		m_strShipName	= "";
		m_rShip			= new S_INFO_SHIP();
		m_rAP			= new S_INFO_CARD();
		m_rBP			= new S_INFO_CARD();
		m_rCP			= new S_INFO_CARD();
	}

	/// <summary>
	/// [public]初期化処理
	/// </summary>
	public void Init( S_UT_BORROW rBorrow ){
		m_nTargetID = rBorrow.TARGET_ID;
		m_strName = rBorrow.PLAYER_NAME;
		m_strShipName = rBorrow.SHIP_NAME;
		m_rShip.Init( rBorrow );
		// 同じ船に乗っているのかもしれないので確認
		if( rBorrow.AP_ID != 0 ) m_rAP.InitRental(	new S_INFO_UID( 0 ), rBorrow.AP_ID, rBorrow.AP_LV, rBorrow.AP_BREAK_COUNT, 0, rBorrow.AP_DEEDS, rBorrow.AP_BONUS, rBorrow.AP_SKILL_ID, rBorrow.AP_SKILL_LV, 0, rBorrow.AP_SHIP_SKILL_POINT, rBorrow.AP_HIDDEN_SKILL_ID );
		// A slot whose card ID is 0 skips InitRental and keeps its previous contents, which on a
		// fresh object is the default card.
		if( rBorrow.BP_ID != 0 ) m_rBP.InitRental(	new S_INFO_UID( 0 ), rBorrow.BP_ID, rBorrow.BP_LV, rBorrow.BP_BREAK_COUNT, 0, rBorrow.BP_DEEDS, rBorrow.BP_BONUS, rBorrow.BP_SKILL_ID, rBorrow.BP_SKILL_LV, 0, rBorrow.BP_SHIP_SKILL_POINT, rBorrow.BP_HIDDEN_SKILL_ID );
		if( rBorrow.CP_ID != 0 ) m_rCP.InitRental(	new S_INFO_UID( 0 ), rBorrow.CP_ID, rBorrow.CP_LV, rBorrow.CP_BREAK_COUNT, 0, rBorrow.CP_DEEDS, rBorrow.CP_BONUS, rBorrow.CP_SKILL_ID, rBorrow.CP_SKILL_LV, 0, rBorrow.CP_SHIP_SKILL_POINT, rBorrow.CP_HIDDEN_SKILL_ID);
	}
	
	/// <summary>
	/// [public]指定された種別の火力を取得
	/// </summary>
	public int GetPower( E_OFFICER_POW_KIND eKind ){
		// An inactive rental contributes no power of any kind.
		if( !IsACTIVE ) return 0;

		// レンタルカードにイベントが適用されているか確認

		switch( eKind ){
			case E_OFFICER_POW_KIND.AP:
				// The AP event ratio is looked up with the AP card's ID.
				int power = m_rAP.GetPower(E_OFFICER_POW_KIND.AP);

				// The ratio is a percentage, applied only while a category event is in effect, and
				// a ratio of 100 is skipped. Example: power 1001 at ratio 150 gives 1001*150/100 =
				// 1501, because integer division drops the fraction.
				if(MgrGVPlayer.EVENT_LIST.IsCateEventEffect()){
					S_FIX_ARRAY_EVENT_KILLERCARD arrayEventKillerCard = MgrGVFix.GetArrayEventKillerCard();
					S_FIX_EVENT_KILLERCARD fixEventKillerCard = arrayEventKillerCard.FindByEventID(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
				
					int nRatio = fixEventKillerCard.GetKillerCardRatio((ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID , m_rAP.ID);
					if( nRatio != 100 ){
						power = power * nRatio / 100;
					}
				}

				return power;

			case E_OFFICER_POW_KIND.BP:
				int btlPower = m_rBP.GetPower(E_OFFICER_POW_KIND.BP);
				
				// Battle power uses the same percentage scaling, gated by the battle event check
				// and keyed by the BP card's ID.
				if(MgrGVPlayer.EVENT_LIST.IsBattleEventEffect()){
					S_FIX_EVENT_KILLERCARD fixEventKillerCard = MgrGVFix.FindDataEventKillerCard(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
				
					int nRatio = fixEventKillerCard.GetKillerCardRatio((ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID , m_rBP.ID);
					if( nRatio != 100 ){
						btlPower = btlPower * nRatio / 100;
					}

				}
				
				return btlPower;

			// CP power gets no event scaling.
			case E_OFFICER_POW_KIND.CP:
				return m_rCP.GetPower(E_OFFICER_POW_KIND.CP);

			default :
				return 0;
		}
	}

	/// <summary>
	/// [public]カードのポインタ渡し
	/// </summary>
	public S_INFO_CARD GetBtlCap(){
		// Returns the card only for an active rental whose slot holds a nonzero ID; otherwise
		// callers get null and must check for it.
		if( !IsACTIVE ) return null;
		
		if( BP.ID != 0 ) return BP;
		return null;
	}
	
	/// <summary>
	/// [public]カードのポインタ渡し
	/// </summary>
	public S_INFO_CARD GetAdvCap(){
		// Same rule as GetBtlCap, applied to the AP slot.
		if( !IsACTIVE ) return null;
		
		if( AP.ID != 0 ) return AP;
		return null;
	}

	/// <summary>
	/// [public]カードのポインタ渡し
	/// </summary>
	public S_INFO_CARD GetTradeCap(){
		// Same rule as GetBtlCap, applied to the CP slot.
		if( !IsACTIVE ) return null;
		
		if( CP.ID != 0 ) return CP;
		return null;
	}

	/// <summary>
	/// [public]波の値はレンタルには設定しなくていいオブジェクト
	/// </summary>
	public void SetWaveResistBtlValue( byte nWaveResist ){
		// Until this is called, WAVE_RESIST stays at its default of 100.
		m_nWaveResist = nWaveResist;
	}

	/// <summary>
	/// [public]レンタル船の総スキルポイントを取得
	/// </summary>
	public int GetTotalShipSkillPoint(){
		// Sums all three slots whether or not the rental is active or each slot was filled.
		return AP.SKILL_POINT + BP.SKILL_POINT + CP.SKILL_POINT;
	}
}
