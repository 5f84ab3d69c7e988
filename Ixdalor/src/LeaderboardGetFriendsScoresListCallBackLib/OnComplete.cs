/*
 * Turns a native JSON reply of friends' top scores into a typed list plus paging numbers for the
 * game's success callback, and sends native error text through the shared dispatcher to the error
 * callback. The Set methods store the callbacks that the Geton methods invoke later, so they must
 * run before any reply arrives.
 */
using System;
using System.Collections.Generic;
using Ixdalor;
using LitJson;

namespace LeaderboardGetFriendsScoresListCallBackLib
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
        /// <summary>
        /// For example, a reply of
        /// {"entry":[...],"startIndex":1,"itemsPerPage":20,"totalResults":45} gives start 1, count
        /// 20 and total 45. onSuccess is invoked without a null check, so it must be set.
        /// </summary>
        public void GetonSuccess(String utf8string)
        {
            JsonData jsonData = JsonMapper.ToObject(utf8string);

            // Parse errors here are not caught and will throw out of this method.
            List<IxdalorLeaderboardTopScore> friends_topscore_list = JsonMapper.ToObject<List<IxdalorLeaderboardTopScore>>(jsonData["entry"].ToJson());
            // Paging fields come from startIndex, itemsPerPage and totalResults; a missing key
            // throws.
            IxdalorResult result = new IxdalorResult()
            {
                start = (int)jsonData["startIndex"],
                count = (int)jsonData["itemsPerPage"],
                total = (int)jsonData["totalResults"],
            };
            onSuccess(friends_topscore_list, result);
        }
 
        /// <summary>
        /// With no error callback set, the text is dropped; otherwise the dispatcher builds the
        /// error and calls back before returning.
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
