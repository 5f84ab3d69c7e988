using UnityEngine;


/// <summary>
/// Describes officer cards with one array per card attribute, covering ids, levels, skills, costs,
/// flags and timestamps, plus a single GET_OFFICER_ID. CARD_TMSTAMP is an int array, so timestamps
/// are held as 32-bit values.
/// </summary>
public class S_SEND_EDIT_OFFICER_DATA:JSONPack
{
	public ushort GET_OFFICER_ID;
	public ulong[] CARD_UID;			
	public int[] CARD_ID;			
	public byte[] CARD_LV	;		
	public byte[] CARD_BREAK_COUNT; 
	public byte[] CARD_DEEDS;    	
	public ushort[] CARD_EXP;    	
	public ushort[] CARD_SKILL;  	  
	public byte[] CARD_SKILL_LV; 	  
	public byte[] CARD_FLAG;	   
	public byte[] CARD_BONUS; 	
	public byte[] CARD_BRING_COST; 
	public int[] CARD_AWAKE_COST;  
	public ushort[] CARD_FIRE_NP;	  
	public byte[] CARD_LOCK_FLAG; 
	public byte[] CARD_SKILL_POINT; 
	public byte[] CARD_PRESET_FLAG; 
	public int[] CARD_TMSTAMP; 
}
