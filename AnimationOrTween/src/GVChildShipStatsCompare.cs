/*
 * Builds a small panel comparing a ship's current stats with the stats it would have after
 * equipping a proposed set of parts and an emblem. OnCreate reads the compare parameters and
 * clones the player's ship into a separate preview object. It sets the part UIDs and the emblem on
 * that clone and recalculates it. It then lays out eight rows in a vertical sizer, each a caption
 * followed by the previewed value. InsertChangeValue adds each value, and GetTextColor colours it
 * by comparing the original number with the previewed one.
 */
using UnityEngine;

/*
-----------------------------------------------------------------------------
Ship Stats Compare
-----------------------------------------------------------------------------
*/
public class GVChildShipStatsCompare : WndBase
{
	// =========================================================
	// define

	private const int XR_ORG_STATS	= 150;				// ステータス(現在)右寄せＸ
	private const int XR_NEW_STATS	= 172;				// ステータス(装備)右寄せＸ
	private const int X_ARROW		= 128;				// 矢印
	/// <summary>
	/// Font size shared by every caption and value label built in this panel.
	/// </summary>
	private int FONT_SIZE = MgrSystem.FS_W14;	// フォントサイズ

	// =========================================================
	// member


	/*-------------------------------------------------------------------------*//**
	* コンストラクタ
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public GVChildShipStatsCompare()
	{
	}

	/*-------------------------------------------------------------------------*//**
	* Called when active for the first time.
	* @param   nothing
	*//*--------------------------------------------------------------------------*/
	public void Start()
	{
		base.Start();
	}

	/*-------------------------------------------------------------------------*//**
	* Called once per frame.
	* @param   nothing
	*//*--------------------------------------------------------------------------*/
	public void Update()
	{
		base.Update();
	}

