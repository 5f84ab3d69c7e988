/*
 * Holds fashion and disrepute entries as separate goods, city and end-date arrays, with the end
 * dates kept as plain strings.
 */
using UnityEngine;

public class S_SEND_EDIT_FASHION_DATA:JSONPack
{
	public ushort[] FASHION_FASHION_GOODS  ;
	public ushort[] FASHION_FASHION_CITY   ;
	public string[] FASHION_FASHION_END_DATE;
	public ushort[] FASHION_DISREPUTE_GOODS ;
	public ushort[] FASHION_DISREPUTE_CITY  ;
	public string[] FASHION_DISREPUTE_END_DATE;
}
