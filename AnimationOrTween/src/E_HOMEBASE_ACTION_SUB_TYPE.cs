/// <summary>
/// Sub-types numbered 0 to 9, with deposit and debit pairs before the FACTORY_ entries.
/// </summary>
public enum E_HOMEBASE_ACTION_SUB_TYPE
{
	INVALID,
	CASH_DEPOSIT,
	CASH_DEBIT,
	MATERIAL_DEPOSIT,
	MATERIAL_DEBIT,
	NP_DEBPOSIT,
	NP_DEBIT,
	FACTORY_MAKE,
	FACTORY_CANCEL,
	FACTORY_RECV,
}
