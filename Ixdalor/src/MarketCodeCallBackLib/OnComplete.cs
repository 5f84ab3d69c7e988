using Ixdalor;

namespace MarketCodeCallBackLib
{
    public class OnComplete
    {
      
        private OnGetMarketCode onGetMarketCode;

        public OnComplete()
            : base(){
        }

        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		/// <summary>
		/// Check the market code for this app. The market code is defined by the developer portal.
		/// </summary>
        public void SetMarketCodeCallBack(OnGetMarketCode del)
        {
            onGetMarketCode = del;
        }
		/// <summary>
		/// Get the market code when check succ.
		/// </summary>
        public void GetMarketCode(int market_code)
        {
            // The market code comes from native code as an int and is passed on unchanged.
            onGetMarketCode(market_code);
        }
    }
}
