/// <summary>
/// logo type
/// </summary>
public enum E_SYS_LOGO
{
  /// <summary>
  /// LOGO_D is 1 and LOGO_CAYENNE is 2, since neither has an explicit value.
  /// </summary>
  INVALID        =   0  ,//invalid
  LOGO_D             ,//LOGO_D
  LOGO_CAYENNE       ,//LOGO_CAYENNE
};
