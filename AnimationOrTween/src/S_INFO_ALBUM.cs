using System;

///	INFO:			Album information.
///	Desc	:		圖鑑資料結構.
///	Template Version:	v4.2.5
public class S_INFO_ALBUM
{
	//	0.	Privates.
	//-------.---------.---------.---------.---------.---------.---------.
	public int		nID;
	public int		nOfficerID;
	public int		nParam;


	//	P.0.	Public functions.
	//-------.---------.---------.---------.---------.---------.---------.
    /// <summary>
    /// 初始化資料
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_officer_id"></param>
    /// <param name="_param"></param>
    public void SetDataFromFix(int _id, int _officer_id, int _param)
    {
        nID			= _id;
        nOfficerID	= _officer_id;
        nParam		= _param;
    }

	//	1.	Operation.
	//-------.---------.---------.---------.---------.---------.---------.
	public bool ChkGetBit()
	{
		// Bit 0 of nParam marks the entry as obtained; e.g. nParam 3 sets both this and the talk
		// bit.
		if ((nParam & 1) != 0)
			return true;

		return false;
	}

	public bool ChkTalkBit()
	{
		// Bit 1 of nParam marks the talk flag; e.g. nParam 2 gives talk true and get false.
		if ((nParam & 2) != 0)
			return true;

		return false;
	}
}
