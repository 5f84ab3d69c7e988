/*
 * Holds one chart point record parsed from a comma-separated data line, plus a name from an
 * optional localized line. The record covers kind, base point, sea map, identify value, position,
 * six speciality slots with production and level, three reward cards and warp settings.
 * GetBaseName and the region checks defer to the S_FIX_POINT_BASE found through MgrGVFix by
 * POINT_BASE_ID.
 */
#region USING
using System;
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_POINT
/// </summary>
public class S_FIX_POINT : S_FIX_BASE
{
    #region const
	/// <summary>報酬カード数.</summary>
    public const int NUM_REWARD_CARD = 3;
	#endregion

	#region Member Variables
	/// <summary>種別</summary>
    protected byte              m_nKind;
	/// <summary>海図ポイント名ID</summary>
	protected int				m_nPointBaseID;
	/// <summary>海図上の配置海域ID</summary>
	protected byte				m_nOcean;
	/// <summary>識別ID</summary>
    protected byte              m_nIdentify;
	/// <summary>海図上のX座標</summary>
	protected ushort			m_nX;
	/// <summary>海図上のY座標</summary>
	protected ushort			m_nY;
	/// <summary>海図ポイント上のアニメーションのID</summary>
    protected byte              m_nCGID;
    /// <summary>海図ポイントに入るのに最低限必要な交際レベル</summary>
    protected byte              m_nLevel;
	/// <summary>売っているアイテムのID(０で無し)</summary>
	protected ushort[]			m_arSpecialityID;
	/// <summary>売っているアイテムの生産された数</summary>
    protected ushort[]          m_arSpecialityProduction;
	/// <summary>売るためのレベル</summary>
    protected ushort[]          m_arSpecialityLevel;
	/// <summary>報酬のカードID</summary>
	protected ushort[]			m_arRewardCardID;
	/// <summary>禁止</summary>
    protected bool				m_bDeptDisable;
	/// <summary>ワープタイプ</summary>
    protected E_KEYMAP_MOVE     m_eWarpType;
	/// <summary>体力による到着ポイント</summary>
    protected ushort            m_nWarpVital;
	/// <summary>精神力による到着ポイント</summary>
    protected ushort            m_nWarpPoint;
    /// <summary>  ラベルの方向ID</summary>
    protected byte              m_nLabelPosID;
	/// <summary>ポイント名</summary>
	protected string			m_strName = string.Empty;
	
	#endregion

