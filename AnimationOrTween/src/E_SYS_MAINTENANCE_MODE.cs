/// <summary>
/// maintenance type
/// </summary>
public enum E_SYS_MAINTENANCE_MODE
{
  /// <summary>
  /// Values are explicit, so reordering the members does not change their numbers.
  /// </summary>
  INVALID        =   0  ,//invalid
  ADMIN          =   1  ,//Admin
  FULL_LOCK      =   2  ,//Full lock
};
