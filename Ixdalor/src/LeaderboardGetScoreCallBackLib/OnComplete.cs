/*
 * Reads a native JSON reply holding one leaderboard top score into a typed object for the game's
 * success callback. A reply that fails to parse is logged and ends at the error callback instead.
 * Native error text reaches the error callback through the shared dispatcher, which parses it or
 * wraps it as an internal error. Both callbacks must be set before the native side calls in.
 */
using System;
using Ixdalor;
using LitJson;
using UnityEngine;

namespace LeaderboardGetScoreCallBackLib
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
            // With no success callback nothing is parsed, so parse errors in this case are not
            // reported either.
            if (null == onSuccess)
            {
                return;
            }

            IxdalorLeaderboardTopScore topscore_info = new IxdalorLeaderboardTopScore();

            try
            {
                topscore_info = JsonMapper.ToObject<IxdalorLeaderboardTopScore>(utf8string);
            }
            catch (Exception err)
            {
                // Parse errors are logged as well as reported, then success is skipped.
                Debug.LogError(err);
                // Without an error callback, a parse failure shows up only in the log.
                if (null != onError)
                {
                    onError(IxdalorError.CreateInternalError(err));      
                }
                return;
            }
            onSuccess(topscore_info);
        }
 
        /// <summary>
        /// With no error callback set, the native text is discarded unread.
        /// </summary>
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
