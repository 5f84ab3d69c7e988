/*
 * Stores the success and error delegates for an auth request and passes native results on to them;
 * a success string is converted from UTF-8 and handed over as the access token, and an error
 * string goes through IxdalorDispatcher.HandleOnError first.
 */
using Ixdalor;

namespace AuthCallBackLib
{
    public class OnComplete
    {
        private OnSuccess onSuccess;
        private OnError onError = null;

        public OnComplete()
            : base()
        {
        }

        public void SetSuccessCallBack(OnSuccess del)
        {
            onSuccess = del;
        }
        public void SetErrorCallBack(OnError del)
        {
            onError = del;
        }
        public void GetonSuccess(string utf8string)
        {
            string accessToken = IxdalorDispatcher.UTF8ToUnicode(utf8string);
            // onSuccess is called with no null check, so SetSuccessCallBack must run before any
            // success arrives.
            onSuccess(accessToken);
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
