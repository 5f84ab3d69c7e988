/*
 * Read-only list entry for an album bonus, built once with its bonus ID, received state and album
 * type; the enable flag is handed to the base class's SetEnable.
 */
using UnityEngine;


/*
	Itemアルバムボーナス
*/
public class GVSPItemAlbumBonus : SelParamItemBase
{
	protected int m_nBonusID = 0;
	protected bool m_bRecved = false;
	protected E_ALBUM_TYPE m_eAlbumType;

	// コンストラクタ
	public GVSPItemAlbumBonus( int _nIndex, int _nBonusID, bool _bRecv, bool _bEnable, E_ALBUM_TYPE eType )
	:base( _nIndex )
	{
		m_nBonusID		= _nBonusID;
		m_bRecved 		= _bRecv;
		m_eAlbumType	= eType;
		this.SetEnable( _bEnable );
	}

	public int BONUS_ID { get { return m_nBonusID; } }
	public bool IS_RECVED { get { return m_bRecved; } }
	public E_ALBUM_TYPE TYPE { get { return m_eAlbumType; } }
}
