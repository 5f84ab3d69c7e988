/// <summary>
/// Experience parameter whose percent text always shows a number, even at max level, instead of the
/// "-" text.
/// </summary>
public class GVCPOfficerExpMaxFull : GVCPOfficerExp {

    public GVCPOfficerExpMaxFull(
            int     nLvNow,
            int     nLvMax,
            int     nExpNow,
            int     nExpMax,
            int     nBreakCount = 0
        )
        : base( nLvNow, nLvMax, nExpNow, nExpMax, nBreakCount ) {

        //  最大レベルの場合は無条件でEXPを満タンとする
        if( LV == LV_MAX ){
            // Repeats the base constructor's fill, so at max level EXP equals EXP_MAX.
            EXP = EXP_MAX;
        }
    }
    
    //  最大レベルの場合は常に満タンとすることを考慮してoverride
    public override string GetExpPercentStr(){
        // At max level this gives "100" unless EXP_MAX is 0, which gives "0".
        return MgrGVFix.GetMes(
                    E_SYS_MES.Dispenser_MSG_CRUEDSPN_RARITYBASE,
                    GetExpPercent().ToString() 
                );
    }
}
