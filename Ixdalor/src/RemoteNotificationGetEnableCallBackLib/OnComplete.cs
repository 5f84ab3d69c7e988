using System;
using Ixdalor;

namespace RemoteNotificationGetEnableCallBackLib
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
		/// Returns a boolean indicating whether or not the remote notification is enabled.
		/// </summary>
        public void SetSuccessCallBack(OnSuccess del)
        {
            onSuccess = del;
        }
		/// <summary>
		 /// Error happens when processing the request. Use strError to get more detail.
		 /// </summary>
        public void SetErrorCallBack(OnError del)
        {
            onError = del;
        }

        public void GetonSuccess(String utf8string)
        {
            // Only the exact text "true" means enabled; anything else, including null, means
            // disabled.
            bool isEnable = utf8string == "true" ? true : false;         
            onSuccess(isEnable);
        }

        public void GetonError(String strError)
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
