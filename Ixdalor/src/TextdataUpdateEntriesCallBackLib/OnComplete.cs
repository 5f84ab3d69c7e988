/*
 * Holds the success and error delegates for a text-data update; success passes no data, while
 * error strings go through IxdalorDispatcher.HandleOnError.
 */
using Ixdalor;

namespace TextdataUpdateEntriesCallBackLib
{
    public class OnComplete
    {
        private OnSuccess onSuccess;
        private OnError onError;
     
        public OnComplete()
            : base(){
        }

        public void SetSuccessCallBack(OnSuccess del)
        {
            onSuccess = del;
        }
        public void SetErrorCallBack(OnError del)
        {
            onError = del;
        }
        public void GetonSuccess()
        {
            // There is no null check here, so SetSuccessCallBack must be called before native code
            // reports success.
            onSuccess();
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
