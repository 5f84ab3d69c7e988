using System;
using Ixdalor;

namespace RemoteNotificationSetEnableCallBackLib
{
    public class OnComplete
    {
        private OnSuccess onSuccess;
        private OnError onError = null;
       
        public OnComplete()
            : base(){
        }

        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		/// <summary>
		/// A callback called when the ﻿RemoteNotification enable successfully.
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
            onSuccess();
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
