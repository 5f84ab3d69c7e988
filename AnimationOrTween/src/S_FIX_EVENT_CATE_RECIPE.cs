/// <summary>
/// Holds one recipe row: 22 numeric columns from the main line, read in order through a running
/// index, plus a name from the localized line. Besides the plain getters, it gives index-based
/// access to the three material slots and the sauce effects, and turns the rarity into a rank
/// letter.
/// </summary>
public class S_FIX_EVENT_CATE_RECIPE : S_FIX_BASE
{
	protected int m_nStillID;
	protected byte m_nRarity;
	protected int m_nValue;
	protected int m_nEvoLimit;
	protected int m_nNextID;
	protected int m_nRequireTime;
	protected int m_nMaterial1Type;
	protected int m_nMaterial1ID;
	protected int m_nMaterial1Num;
	protected int m_nMaterial2Type;
	protected int m_nMaterial2ID;
	protected int m_nMaterial2Num;
	protected int m_nMaterial3Type;
	protected int m_nMaterial3ID;
	protected int m_nMaterial3Num;
	protected int m_nSauceMax;
	protected int m_nSauceEffectSpecial;
	protected int m_nSauceEffect1;
	protected int m_nSauceEffect2;
	protected int m_nSauceEffect3;
	protected int m_nHint;
	protected string m_strName = string.Empty;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_FIX_EVENT_CATE_RECIPE(string _line, string _line_local)
	{
		if (_line != null)
		{
			// The running index ties field order to column order. ID is at 0 and rarity at 2, and
			// the material slots sit at 7 to 9, 10 to 12 and 13 to 15 as type, ID and count. Sauce
			// max is at 16, the special effect at 17, effects 1 to 3 at 18 to 20, and the hint at
			// 21.
			int nIndex=0;
			string[] strSplit = _line.Split(',');
			m_nID = ParseINT(strSplit,nIndex++);
			m_nStillID = ParseINT(strSplit,nIndex++);
			m_nRarity = ParseBYTE(strSplit,nIndex++);
			m_nValue = ParseINT(strSplit,nIndex++);
			m_nEvoLimit = ParseINT(strSplit,nIndex++);
			m_nNextID = ParseINT(strSplit,nIndex++);
			m_nRequireTime = ParseINT(strSplit,nIndex++);
			m_nMaterial1Type = ParseINT(strSplit,nIndex++);
			m_nMaterial1ID = ParseINT(strSplit,nIndex++);
			m_nMaterial1Num = ParseINT(strSplit,nIndex++);
			m_nMaterial2Type = ParseINT(strSplit,nIndex++);
			m_nMaterial2ID = ParseINT(strSplit,nIndex++);
			m_nMaterial2Num = ParseINT(strSplit,nIndex++);
			m_nMaterial3Type = ParseINT(strSplit,nIndex++);
			m_nMaterial3ID = ParseINT(strSplit,nIndex++);
			m_nMaterial3Num = ParseINT(strSplit,nIndex++);
			m_nSauceMax = ParseINT(strSplit,nIndex++);
			m_nSauceEffectSpecial = ParseINT(strSplit,nIndex++);
			m_nSauceEffect1 = ParseINT(strSplit,nIndex++);
			m_nSauceEffect2 = ParseINT(strSplit,nIndex++);
			m_nSauceEffect3 = ParseINT(strSplit,nIndex++);
			m_nHint = ParseINT(strSplit,nIndex++);
		}
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] strSplit = _line_local.Split(',');
			// The first field is compared with m_nID, so the main line must be parsed first. The
			// name is the text between the first and second comma.
			CheckLocalizeIndex(m_nID, int.Parse(strSplit[0]));
			m_strName = strSplit[1];
		}
	}

	public int STILL_ID						{ get { return m_nStillID; } }
	public byte RARITY						{ get { return m_nRarity; } }
	public int VALUE						{ get { return m_nValue; } }
	public int EVO_LIMIT					{ get { return m_nEvoLimit; } }
	public int NEXT_ID						{ get { return m_nNextID; } }
	public int REQUIRE_TIME					{ get { return m_nRequireTime; } }
	public int MATERIAL1_TYPE				{ get { return m_nMaterial1Type; } }
	public int MATERIAL1_ID					{ get { return m_nMaterial1ID; } }
	public int MATERIAL1_NUM				{ get { return m_nMaterial1Num; } }
	public int MATERIAL2_TYPE				{ get { return m_nMaterial2Type; } }
	public int MATERIAL2_ID					{ get { return m_nMaterial2ID; } }
	public int MATERIAL2_NUM				{ get { return m_nMaterial2Num; } }
	public int MATERIAL3_TYPE				{ get { return m_nMaterial3Type; } }
	public int MATERIAL3_ID					{ get { return m_nMaterial3ID; } }
	public int MATERIAL3_NUM				{ get { return m_nMaterial3Num; } }
	public int SAUCE_MAX					{ get { return m_nSauceMax; } }
	public int SAUCE_EFFECT_SPECIAL			{ get { return m_nSauceEffectSpecial; } }
	public int SAUCE_EFFECT1				{ get { return m_nSauceEffect1; } }
	public int SAUCE_EFFECT2				{ get { return m_nSauceEffect2; } }
	public int SAUCE_EFFECT3				{ get { return m_nSauceEffect3; } }
	public int HINT							{ get { return m_nHint; } }
	public string NAME						{ get { return m_strName; } }

	/// <summary>
	/// 素材IDの取得
	/// </summary>
	public int GetMaterialID(int nIndex)
	{
		// Slots are 0-based here: 0, 1 and 2 give materials 1, 2 and 3. Any other index returns 0,
		// which looks the same as a stored 0.
		switch(nIndex){
		case 0:
			return m_nMaterial1ID;
		case 1:
			return m_nMaterial2ID;
		case 2:
			return m_nMaterial3ID;
		}
		return 0;
	}
	
	/// <summary>
	/// 素材個数の取得
	/// </summary>
	public int GetMaterialNum(int nIndex)
	{
		// Uses the same 0-based slots as GetMaterialID, so GetMaterialID(i) and GetMaterialNum(i)
		// describe the same material.
		switch(nIndex){
		case 0:
			return m_nMaterial1Num;
		case 1:
			return m_nMaterial2Num;
		case 2:
			return m_nMaterial3Num;
		}
		return 0;
	}

	/// <summary>
	/// ソース効果の取得
	/// </summary>
	public int GetSauceValue(int nIndex)
	{
		// Indexes are 1-based here, unlike the material getters. Index 4 gives the special effect
		// even though it sits before effects 1 to 3 in the columns, and 0 or 5 return 0.
		switch(nIndex){
		case 1:	//隠しソース
			return m_nSauceEffect1;
		case 2:	//ソース2
			return m_nSauceEffect2;
		case 3:	//ソース3
			return m_nSauceEffect3;
		case 4:	//スペシャルソース
			return m_nSauceEffectSpecial;
		}
		return 0;
	}

	public string GetRecipeRank()
	{
		// The letter rises with rarity: 1 gives D and 5 gives S, and rarity 3 gives B.
		switch(m_nRarity){
		case 1:
			return "D";
		case 2:
			return "C";
		case 3:
			return "B";
		case 4:
			return "A";
		case 5:
			return "S";
		}
		// Any other rarity, such as 0 or 6, gives null, so callers that show the rank must handle
		// it.
		return null;
	}
}
