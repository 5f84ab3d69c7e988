/// <summary>
/// login bonus type
/// </summary>
public enum E_SYS_LOGIN_BONUS
{
  /// <summary>
  /// Members without an explicit value follow the previous one. STANDING is 1 and INCENTIVE is 2.
  /// Values 3 and 4 are unused.
  /// </summary>
  INVALID        =   0  ,//invalid
  STANDING            ,//日々着実
  INCENTIVE           ,//月間皆勤
  /// <summary>
  /// COMEBACK is pinned to 5, which makes BEGINNER 6.
  /// </summary>
  COMEBACK       =   5  ,//帰還
  BEGINNER            ,//初心者
};
