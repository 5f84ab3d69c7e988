/// <summary>
/// Response to discarding a treasure map. It carries only the refreshed map list, with no player or
/// reward data.
/// </summary>
public class S_RECV_DISPOSE_TREASURE_MAP_DATA : JSONPack
{
	/// <summary>お宝地図配列 ランダム値</summary>
	public ushort[] TREASURE_MAP_ID;

	/// <summary> 海域ID </summary>
	public ushort[] TREASURE_MAP_CHART_ID;

	/// <summary> ランク </summary>
	public byte[] TREASURE_MAP_GRADE;

	/// <summary> お宝種別 0:海図, 1:文化財, 2:キーアイテム </summary>
	public byte[] TREASURE_MAP_TREASURE_KIND;

	/// <summary> お宝ID1（排他で指定ID、ランダムの2種類） </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID1;

	/// <summary> お宝ID2（排他で指定ID、ランダムの2種類） </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID2;

	/// <summary> お宝ID3（排他で指定ID、ランダムの2種類） </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID3;

	/// <summary> お宝ID4（排他で指定ID、ランダムの2種類） </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID4;

	/// <summary> お宝ID5（排他で指定ID、ランダムの2種類） </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID5;

	/// <summary> フェイク（2022/11/25追加）
	/// 2：引き揚げ中の偽掲示板
	/// 3：掲示期間終了されたお宝地図
	/// 4：解読成功率低下中のお宝地図
	/// 5：解読に必要な素材数増加中のお宝地図
	/// 6：何かがいる海域のお宝地図 </summary>
	public byte[] TREASURE_MAP_FAKE_FLAG;

	/// <summary> お宝地図ステータス 0:未解読, 1:引き揚げ中(発見された地図), 2:引き揚げ完了(入手済み), 3:期限切れ </summary>
	public byte[] TREASURE_MAP_STATUS;

	/// <summary> お宝発見日 </summary>
	public string[] TREASURE_MAP_FIND_DATE;

	/// <summary> 掲示場ID </summary>
	public ushort[] TREASURE_MAP_POINT_ID;

	/// <summary> サルベ進捗度(何かを引き上げた順番0～) </summary>
	public byte[] TREASURE_MAP_SALVAGE_PROGRESS;

	/// <summary> 取得理由ID  0:ゲームで発見, 1:ショップで購入, 2:プレゼント未受取で取得, 3:クエストで入手 </summary>
	public byte[] TREASURE_MAP_OBTAIN_REASON_ID;

	/// <summary> 最新フラグ 発見された地図、フェイク地図、期限切れの地図などで引き揚げ（ひょっこり）した場合に、一番最後に引き上げた物の最新フラグを1にして、一つ前に引き上げた物を0に。    1:最新、0:過去ログ </summary>
	public byte[] TREASURE_MAP_LATEST_FLAG;

	/// <summary> 地図に紐づくクエストID </summary>
	public int[] TREASURE_MAP_QUEST_ID;


	/// <summary>
	/// Arrays stay null until the pack is filled. GET_TREASURE_MAP then passes those nulls through
	/// unchanged.
	/// </summary>
	public S_RECV_DISPOSE_TREASURE_MAP_DATA() : base() { }

	/// <summary>
	/// お宝地図構造体の取得
	/// </summary>
	/// <returns></returns>
	public S_UT_TREASURE_MAP GET_TREASURE_MAP()
	{
		// Same mapping as the other treasure map packs. The arrays are shared by reference and
		// parallel by index, one map per index.
		return new S_UT_TREASURE_MAP()
		{
			ID						= TREASURE_MAP_ID,
			CHART_ID				= TREASURE_MAP_CHART_ID,
			GRADE					= TREASURE_MAP_GRADE,
			TREASURE_KIND			= TREASURE_MAP_TREASURE_KIND,
			TREASURE_ID1			= TREASURE_MAP_TREASURE_ID1,
			TREASURE_ID2			= TREASURE_MAP_TREASURE_ID2,
			TREASURE_ID3			= TREASURE_MAP_TREASURE_ID3,
			TREASURE_ID4			= TREASURE_MAP_TREASURE_ID4,
			TREASURE_ID5			= TREASURE_MAP_TREASURE_ID5,
			FAKE_FLAG				= TREASURE_MAP_FAKE_FLAG,
			STATUS					= TREASURE_MAP_STATUS,
			FIND_DATE				= TREASURE_MAP_FIND_DATE,
			POINT_ID				= TREASURE_MAP_POINT_ID,
			SALVAGE_PROGRESS		= TREASURE_MAP_SALVAGE_PROGRESS,
			OBTAIN_REASON_ID		= TREASURE_MAP_OBTAIN_REASON_ID,
			LATEST_FLAG				= TREASURE_MAP_LATEST_FLAG,
			QUEST_ID				= TREASURE_MAP_QUEST_ID,
		};
	}
}
