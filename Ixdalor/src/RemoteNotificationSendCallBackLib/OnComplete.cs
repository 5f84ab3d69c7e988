using System;
using Ixdalor;
using LitJson;

namespace RemoteNotificationSendCallBackLib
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
		/// Returns the list of user ids for users who were successfully sent a notification.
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
            IxdalorRemoteNotificationResponse response = new IxdalorRemoteNotificationResponse();
            try
            {
                // On a parse failure the default response is discarded and only onError is called.
                response = JsonMapper.ToObject<IxdalorRemoteNotificationResponse>(utf8string);
            }
            catch (Exception err)
            {
                if (null != onError)
                {
                    onError(IxdalorError.CreateInternalError(err));
                }
                return;
            }
            onSuccess(response);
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
