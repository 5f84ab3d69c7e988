using Ixdalor;
using System;

namespace LogoutCallBackLib
{
    public class OnComplete
    {
      
        private OnSuccess onSuccess;
        private OnCancel onCancel;

        public OnComplete()
            : base()
        {
        }

        public void SetSuccessCallBack(OnSuccess del)
        {
            onSuccess = del;
        }

        public void SetCancelCallBack(OnCancel del)
        {
            onCancel = del;
        }
        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		/// <summary>
		 /// A callback representing that there are pending results which have not been submitted.
		 /// </summary>
		 /// <param name="key">a string parameters.</param>
        public void GetonSuccess(String key)
        {
            // The key argument is ignored; success carries no data.
            onSuccess();
        }
		/// <summary>
		 /// A callback representing that the user cancelled the logout.
		 /// </summary>
        public void GetonCancel(String key)
        {
            // Called without a null check; a cancel callback must be set first.
            onCancel();
        }
    }
}
