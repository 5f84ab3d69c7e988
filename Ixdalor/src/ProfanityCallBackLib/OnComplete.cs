using Ixdalor;
using System;

namespace ProfanityCallBackLib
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
        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		 /// <summary>
		 /// Scans a string for profanity and returns a boolean.
		 /// </summary>
		 /// <param name="key">a boolean parameter contains whether the string has profanity or not, true means the string has profanity.</param>
        public void GetonSuccess(String key)
        {
            bool boolHasProfanity = false;
            // Only the exact lowercase text "true" counts as profanity; any other reply, including
            // null, gives false.
            if(key == "true")
            {
                boolHasProfanity = true;
            }

            // Called without a null check, so the success callback must be set first.
            onSuccess(boolHasProfanity);
        }
		 /// <summary>
		 /// Error happens when processing the request. Use strError to get more detail.
		 /// </summary>
		 /// <param name="strError">a string parameter contains detail information about error.</param>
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
