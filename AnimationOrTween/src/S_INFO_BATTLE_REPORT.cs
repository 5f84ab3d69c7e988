/*
 * Records one battle outcome: its kind, the ID of the object met, and a result flag. It is filled
 * either from explicit values or from an S_UT_BATTLE_REPORT.
 */
using System;

///	INFO:			Battle report information.
/// Desc			:	戰況資料結構.
///	Template Version:	v4.2.2
public class S_INFO_BATTLE_REPORT
{
	//	0.	Privates.
	//-------.---------.---------.---------.---------.---------.---------.
	public E_BATTLE_KIND KIND { get { return m_eKind;} }
    public int NPC_ID { get { return m_nNPC_ID; } }
	public int RESULT { get { return m_nResult;} }

	public E_BATTLE_KIND				m_eKind;		//	戰鬥種類
    public int							m_nNPC_ID;		//	當內容為城池等物件時的遭遇互動到的物件ID.
	/// <summary>
	/// The result is stored as given, with no range check.
	/// </summary>
	public int							m_nResult;		//	0=Lose / 1=Win

	//	P.0.	Operation.
	//-------.---------.---------.---------.---------.---------.---------.
	public void SetData(E_BATTLE_KIND eKind, int nNPCID, int nResult)
	{
		m_eKind			= eKind;
		m_nNPC_ID		= nNPCID;
		m_nResult		= nResult;
	}

	public void SetData(S_UT_BATTLE_REPORT rUtBtlReport)
	{
		// The raw kind value is cast straight to E_BATTLE_KIND, and ID_TARGET becomes the NPC ID.
		m_eKind				= (E_BATTLE_KIND)rUtBtlReport.KIND;
        m_nNPC_ID    	    = rUtBtlReport.ID_TARGET;
        m_nResult           = rUtBtlReport.RESULT;
	}

	//	1.	Status gettor.
	//-------.---------.---------.---------.---------.---------.---------.
	public bool IsValid()		{ return (m_eKind != E_BATTLE_KIND.NONE); }
}
