/*
 * Parses area master lines: four byte ids, a rectangle given by its top-left and bottom-right
 * coordinates, fifteen active sea ids, and a localized name. S_FIX_ARRAY_AREA finds an area by id
 * or by a sea id in its active list. IsShowSeaMapID tests whether a sea's rectangle, fetched
 * through MgrGVFix, overlaps the area's rectangle.
 */
using System.Collections.Generic;

public class S_FIX_AREA : S_FIX_BASE
{
	public const int MAX_X_COORDINATE = 180;
	public const int MAX_Y_COORDINATE = 90;

	protected byte		m_nIDTop		= 0;
	protected byte		m_nIDLeft		= 0;
	protected byte		m_nIDBottom		= 0;
	protected byte		m_nIDRight		= 0;
	
	protected byte		m_nTopLeftX		= 0;
	protected byte		m_nTopLeftY		= 0;
	protected byte		m_nBottomRightX	= 0;
	protected byte		m_nBottomRightY	= 0;

	protected byte[]	m_nActiveSeaID	= null;
	protected string	m_strName       = string.Empty;	// 名前
	
	public S_FIX_AREA(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] strs = _line.Split(","[0]);
			m_nID				= ParseINT	(strs,  0);
			m_nIDTop			= ParseBYTE	(strs,  1);
			m_nIDLeft			= ParseBYTE	(strs,  2);
			m_nIDBottom			= ParseBYTE	(strs,  3);
			m_nIDRight			= ParseBYTE	(strs,  4);
			
			m_nTopLeftX			= ParseBYTE	(strs,  5);
			m_nTopLeftY			= ParseBYTE	(strs,  6);
			m_nBottomRightX		= ParseBYTE	(strs,  7);
			m_nBottomRightY		= ParseBYTE	(strs,  8);
			
			// Columns 9-23 fill the fifteen active sea slots, and GetActiveSeaID and
			// IsContainSeaMapID both rely on this fixed length of 15.
			m_nActiveSeaID		= new byte[15];
			for(int i=0; i<15; i++) {
				m_nActiveSeaID[i] = ParseBYTE(strs, 9+i);
			}
		}
		
		if(_line_local != null && _line_local != string.Empty)
		{
			string[] strs = _line_local.Split(","[0]);
			CheckLocalizeIndex(m_nID, int.Parse(strs[0]) );
			m_strName			= strs[1];
		}
	}
	public int ID_TOP
	{ get {	return m_nIDTop;			}	}
	public int ID_LEFT
	{ get {	return m_nIDLeft;			}	}
	public int ID_BOTTOM
	{ get {	return m_nIDBottom;			}	}
	public int ID_RIGHT
	{ get {	return m_nIDRight;			}	}

	public int TOPLEFT_X
	{ get {	return m_nTopLeftX;			}	}
	public int TOPLEFT_Y
	{ get {	return m_nTopLeftY;			}	}
	public int BOTTOMRIGHT_X
	{ get {	return m_nBottomRightX;			}	}	
	public int BOTTOMRIGHT_Y
	{ get {	return m_nBottomRightY;			}	}
	public byte[] ACTIVE_SEA_ID
	{ get {	return m_nActiveSeaID;			}	}
	
	public string NAME
	{ get {	return m_strName;			}	}
	
	public int GetActiveSeaID(int nIndex) {
		// Indexes outside 0-14 return 0 instead of throwing.
		if(nIndex < 0 || nIndex >= 15) {
			return 0;
		}
		return m_nActiveSeaID[nIndex];
	}
	
	public bool IsContainSeaMapID(int nSeaMapID) {
		for(int ii=0; ii<15; ii++) {
			if(m_nActiveSeaID[ii] == nSeaMapID) {
				return true;
			}
		}
		return false;
	}
	
    //------------------------------------
    /// エリア内に海域が存在しているか
    //------------------------------------
    public bool IsShowSeaMapID(int nSeaMapID)
    {
        // 海域の情報をもらう
        S_FIX_SEA sea = MgrGVFix.FindDataSea(nSeaMapID);
        
        if(sea == null)
        {
            return false;
        }
        
        // x軸の判定
        if(BOTTOMRIGHT_X >= TOPLEFT_X)
        {
            if(sea.X + sea.WIDTH < TOPLEFT_X || sea.X > BOTTOMRIGHT_X)
            {
                return false;
            }
        }
        else if((sea.X > BOTTOMRIGHT_X) && (sea.X + sea.WIDTH < TOPLEFT_X))
        {
            return false;
        }
        
        // y軸の判定
        if(sea.Y + sea.HEIGHT < TOPLEFT_Y || sea.Y > BOTTOMRIGHT_Y)
        {
            return false;
        }
        return true;
    }
}
public class S_FIX_ARRAY_AREA : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_AREA() {}
	
	public S_FIX_AREA FindByID(int _id)
	{
		if( !m_htData.ContainsKey(_id) )	return null;
        
		return  m_htData[_id] as S_FIX_AREA;
	}
	
	/// <summary>
	/// Returns the first area whose active sea list holds the id; if several areas hold it, which
	/// one comes back follows m_htData's enumeration order.
	/// </summary>
	public S_FIX_AREA FindBySeaMapID(int nSeaMapID)
	{
		foreach(KeyValuePair<int, S_FIX_BASE> it in m_htData) {
            S_FIX_AREA area = it.Value as S_FIX_AREA;
            if(area.IsContainSeaMapID(nSeaMapID)) {
                return area;
            }
		}
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local )
	{
		return new S_FIX_AREA(_line, _line_local);
	}
}
