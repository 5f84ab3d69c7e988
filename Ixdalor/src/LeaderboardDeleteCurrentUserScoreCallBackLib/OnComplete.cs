/*
 * Holds the success and error delegates for deleting the current user's leaderboard score. An
 * error string goes through IxdalorDispatcher.HandleOnError before it reaches the error delegate.
 */
using System;
using Ixdalor;

namespace LeaderboardDeleteCurrentUserScoreCallBackLib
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
        public void GetonSuccess(String utf8string)
        {
            // The native payload is ignored, and success carries no data.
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
