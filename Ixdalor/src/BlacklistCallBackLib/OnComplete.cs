/*
 * Turns a native blacklist result into a list of user ids plus an IxdalorResult with start, count
 * and total, then passes both to the success delegate. On iOS the payload is JSON with "users" and
 * "result" nodes. Elsewhere it is a text form holding the ids followed by "{start::N}",
 * "{count::N}" and "{total::N}" fields. Errors are routed through IxdalorDispatcher.HandleOnError.
 */
using Ixdalor;
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BlacklistCallBackLib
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
        public void GetonSuccess(String utf8string)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                JsonData jsonData = JsonMapper.ToObject(utf8string);
                // Each node is written back to JSON so that JsonMapper can map it onto a typed
                // list or object.
                List<string> userIds = JsonMapper.ToObject<List<string>>(jsonData["users"].ToJson());
                IxdalorResult result = JsonMapper.ToObject<IxdalorResult>(jsonData["result"].ToJson());

                onSuccess(userIds, result);
            }
            else 
            {
                String defstr = IxdalorDispatcher.UTF8ToUnicode(utf8string);// UTF-8 to unicode

                int pos = defstr.IndexOf("{start::");
                List<String> userIds = new List<string>();
                // With pos of 3 or less there is no room for ids, so the list stays empty.
                if (pos > 3)//Blank String Field
                {
                    // This takes the ids from just before the start marker, skipping two leading
                    // characters and two trailing ones; for example, with pos at 10 it reads
                    // Substring(2, 6), which is characters 2 to 7.
                    String userStr = defstr.Substring(2, pos - 4);
                    String[] jsonStrAry = userStr.Split(',');
                    foreach (String userId in jsonStrAry)
                    {
                        userIds.Add(userId);
                    }
                }
                IxdalorResult output = new IxdalorResult();
                // Eight is the length of "{start::", so pos now points at the first digit.
                pos = pos + 8;
                // This scans forward to the first '}' after the marker, so the digits between are
                // the value. An empty field, such as "{start::}", becomes 0. If no '}' follows,
                // setStart is not called at all.
                for (int index = pos; index < defstr.Length; index++)
                {
                    if (defstr[index] == '}')
                    {
                        if (index == pos)
                        {
                            output.setStart(0);
                        }
                        else
                        {
                            // int.Parse throws on anything that is not a plain integer, and
                            // nothing here catches it.
                            output.setStart(int.Parse(defstr.Substring(pos, index - pos)));
                        }
                        break;
                    }
                }
                // The count and total fields are found and parsed the same way as start, each with
                // its own search.
                pos = defstr.IndexOf("{count::");
                pos = pos + 8;
                for (int index = pos; index < defstr.Length; index++)
                {
                    if (defstr[index] == '}')
                    {
                        if (index == pos)
                        {
                            output.setCount(0);
                        }
                        else
                        {
                            output.setCount(int.Parse(defstr.Substring(pos, index - pos)));
                        }
                        break;
                    }
                }
                pos = defstr.IndexOf("{total::");
                pos = pos + 8;
                for (int index = pos; index < defstr.Length; index++)
                {
                    if (defstr[index] == '}')
                    {
                        if (index == pos)
                        {
                            output.setTotal(0);
                        }
                        else
                        {
                            output.setTotal(int.Parse(defstr.Substring(pos, index - pos)));
                        }
                        break;
                    }
                }

                onSuccess(userIds, output);
            }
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
