/*
 * Parses a JSON people result into a list of IxdalorUser and an IxdalorResult, then passes both to
 * the success delegate. Parsing failures are logged and reported to the error delegate as an
 * internal error. Native error strings go through IxdalorDispatcher.HandleOnError.
 */
using System;
using System.Collections.Generic;
using Ixdalor;
using LitJson;
using UnityEngine;

namespace PeopleUsersCallBackLib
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
            List<IxdalorUser> users = null;
            IxdalorResult ixdalor_result = new IxdalorResult();
            try
            {
                JsonData jsonData = JsonMapper.ToObject(utf8string);
                // The "entry" node is written back to JSON so that it can be mapped onto a typed
                // user list.
                users = JsonMapper.ToObject<List<IxdalorUser>>(jsonData["entry"].ToJson());
                // These int casts from JsonData throw if a field is missing or not an integer, and
                // the catch below handles that.
                ixdalor_result.setStart((int)jsonData["startIndex"]);
                ixdalor_result.setCount((int)jsonData["itemsPerPage"]);
                ixdalor_result.setTotal((int)jsonData["totalResults"]);
            }
            catch (Exception err)
            {
                Debug.LogError(err);
                if (null != onError)
                {
                    onError(IxdalorError.CreateInternalError(err));
                }
                // On any parse failure, onSuccess is skipped, so callers get at most one of the
                // two delegates.
                return;
            }
            onSuccess(users, ixdalor_result);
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
