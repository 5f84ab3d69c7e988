using System;
using Ixdalor;

namespace AddLoginCallBackLib
{
    public class OnComplete
    {
      
        private onLoginComplete onComp;
        private onLoginRequired oReqed;
        private onCancel onCancel;
        private onError onErr = null;


        public OnComplete()
            : base()
        {
        }

        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		/// <summary>
		/// A callback representing a login succeeded in ﻿addLogin
		/// </summary>
        public void SetCompCallBack(onLoginComplete del)
        {
            this.onComp = del;
        }
		/// <summary>
		/// A callback representing a new login being required in ﻿addLogin
		/// </summary>
        public void SetReqedCallBack(onLoginRequired del)
        {
            this.oReqed = del;
        }
		/// <summary>
		/// A callback representing a login failure in ﻿addLogin
		/// </summary>
        public void SetCancelCallBack(onCancel del)
        {
            this.onCancel = del;
        }
		/// <summary>
		/// A callback representing an error in ﻿addLogin
		/// </summary>
        public void SetErrorCallBack(onError del)
        {
            this.onErr = del;
        }

        public void GetonComp(String key)
        {
            if (null != onComp)
            {
                onComp(key);
            }
        }

        public void GetonReqed(String key)
        {
            oReqed();
        }

        public void GetonCancel(String key)
        {
            this.onCancel();
        }

        public void GetonError(String strError)
        {
            if (null != onErr)
            {
                IxdalorDispatcher.HandleOnError(strError, (IxdalorError ixdalorError) =>
                {
                    onErr(ixdalorError);
                });
            }
        }
    }
}