	#region Member Functions
	/// <summary>Constructor.</summary>
    public S_FIX_POINT(string _line, string _line_local)
	{
        // The arrays are allocated before the null check, so the array properties are never null
        // even when _line is null, and unread entries stay 0. The properties hand out these same
        // arrays, so a caller writing into them changes this record.
        m_arSpecialityID = new ushort[6];

        m_arSpecialityProduction = new ushort[6];

        m_arSpecialityLevel = new ushort[6];

        m_arRewardCardID = new ushort[NUM_REWARD_CARD];

		if(_line != null)
		{
			string[] _tokens = _line.Split(',');

			// Column positions are fixed by token index. The label position at token 17 splits the
			// speciality slots, so any new column shifts every later index.
			m_nID = ParseINT(_tokens, 0);
            m_nKind = ParseBYTE(_tokens, 1);
            m_nPointBaseID = ParseINT(_tokens, 2);
            // The sea map ID is parsed as a byte, so SEAMAP_ID ranges from 0 to 255.
            m_nOcean = ParseBYTE(_tokens, 3);
            m_nIdentify = ParseBYTE(_tokens, 4);
            m_nX = ParseUSHORT(_tokens, 5);
            m_nY = ParseUSHORT(_tokens, 6);
            m_nCGID = ParseBYTE(_tokens, 7);
            m_nLevel = ParseBYTE(_tokens, 8);

            m_arSpecialityID[0] = ParseUSHORT(_tokens, 9);
            m_arSpecialityProduction[0] = ParseUSHORT(_tokens, 10);
            // Slot 0 has no level column, so its level is fixed at 0. The sale-point filters never
            // read SPECIALITY_LEVEL[0].
            m_arSpecialityLevel[0] = 0;

            m_arSpecialityID[1] = ParseUSHORT(_tokens, 11);
            m_arSpecialityProduction[1] = ParseUSHORT(_tokens, 12);
            m_arSpecialityLevel[1] = ParseUSHORT(_tokens, 13);

            m_arSpecialityID[2] = ParseUSHORT(_tokens, 14);
            m_arSpecialityProduction[2] = ParseUSHORT(_tokens, 15);
            m_arSpecialityLevel[2] = ParseUSHORT(_tokens, 16);

            // The label position sits between slot 2 and slot 3 in the column order.
            m_nLabelPosID = ParseBYTE(_tokens, 17);

            m_arSpecialityID[3] = ParseUSHORT(_tokens, 18);
            m_arSpecialityProduction[3] = ParseUSHORT(_tokens, 19);
            m_arSpecialityLevel[3] = ParseUSHORT(_tokens, 20);

            m_arSpecialityID[4] = ParseUSHORT(_tokens, 21);
            m_arSpecialityProduction[4] = ParseUSHORT(_tokens, 22);
            m_arSpecialityLevel[4] = ParseUSHORT(_tokens, 23);

            m_arSpecialityID[5] = ParseUSHORT(_tokens, 24);
            m_arSpecialityProduction[5] = ParseUSHORT(_tokens, 25);
            m_arSpecialityLevel[5] = ParseUSHORT(_tokens, 26);

            m_arRewardCardID[0] = ParseUSHORT(_tokens, 27);
            m_arRewardCardID[1] = ParseUSHORT(_tokens, 28);
            m_arRewardCardID[2] = ParseUSHORT(_tokens, 29);
            // Only a value of 1 sets the flag; any other value leaves it false.
            m_bDeptDisable = ParseBYTE(_tokens, 30)==1?true:false;
            // The cast does no range check, so a byte outside E_KEYMAP_MOVE's named values is kept
            // as it is.
            m_eWarpType = (E_KEYMAP_MOVE)ParseBYTE(_tokens, 31);
            m_nWarpVital = ParseUSHORT(_tokens, 32);
            m_nWarpPoint = ParseUSHORT(_tokens, 33);
		}

		if(_line_local != null && _line_local != string.Empty)
		{	// ローカライズテキスト
			string[] _tokens = _line_local.Split(',');
			// Runs after the main line because CheckLocalizeIndex checks token 0 against m_nID.
			// Only token 1 becomes the name.
			CheckLocalizeIndex(m_nID, int.Parse(_tokens[0]));
			m_strName = _tokens[1];
		}
	}
	#endregion

	#region Properties 
	/// <summary>データの種類.</summary>
    public byte KIND{ get{ return m_nKind; } }
	/// <summary>海図ポイント名ID</summary>
    public int POINT_BASE_ID{ get { return m_nPointBaseID; } }
	/// <summary>海域ID</summary>
    public int SEAMAP_ID{ get { return m_nOcean; } }
	/// <summary>海域上の種別.</summary>
    public int IDENTIFY { get { return m_nIdentify; } }
	/// <summary>座標X</summary>
	public int X{ get { return m_nX; } }
	/// <summary>座標Y</summary>
	public int Y{ get { return m_nY; } }

	/// <summary>CGID</summary>
    public int CGID { get { return m_nCGID; } }

    /// <summary>交際レベルによるロック</summary>
	public int LEVEL { get { return m_nLevel; } }

	/// <summary>ラベルの方向ID</summary>
	public byte LABEL_POS	{ get { return m_nLabelPosID; } }

    /// <summary>特産物ID</summary>
    public ushort[] SPECIALITY_ID { get { return m_arSpecialityID; } }

    /// <summary>特産物生産数</summary>
    public ushort[] SPECIALITY_PRODUCTION { get { return m_arSpecialityProduction; } }

    /// <summary>特産物売却時のレベル</summary>
    public ushort[] SPECIALITY_LEVEL { get { return m_arSpecialityLevel; } }

