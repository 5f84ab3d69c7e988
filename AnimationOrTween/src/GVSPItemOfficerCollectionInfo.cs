using UnityEngine;

/// <summary>
/// 提督コレクション情報リストアイテム
/// </summary>
public class GVSPItemOfficerCollectionInfo : SelParamItemBase
{

	//関数
	public GVSPItemOfficerCollectionInfo( int nID )
	: base( nID ){
	}
}
