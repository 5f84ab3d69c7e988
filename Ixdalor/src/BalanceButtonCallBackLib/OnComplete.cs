using Ixdalor;

namespace BalanceButtonCallBackLib
{
    public class OnComplete
    {
        private OnSuccess onSuccess;
        private OnError onError = null;

        public OnComplete()
            : base()
        {
        }
        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		/// <summary>
		/// Set the success callback function, which will be called when the balance is retrieved
		/// and update.
		/// </summary>
        public void SetSuccessCallBack(OnSuccess del)
        {
            onSuccess = del;
        }
		/// <summary>
		 /// Set the error callback function, which will be called when the balance couldn't be retrieved
		 /// and update.
		 /// </summary>
        public void SetErrorCallBack(OnError del)
        {
            onError = del;
        }

        public void GetonSuccess(string key)
        {
            // The balance text is passed on unparsed.
            onSuccess(key);
        }

        public void GetonError(string strError)
        {
            if (null != onError)
            {
                IxdalorDispatcher.HandleOnError(strError, (IxdalorError ixdalorError) =>
                {
                    onError(ixdalorError);
                });
            }
        }
    }
}
