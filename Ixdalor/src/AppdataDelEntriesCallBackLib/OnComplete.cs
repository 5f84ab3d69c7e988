using Ixdalor;
using System;
using System.Collections.Generic;

namespace AppdataDelEntriesCallBackLib
{
    public class OnComplete
    {
       
         private OnSuccess onSuccess;
         private OnError onError = null;
                          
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
        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		 /// <param name="utf8string">a string parameter contains user id list, in UTF-8</param>
         public void GetonSuccess(String utf8string)
        {
            // The native layer passes UTF-8 text, so it is converted before splitting.
            String defstr = IxdalorDispatcher.UTF8ToUnicode(utf8string);// UTF-8 to unicode
            List<String> userIds = new List<string>();
            // A reply shorter than three characters is treated as blank and yields an empty list
            // rather than a list holding one empty id.
            if(defstr.Length >= 3)//Blank String Field
            {
                String[] jsonStrAry = defstr.Split(',');
                foreach(String userId in jsonStrAry){
                    userIds.Add(userId);
                }
            }
            // Called with no null check, so a success callback must be set before the native reply
            // arrives.
            onSuccess(userIds);
        }

        /// <summary>
        /// Error happens when processing the request. Use strError to get more detail.
        /// </summary>
        /// <param name="strError">a string parameter contains detail information about error.</param>
        public void GetonError(String strError)
        {
            if (null != onError)
            {
                // The error callback is only wired through when one was set; otherwise the error
                // is dropped silently.
                IxdalorDispatcher.HandleOnError(strError, (IxdalorError ixdalorError) =>
                {
                    onError(ixdalorError);
                });
            }
        }
    }
}