    /// <summary>報酬のカードID</summary>
	public ushort[] REWARD_CARD_ID{ get{return m_arRewardCardID;} } 

	/// <summary>禁止フラグ</summary>
    public bool DEPT_DISABLE { get { return m_bDeptDisable; } }
	/// <summary>ワープタイプ</summary>
    public E_KEYMAP_MOVE WARP_TYPE { get { return m_eWarpType; } }
	/// <summary>ワープ体力</summary>
    public ushort WARP_VITAL { get { return m_nWarpVital; } }
	/// <summary>ワープポイント</summary>
    public ushort WARP_POINT { get { return m_nWarpPoint; } }
	/// <summary>ポイント名</summary>
	public string NAME{ get{ return m_strName; } }
	#endregion
	
	/// <summary>
	/// Prefers the base point record's name and falls back to this record's localized name when no
	/// base point is found.
	/// </summary>
	public string GetBaseName()
	{
		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase(m_nPointBaseID);
		if (rPointBase != null)
		{
			return rPointBase.NAME;
		}
		return m_strName;
	}

	/// <summary>
	/// 港か.
	/// </summary>
	public bool IsPort()
	{
		// Kinds 1, 2 and 6 count as ports; every other kind does not.
		switch (m_nKind)
		{
			case 1:
			case 2:
			case 6:
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// イスラーム圏か.
	/// </summary>
	public bool IsIslam()
	{
		// This and each region check after it return false when no base point record exists, and
		// otherwise return the base point's own answer.
		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase(m_nPointBaseID);
		if (rPointBase == null)
		{
			return false;
		}
		return rPointBase.IsIslam();
	}
	
	/// <summary>
	/// アフリカか.
	/// </summary>
	public bool IsAfrica()
	{
		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase(m_nPointBaseID);
		if (rPointBase == null)
		{
			return false;
		}
		return rPointBase.IsAfrica();
	}
	
	/// <summary>
	/// カリブ海か.
	/// </summary>
	public bool IsCarib()
	{
		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase(m_nPointBaseID);
		if (rPointBase == null)
		{
			return false;
		}
		return rPointBase.IsCarib();
	}
	
	/// <summary>
	/// インドか.
	/// </summary>
	public bool IsIndia()
	{
		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase(m_nPointBaseID);
		if (rPointBase == null)
		{
			return false;
		}
		return rPointBase.IsIndia();
	}
	
	/// <summary>
	/// 東南アジアか.
	/// </summary>
	public bool IsSEAsia()
	{
		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase(m_nPointBaseID);
		if (rPointBase == null)
		{
			return false;
		}
		return rPointBase.IsSEAsia();
	}
	
	/// <summary>
	/// 中国か.
	/// </summary>
	public bool IsChina()
	{
		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase(m_nPointBaseID);
		if (rPointBase == null)
		{
			return false;
		}
		return rPointBase.IsChina();
	}
	
	/// <summary>
	/// 台湾か.
	/// </summary>
	public bool IsTaiwan()
	{
		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase(m_nPointBaseID);
		if (rPointBase == null)
		{
			return false;
		}
		return rPointBase.IsTaiwan();
	}
	
	/// <summary>
	/// 韓国か.
	/// </summary>
	public bool IsKorea()
	{
		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase(m_nPointBaseID);
		if (rPointBase == null)
		{
			return false;
		}
		return rPointBase.IsKorea();
	}
	
	/// <summary>
	/// 日本か.
	/// </summary>
	public bool IsJapan()
	{
		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase(m_nPointBaseID);
		if (rPointBase == null)
		{
			return false;
		}
		return rPointBase.IsJapan();
	}

	/// <summary>
	/// 報酬カードID取得.
	/// </summary>
	/// <param name="nIndex">インデックス</param>
	/// <returns>カードID</returns>
	public int GetRewardCardID(int nIndex)
	{
		// Indexes outside 0 to NUM_REWARD_CARD - 1 return 0 rather than throwing.
		if (nIndex < 0 || nIndex >= NUM_REWARD_CARD) return 0;
		
		return m_arRewardCardID[nIndex];
	}
}
