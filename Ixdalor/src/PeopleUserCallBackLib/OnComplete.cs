/*
 * Reads a native JSON reply describing one user into a typed object for the game's success
 * callback. A parse failure is logged and reported to the error callback instead. Native error
 * text is parsed, or wrapped, by the shared dispatcher before it reaches the error callback. Both
 * callbacks must be set before replies arrive.
 */
using System;
using Ixdalor;
using LitJson;
using UnityEngine;

namespace PeopleUserCallBackLib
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
        public void GetonSuccess(string key)
        {
            IxdalorUser user = null;
            try
            {
                // A parse failure is turned into an internal error instead of reaching the success
                // callback.
                user = JsonMapper.ToObject<IxdalorUser>(key);
            }
            catch (Exception err)
            {
                Debug.LogError(err);
                // Without an error callback, a parse failure is visible only in the log.
                if (null != onError)
                {
                    onError(IxdalorError.CreateInternalError(err));
                }
                // Returning here keeps onSuccess from being called with a null user.
                return;
            }
            onSuccess(user);
        }

        /// <summary>
        /// With no error callback set, the native text is discarded unread.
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
