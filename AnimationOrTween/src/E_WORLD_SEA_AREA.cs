/*
 * Sea areas of the world, each with an explicit number. E_WORLD_BASIC_SEA_AREA reuses the same
 * numbers for a subset of the names, and the event areas start at 75 above this range.
 */
using UnityEngine;

/// <summary>
/// The values run without gaps from ALASKA at 1 to SOUTH_NILE at 68. That keeps each number fixed
/// even if the lines are reordered.
/// </summary>
public enum E_WORLD_SEA_AREA
{
	/// <summary>
	/// INVALID is 0, so a field that was never set, or default(E_WORLD_SEA_AREA), reads as INVALID.
	/// </summary>
	INVALID			 = 0
	, ALASKA		 = 1
	, HAWAII		 = 2
	, SOUTH_PACIFIC	 = 3
	, NORTHWEST_PASSAGE	 = 4
	, HAIDA_GWAII	 = 5
	, CALIFORNIA	 = 6
	, PRAIRIE		 = 7
	, MEXICO		 = 8
	, PANAMA		 = 9
	, PERU			 = 10
	, CHILI			 = 11
	, GLEENLAND		 = 12
	, EAST_COAST	 = 13
	, CARIB			 = 14
	, ORINOCO		 = 15
	, AMAZON		 = 16
	, LA_PLATA		 = 17
	, ACORES		 = 18
	, CENTRAL_PACIFIC= 19
	, SOUTH_AMERICA	 = 20
	, BARENTS 		 = 21
	, NORWAY 		 = 22
	, BRITTEN 		 = 23
	, BISCAY 		 = 24
	, IBERICA 		 = 25
	, CANARIAS 		 = 26
	, WEST_AFRICA 	 = 27
	, SOUTH_ATLANTICUS = 28
	, ANTARCTIC 	 = 29
	, NORTH_SEA			= 30
	, CENTRAL_EUROPE	= 31
	, WEST_MEDITERRANEAN= 32
	, ADRIA				= 33
	, NORTH_AFRICA      = 34
	, SAHARA            = 35
	, CONGO             = 36
	, SOUTH_AFRICA      = 37
	, BALT				= 38
	, BLACK_SEA			= 39
	, ANATOLIA          = 40
	, NILE              = 41
	, WHITE_SEA         = 42
	, CASPI             = 43
	, ARABIAN_PENISULA  = 44
	, EAST_AFRICA       = 45
	, MADAGASCAR        = 46
	, CENTRAL_SIBERIA   = 47
	, CENTRAL_ASIA      = 48
	, ARABIAN_SEA       = 49
	, BENGAL            = 50
	, INDIA             = 51
	, MONGOL            = 52
	, NORTH_CHINA       = 53
	, SOUTH_CHINA       = 54
	, INDOCHINA         = 55
	, SUNDA             = 56
	, AUSTRALI          = 57
	, OHOTSK            = 58
	, KOREA             = 59
	, JAPAN             = 60
	, EAST_CHINA        = 61
	, SOUTHEAST_ASIA    = 62
	, FAR_EAS           = 63
	, ALEUTIAN          = 64
	, OCEANIA           = 65
	, NEW_ZEALAND       = 66
	, EGYPT				= 67
	, SOUTH_NILE        = 68
}
