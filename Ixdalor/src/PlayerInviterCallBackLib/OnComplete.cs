using Ixdalor;
using System;
using System.Collections.Generic;

namespace PlayerInviterCallBackLib
{
    public class OnComplete
    {
        private onInviteSent onInvite;
        private onDismiss onDis = null;

        public OnComplete()
            : base()
        {
        }

        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		/// <summary>
		/// A callback representing the invite has been sent.
		/// </summary>
        public void SetInviteCallBack(onInviteSent del)
        {
            this.onInvite = del;
        }
		/// <summary>
		/// A callback representing that the invite operation has been dismissed.
		/// </summary>
        public void SetDismissCallBack(onDismiss del)
        {
            this.onDis = del;
        }


        public void GetonInvite(String key)
        {
            // A null or empty id list is not reported, so onInvite is never called with an empty
            // list.
            if (null != onInvite && !String.IsNullOrEmpty(key))
            {
                List<string> userIds = new List<string>();
                // Ids are split on commas as they stand; no trimming or removal of empty entries.
                String[] jsonStrAry = key.Split(',');
                foreach (String userId in jsonStrAry)
                {
                    userIds.Add(userId);
                }

                // Duplicate ids in the reply stay duplicated in the list.
                onInvite(userIds);
            }
        }

        public void GetonDismiss()
        {
            if (null != onDis)
            {
                onDis();
            }
        }
    }
}
