using UnityEngine;

/// <summary>
/// Fleet record. SHIP_UID and the three CAP_UID arrays look like per-slot lists to be read
/// together, but the code does not tie their lengths.
/// </summary>
[System.Serializable]
public class S_UT_FLEET
{
	public int POINT_ID;	// 位置
	public byte SEAMAP_ID;	// 七つの海の現在地
	public ushort STAY_X;	// 停泊位置Ｘ
	public ushort STAY_Y;	// 停泊位置Ｙ
	public byte FORMATION;	// 艦隊陣形
	public byte ACTIVE;	// 遠征出撃フラグ
	public ulong[] SHIP_UID;	// 登録コードと　一致
	public ulong[] CAP_UID_AP;	// 登録コードと　一致
	public ulong[] CAP_UID_CP;	// 登録コードと　一致
	public ulong[] CAP_UID_BP;	// 登録コードと　一致
	public byte MORAL;	// 船の士気  
	/// <summary>
	/// Spelled PONT here; serialized field names must match, so renaming it changes the data shape.
	/// </summary>
	public int LAST_PONT_ID;	// 最後に居たPOINT_ID
	public byte SNEAK_FLAG;	// 潜伏フラグ
	public int[] OFFICER_COLLECTION_ID;    // 船にアロケートしている艦魂

	public S_UT_FLEET()
	{
	}

	public void Print()
	{
		Debug.Log(POINT_ID);
		Debug.Log(SEAMAP_ID);
		Debug.Log(STAY_X);
		Debug.Log(STAY_Y);
		Debug.Log(FORMATION);
		Debug.Log(ACTIVE);
		Debug.Log(SHIP_UID);
		Debug.Log(CAP_UID_AP);
		Debug.Log(CAP_UID_CP);
		Debug.Log(CAP_UID_BP);
		Debug.Log(MORAL);
		Debug.Log(LAST_PONT_ID);
		Debug.Log(SNEAK_FLAG);
		Debug.Log(OFFICER_COLLECTION_ID);
	}
}