	/*-------------------------------------------------------------------------*//**
	* UI生成
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public override void OnCreate()
	{
		base.OnCreate();

		// The parameter supplies the target ship UID, the candidate parts array and the emblem;
		// all three are read below.
		GVCPShipStatsCompare cp = GetParam<GVCPShipStatsCompare>();

		// 対象艦
		S_INFO_SHIP rInfoShip = MgrGVPlayer.SHIP_LIST.GetShipByUID(cp.UID);

		// 装備したときのステータスを計算する
		S_INFO_SHIP_PART.SHIP_PART[] parts = cp.PARTS;

		// 外見情報
		S_INFO_SHIP_PART.SHIP_EMBLEM emblem = cp.EMBLEM;

		// [あくまで予想の値なので表示用の艦情報とは別に情報管理しておく必要がある]
		S_INFO_SHIP newShip = new S_INFO_SHIP();
		// The original ship stays as the baseline: each row below reads the old value from
		// rInfoShip and the predicted value from newShip.
		newShip.Clone(rInfoShip);

		// パーツ情報を渡して能力に反映させるのだが、艦データの能力セットではパーツ枠情報を上書きしていまうため、枠を確保してからパーツ情報をコピーする
		ulong[] parts_uid = new ulong[parts.Length];
		// Only the UIDs are passed on, one per part, so an empty parts array produces an empty UID
		// array rather than an error here.
		for (int i = 0; i < parts.Length; ++i) {
			parts_uid[i] = parts[i].UID;
		}

		// パーツ
		newShip.SetParts(parts_uid);

		// 外見
		S_INFO_UID new_emblem_uid = new S_INFO_UID(emblem.UID);
		// The emblem UID is wrapped in S_INFO_UID because SetEmblem takes that type rather than
		// the raw UID.
		newShip.SetEmblem(new_emblem_uid);

		// パーツ情報からステータスを再計算
		newShip.InitShipParts();


		// 名称
		InfoWndLbl infoLblAtk =
			new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl infoLblArmor =
			new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ARMOR), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl infoLblShipLife =
			new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_SHIP_LIFE_MAX), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl infoLblCrew =
			new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_CREW_NUM), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl infoLblLuck =
			new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_LUCK), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl infoLblNearArmor =
			new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_SHORT_RANGE), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl infoLblMidArmor =
			new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_MIDDLE_RANGE), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl infoLblFarArmor =
			new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_LONG_RANGE), DefsCol.UI, FONT_SIZE, this);

		// ---------------------------------

		// 作成
		m_Sizer = new WndSizer();
		// Each row is a BeginHorizontal/EndHorizontal pair inside this vertical group; every Begin
		// must be closed before EndVertical and Create, or the layout nesting breaks.
		m_Sizer.BeginVertical();

		// 火力
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, infoLblAtk);
		// Only the new value is printed; the original is used solely to choose the text colour.
		InsertChangeValue(rInfoShip.ATTACK, newShip.ATTACK);
		m_Sizer.EndHorizontal();

		// 装甲
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, infoLblArmor);
		InsertChangeValue(rInfoShip.DEFENSE, newShip.DEFENSE);
		m_Sizer.EndHorizontal();

		// 船体強度
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, infoLblShipLife);
		InsertChangeValue(rInfoShip.MAX_DURABILITY, newShip.MAX_DURABILITY);
		m_Sizer.EndHorizontal();

		// 乗組員数
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, infoLblCrew);
		InsertChangeValue(rInfoShip.MAX_CREW, newShip.MAX_CREW);
		m_Sizer.EndHorizontal();

		// 幸運
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, infoLblLuck);
		InsertChangeValue(rInfoShip.LUCK, newShip.LUCK);
		m_Sizer.EndHorizontal();

		// 近距離装甲
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, infoLblNearArmor);
		InsertChangeValue(rInfoShip.DEF_S, newShip.DEF_S);
		m_Sizer.EndHorizontal();

		// 中距離装甲
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, infoLblMidArmor);
		InsertChangeValue(rInfoShip.DEF_M, newShip.DEF_M);
		m_Sizer.EndHorizontal();

		// 遠距離装甲
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, infoLblFarArmor);
		InsertChangeValue(rInfoShip.DEF_L, newShip.DEF_L);
		m_Sizer.EndHorizontal();

		// ---------------------------------

		m_Sizer.EndVertical();

		// 作成
		m_Sizer.Create(8, 8);
	}

	/// <summary>
	/// 値の変化を挿入
	/// </summary>
	/// <param name="nOrg"></param>
	/// <param name="nNew"></param>
	private void InsertChangeValue(int nOrg, int nNew)
	{
		// 数値の色
		Color colorValue = GetTextColor(nOrg, nNew);

		// 数値(値)
		InfoWndLbl infoLblSv = new InfoWndLbl(
				nNew.ToString(),
				colorValue,
				FONT_SIZE,
				this);
		// The blank plus the value width always sums to 150, so a 30-pixel-wide number gets a
		// 120-pixel blank and values of any width end at the same offset within their row.
		m_Sizer.InsertFlexHBlank(XR_ORG_STATS - infoLblSv.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, infoLblSv);
	}

	/*-------------------------------------------------------------------------*//**
	* 幅を取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcWidth()
	{
		// Fixed size, independent of which stats or values are shown.
		return (170);
	}

	/*-------------------------------------------------------------------------*//**
	* 高さを取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcHeight()
	{
		return (202);
	}

	/*-------------------------------------------------------------------------*//**
	*    色を取得
	*    @param   nOrg      もとの値
	*    @param   nNew      新しい値
	*//*-------------------------------------------------------------------------*/
	protected Color GetTextColor(int nOrg, int nNew)
	{
		// Equal values stay in the normal UI colour, a drop uses RATIO_DOWN and a rise uses
		// RATIO_UP; for example org 100 and new 120 give -20, which selects RATIO_UP.
		if ((nOrg - nNew) == 0)
		{
			return (DefsCol.UI);
		}
		else if ((nOrg - nNew) > 0)
		{
			return (DefsCol.RATIO_DOWN);
		}
		else
		{
			return (DefsCol.RATIO_UP);
		}
	}

}
