/*
 * Parses a native JSON reply into one text entry for the success callback, and passes native error
 * text through the shared dispatcher to the error callback. The Set methods store both callbacks
 * and must run first.
 */
using Ixdalor;
using LitJson;
namespace TextdataCreateEntriesCallBackLib
{
    public class OnComplete
    {    private OnSuccess onSuccess;
        private OnError onError;
     
        public OnComplete()
            : base(){
        }

        public void SetSuccessCallBack(OnSuccess fnc)
        {
            onSuccess = fnc;
        }
        public void SetErrorCallBack(OnError fnc)
        {
            onError = fnc;
        }
        /// <summary>
        /// onSuccess is invoked without a null check, so an unset callback throws after parsing
        /// succeeds.
        /// </summary>
        public void GetonSuccess(string utf8string)
        {
            // Parse errors are not caught here and will throw out of this method.
            IxdalorText output = JsonMapper.ToObject<IxdalorText>(utf8string);
            onSuccess(output);
        }

        /// <summary>
        /// With no error callback set, the native text is dropped.
        /// </summary>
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
